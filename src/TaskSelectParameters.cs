/*
 * Carries the task type filter and the time range that the list controls pass on when they query
 * tasks.
 */
using System;

namespace DailyTask
{
    public class TaskSelectParameters
    {
        public TaskSelectType Type { get; set; }

        public TaskTimeRange TimeRange { get; set; }
    }
}
