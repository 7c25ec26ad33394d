/*
 * Maps the two kinds of daily task onto two tables of one local database, reached through the
 * single shared context App builds from DBConnectionString. Each entity class marks its stored
 * properties with Column. Id is the key the database fills in when inserts are submitted.
 * CreateTime is the value the list queries select on.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DailyTask
{
    public class DailyTaskDataContext : DataContext
    {
        /// <summary>
        /// The isostore:/ prefix places the database file in the application's isolated storage.
        /// </summary>
        public static string DBConnectionString = "Data Source=isostore:/DailyTask.sdf";

        public DailyTaskDataContext(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Keep this a public field: the context fills each Table field when it is constructed.
        /// </summary>
        public Table<NormalDailyTask> NormalDailyTasks;

        public Table<ReverseDailyTask> ReverseDailyTasks;
    }

    [Table]
    public class NormalDailyTask
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "INT NOT NULL IDENTITY")]
        public int Id { get; set; }

        [Column]
        public string Name { get; set; }

        [Column]
        public TaskStatus Status { get; set; }

        [Column]
        public DateTime? StartTime { get; set; }

        [Column]
        public DateTime? EndTime { get; set; }

        [Column]
        public decimal TotalHours { get; set; }

        [Column]
        public string Description { get; set; }

        /// <summary>
        /// The day the task belongs to; the lists select on it.
        /// </summary>
        [Column]
        public DateTime CreateTime { get; set; }
    }

    [Table]
    public class ReverseDailyTask
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "INT NOT NULL IDENTITY")]
        public int Id { get; set; }

        [Column]
        public string Name { get; set; }

        [Column]
        public ReverseTaskStatus Status { get; set; }

        [Column]
        public DateTime CreateTime { get; set; }
    }
}
