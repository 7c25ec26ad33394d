using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Scheduler;

namespace DailyTask
{
    public partial class TodayUncompletedTask : PhoneApplicationPage
    {
        /// <summary>
        /// Page listing today's uncompleted tasks; it holds no state and leaves loading and display
        /// to the embedded list control.
        /// </summary>
        public TodayUncompletedTask()
        {
            // Must run first, because it creates the named control that OnNavigatedTo uses.
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Reloads the list on every arrival, including a back navigation, so the uncompleted
            // set reflects changes made on other pages. It asks only for today's tasks that are
            // still not done.
            ctl.IniControl(new TaskSelectParameters() { Type = TaskSelectType.Uncompleted, TimeRange = TaskTimeRange.Today });
        }
    }

    /// <summary>
    /// Generic handler shape whose event argument need not derive from EventArgs.
    /// </summary>
    public delegate void MyEventHandler<T>(object sender, T eventArgs);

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
