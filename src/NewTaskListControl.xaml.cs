/*
 * Shows a list of task views loaded for a set of selection parameters and applies context-menu
 * commands to the task behind each row. A menu click reads the command string from the item's
 * CommandParameter, gets the task from the row's TaskView data context, and sends it to the normal
 * or reverse handler by its type. It then reloads the list with the stored parameters so the rows
 * show the change. Each state change is written through the shared App.db context with
 * SubmitChanges.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Data.Linq;

namespace DailyTask
{
    public partial class NewTaskListControl : UserControl
    {
        /// <summary>
        /// Holds the parameters from the last IniControl call, which MenuItem_Click reuses to
        /// reload, so IniControl must run before any menu command.
        /// </summary>
        TaskSelectParameters taskParam;
        public NewTaskListControl()
        {
            InitializeComponent();
        }

        public void IniControl(TaskSelectParameters param)
        {
            this.taskParam = param;
            var tasks = TaskOpertions.GetTaskviewInRangeByParameter(param);
            // Setting the source to null before assigning makes the list drop its old rows and
            // rebind to the new result.
            lstTasks.ItemsSource = null;
            lstTasks.ItemsSource = tasks;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Phone.Controls.MenuItem item = (Microsoft.Phone.Controls.MenuItem)sender;
            string commandParameter = item.CommandParameter.ToString();
            object taskObj = GetTask(item);
            // Any task that is not a NormalDailyTask goes to the reverse handler, which accepts
            // only the "complete" command and throws on any other.
            if (taskObj is NormalDailyTask)
            {
                DoNormalCommands(taskObj, commandParameter);

            }
            else
            {
                DoReverseCommands(taskObj, commandParameter);
            }
            this.IniControl(taskParam);
        }

        private void DoReverseCommands(object p, string commandParameter)
        {
            var param = p as ReverseDailyTask;
            switch (commandParameter)
            {
                case "complete":
                    param.Status = ReverseTaskStatus.Completed;
                    App.db.SubmitChanges();
                    break;
                default:
                    throw new Exception("impossible");
            }
        }

        private static object GetTask(Microsoft.Phone.Controls.MenuItem item)
        {
            TaskView taskView = (TaskView)item.DataContext;
            return taskView.TaskObject;
        }

        private void Cancel(NormalDailyTask task)
        {
            task.Status = TaskStatus.Cancel;
            task.EndTime = DateTime.Now;
            submit2Db(task);
        }

        /// <summary>
        /// Hands the task over through App.NavigateParameter and opens TaskEdit through the root
        /// frame.
        /// </summary>
        private void Edit(NormalDailyTask task)
        {
            App.NavigateParameter = task;
            (App.Current as App).RootFrame.Navigate(new Uri("/TaskEdit.xaml", UriKind.Relative));
        }



        private void DeleteTask(NormalDailyTask task)
        {
            // DeleteOnSubmit only marks the row for deletion; the row leaves the database on the
            // SubmitChanges that follows.
            App.db.NormalDailyTasks.DeleteOnSubmit(task);
            submit2Db(task);
        }

        private void CompleteTask(NormalDailyTask task)
        {
            task.EndTime = DateTime.Now;
            task.Status = TaskStatus.Completed;
            submit2Db(task);
        }

        private void BeginTask(NormalDailyTask task)
        {
            task.Status = TaskStatus.Processing;
            task.StartTime = DateTime.Now;
            submit2Db(task);
        }

        /// <summary>
        /// Submits all pending changes on the shared App.db context, not only those made to the
        /// given task.
        /// </summary>
        private void submit2Db(NormalDailyTask task)
        {
            App.db.SubmitChanges();
        }

        private void DoNormalCommands(object taskObj, string commandParameter)
        {
            NormalDailyTask task = taskObj as NormalDailyTask;
            switch (commandParameter)
            {
                case "begin":
                    BeginTask(task);
                    break;
                case "complete":
                    CompleteTask(task);
                    break;
                case "delete":
                    DeleteTask(task);
                    break;
                case "edit":
                    Edit(task);
                    break;
                case "cancel":
                    Cancel(task);
                    break;
                // Unknown commands are ignored on this path, unlike the reverse path.
                default:
                    break;
            }
        }
    }
}
