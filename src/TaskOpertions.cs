/*
 * Builds the list of tasks for one time range and completion filter. It queries both tables of the
 * shared App.db context and wraps each row in a TaskView for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DailyTask
{
    public static class TaskOpertions
    {
        /// <summary>
        /// Tasks of both kinds whose CreateTime is in [BeginTime, EndTime) and that fit param.Type,
        /// normal tasks first.
        /// </summary>
        public static List<TaskView> GetTaskviewInRangeByParameter(TaskSelectParameters param)
        {
            DateTime begin = param.TimeRange.BeginTime;
            DateTime end = param.TimeRange.EndTime;
            // The range is half-open, so a task created exactly at EndTime falls outside it, as
            // the tests check.
            var normalTasks = App.db.NormalDailyTasks.Where(t => t.CreateTime >= begin && t.CreateTime < end);
            var reverseTasks = App.db.ReverseDailyTasks.Where(t => t.CreateTime >= begin && t.CreateTime < end);
            // All, or any other value, adds no status filter.
            switch (param.Type)
            {
                case TaskSelectType.Completed:
                    normalTasks = normalTasks.Where(t => t.Status == TaskStatus.Completed);
                    reverseTasks = reverseTasks.Where(t => t.Status == ReverseTaskStatus.Completed);
                    break;
                case TaskSelectType.Uncompleted:
                    // Any status but Completed counts as open, so Cancel, Processing and Created
                    // tasks are all listed here.
                    normalTasks = normalTasks.Where(t => t.Status != TaskStatus.Completed);
                    reverseTasks = reverseTasks.Where(t => t.Status != ReverseTaskStatus.Completed);
                    break;
            }
            // The queries run as they are enumerated below. No ordering is applied, so within each
            // kind, rows come in the order the table yields them.
            var views = new List<TaskView>();
            foreach (var task in normalTasks)
            {
                views.Add(new TaskView(task));
            }
            foreach (var task in reverseTasks)
            {
                views.Add(new TaskView(task));
            }
            return views;
        }
    }
}
