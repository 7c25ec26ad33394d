/*
 * Displays task views for the given selection parameters without changing them, and lets each
 * row's property button open a detail page. The chosen task is handed over through
 * App.NavigateParameter, and its type decides whether TaskDetail or ReverseTaskDetail opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Data.Linq;

namespace DailyTask
{
    public partial class ReadOnlyTaskListControl : UserControl
    {
        TaskSelectParameters taskParam;
        public ReadOnlyTaskListControl()
        {
            InitializeComponent();
        }

        public void IniControl(TaskSelectParameters param)
        {
            this.taskParam = param;
            var tasks = TaskOpertions.GetTaskviewInRangeByParameter(param);
            lstTasks.ItemsSource = null;
            lstTasks.ItemsSource = tasks;
        }

        private void btnProperty_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            var task = btn.DataContext as TaskView;
            App.NavigateParameter = task.TaskObject;
            // Normal tasks open through the application's root frame; other task types use the
            // NavigationService of the parent Page, so that path needs the control to sit directly
            // inside a Page.
            if (task.TaskObject is NormalDailyTask)
            {
                var app = App.Current as App;
                app.RootFrame.Navigate(new Uri("/TaskDetail.xaml", UriKind.Relative));
            }
            else
            {
                ((System.Windows.Controls.Page)this.Parent).NavigationService.Navigate(new Uri("/ReverseTaskDetail.xaml", UriKind.Relative));
            }

        }
    }
}
