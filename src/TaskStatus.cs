using System;

namespace DailyTask
{
    /// <summary>
    /// Indicates the status of a task.
    /// All task items have been covered by "TaskStatus" and "ReverseTaskStatus".
    /// </summary>
    public enum TaskStatus
    {
        /// <summary>
        /// Completed at last, and being set to "done"
        /// </summary>
        Completed,
        /// <summary>
        /// Waiting for completion
        /// </summary>
        UnCompleted,
        /// <summary>
        /// Temporarily cancelled since it has been updated but not in the agenda of "Today"
        /// </summary>
        Cancel,
        /// <summary>
        /// Just assigned a completion time, and is waiting to be completed
        /// </summary>
        Processing,
        /// <summary>
        /// Just created
        /// </summary>
        Created
    }

    /// <summary>
    /// Indicates the status of a task.
    /// All task items have been covered by "TaskStatus" and "ReverseTaskStatus".
    /// </summary>
    public enum ReverseTaskStatus
    {
        /// <summary>
        /// Completed actually
        /// </summary>
        Completed,
        /// <summary>
        /// Just created
        /// </summary>
        Created
    }

    /// <summary>
    /// Selects the type of task(s)
    /// </summary>
    public enum TaskSelectType
    {
        /// <summary>
        /// Uncompleted task(s)
        /// </summary>
        Uncompleted,
        /// <summary>
        /// Completed task(s)
        /// </summary>
        Completed,
        /// <summary>
        /// All task(s)
        /// </summary>
        All
    }
}
