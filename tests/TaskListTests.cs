/*
 * Checks the task-list query, the date-range helpers and the status texts. Each TaskListTests
 * instance points the static App.db at its own temporary file and deletes that file on Dispose.
 * Because App.db is shared static state, parallel test runs are turned off for the assembly.
 * AddTasks seeds eight tasks around a range's edges. Each list test then compares the names the
 * query returns, joined in order, so both membership and order are fixed.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DailyTask.Tests
{
    public class TaskListTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's rows apart from every other test's rows.
        /// </summary>
        readonly string dbFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdf");

        public TaskListTests()
        {
            // The text after '=' becomes the file path, so a plain temporary path works here
            // without the isostore:/ prefix. This replaces the context App built.
            App.db = new DailyTaskDataContext("Data Source=" + dbFile);
            // SubmitChanges requires an existing file, so an empty database is written first.
            App.db.CreateDatabase();
        }

        public void Dispose()
        {
            // App.db is left pointing at the deleted file; the next test's constructor replaces
            // it.
            File.Delete(dbFile);
        }

        /// <summary>
        /// Per kind: a completed and an open task on the range's edges, and one on each side of it.
        /// </summary>
        static void AddTasks(TaskTimeRange range)
        {
            // last is the latest whole second inside the half-open range; for an EndTime of
            // 2026-12-14 00:00 it is 2026-12-13 23:59:59.
            DateTime first = range.BeginTime, last = range.EndTime.AddSeconds(-1);
            AddNormal("正done", TaskStatus.Completed, first);
            AddNormal("正open", TaskStatus.Created, last);
            // Each outside task has a status that one of the filters would accept. A broken bound
            // check therefore shows up in the Completed list or the Uncompleted list.
            AddNormal("正before", TaskStatus.Completed, first.AddSeconds(-1));
            AddNormal("正after", TaskStatus.Processing, range.EndTime);
            AddReverse("反done", ReverseTaskStatus.Completed, last);
            AddReverse("反open", ReverseTaskStatus.Created, first);
            AddReverse("反before", ReverseTaskStatus.Created, first.AddSeconds(-1));
            AddReverse("反after", ReverseTaskStatus.Completed, range.EndTime);
            // One submit stores all eight tasks and assigns their Ids.
            App.db.SubmitChanges();
        }

        static void AddNormal(string name, TaskStatus status, DateTime createTime)
        {
            App.db.NormalDailyTasks.InsertOnSubmit(new NormalDailyTask() { Name = name, Status = status, CreateTime = createTime });
        }

        static void AddReverse(string name, ReverseTaskStatus status, DateTime createTime)
        {
            App.db.ReverseDailyTasks.InsertOnSubmit(new ReverseDailyTask() { Name = name, Status = status, CreateTime = createTime });
        }

        static string List(TaskSelectType type, TaskTimeRange range)
        {
            var views = TaskOpertions.GetTaskviewInRangeByParameter(new TaskSelectParameters() { Type = type, TimeRange = range });
            // Names are joined in the order returned: normal tasks first, then reverse tasks, each
            // kind in insertion order.
            return string.Join(",", views.Select(v => v.Name));
        }

        [Fact]
        public void TodayUncompletedTaskListsTodaysOpenTasks()
        {
            AddTasks(TaskTimeRange.Today);
            Assert.Equal("正open,反open", List(TaskSelectType.Uncompleted, TaskTimeRange.Today));
        }

        [Fact]
        public void TodayCompletedTaskListsTodaysDoneTasks()
        {
            AddTasks(TaskTimeRange.Today);
            Assert.Equal("正done,反done", List(TaskSelectType.Completed, TaskTimeRange.Today));
        }

        [Fact]
        public void NewTaskListPageListsAllOfToday()
        {
            AddTasks(TaskTimeRange.Today);
            // All keeps both statuses, in insertion order: done before open for each kind.
            Assert.Equal("正done,正open,反done,反open", List(TaskSelectType.All, TaskTimeRange.Today));
        }

        [Fact]
        public void PreviouslyUncompletedTaskListsOpenTasksBeforeToday()
        {
            AddTasks(TaskTimeRange.BeforeToday);
            Assert.Equal("正open,反open", List(TaskSelectType.Uncompleted, TaskTimeRange.BeforeToday));
        }

        [Fact]
        public void NormalCompletedTaskListsDoneTasksOfLastWeek()
        {
            AddTasks(TaskTimeRange.LastWeek);
            Assert.Equal("正done,反done", List(TaskSelectType.Completed, TaskTimeRange.LastWeek));
        }

        [Fact]
        public void TaskViewShowsEachKind()
        {
            var normal = new TaskView(new NormalDailyTask() { Name = "n", Status = TaskStatus.Processing, TotalHours = 2.5m });
            var reverse = new TaskView(new ReverseDailyTask() { Name = "r", Status = ReverseTaskStatus.Completed });
            // A normal task shows its hours and a visible menu. A reverse task shows empty hours,
            // hence the double space, and a collapsed menu.
            Assert.Equal("正 进行中 2.5 Visible", normal.TaskFlag + " " + normal.Status + " " + normal.TotalHours + " " + normal.MenuVisibility);
            Assert.Equal("反 已完成  Collapsed", reverse.TaskFlag + " " + reverse.Status + " " + reverse.TotalHours + " " + reverse.MenuVisibility);
            // Any object other than the two task kinds must make TaskView throw exactly Exception,
            // since Assert.Throws rejects derived types.
            Assert.Throws<Exception>(delegate() { new TaskView("task"); });
        }
    }

    public class TaskTimeRangeTests
    {
        static string Days(TaskTimeRange range)
        {
            return range.BeginTime.ToString("yyyy-MM-dd") + ".." + range.EndTime.ToString("yyyy-MM-dd");
        }

        [Fact]
        public void WeekRunsMondayToSunday()
        {
            // 2026-12-13 is a Sunday and 2026-12-09 a Wednesday. Both fall in the week from Monday
            // 12-07 up to, but not including, Monday 12-14.
            Assert.Equal("2026-12-07..2026-12-14", Days(TaskTimeRange.GetWeekRangeOf(new DateTime(2026, 12, 13, 18, 0, 0))));
            Assert.Equal("2026-12-07..2026-12-14", Days(TaskTimeRange.GetWeekRangeOf(new DateTime(2026, 12, 9, 8, 0, 0))));
        }

        [Fact]
        public void MonthAndYearCoverTheirWholeSpan()
        {
            // 2024 is a leap year, and 02-29 still lands in the February range, which ends at
            // 03-01.
            Assert.Equal("2024-02-01..2024-03-01", Days(TaskTimeRange.GetMonthRangeOf(new DateTime(2024, 2, 29, 12, 0, 0))));
            Assert.Equal("2026-01-01..2027-01-01", Days(TaskTimeRange.GetYearRangeOf(new DateTime(2026, 7, 15))));
        }

        [Fact]
        public void StatusValuesComeInDeclarationOrderWithTheirText()
        {
            // Values come back in declaration order. An enum value with no entry in the
            // descriptions dictionary would make ToDescription throw KeyNotFoundException.
            Assert.Equal("已完成,未完成,已取消,进行中,新建", string.Join(",", EnumExtensions.GetEnumValues<TaskStatus>().Select(s => s.ToDescription())));
            Assert.Equal("已完成,新建", string.Join(",", EnumExtensions.GetEnumValues<ReverseTaskStatus>().Select(s => s.ToDescription())));
        }
    }
}
