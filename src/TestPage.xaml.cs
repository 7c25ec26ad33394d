/*
 * Test page that resets the database held in App.db and opens the completed-task list for a chosen
 * time range. Each hyperlink handler passes its own range to ShowCompletedTasks. That method
 * stores the list parameters in App.NavigateParameter and then navigates, so the target page reads
 * them on arrival.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Data.Linq;

namespace DailyTask
{
    public partial class TestPage : PhoneApplicationPage
    {
        // 构造函数
        public TestPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When a database exists it is deleted and then recreated, so every stored row is lost.
        /// Only this branch queues its message through Dispatcher.BeginInvoke; the other branch
        /// shows it directly.
        /// </summary>
        private void btnCreateDb_Click(object sender, RoutedEventArgs e)
        {
            DailyTaskDataContext context = App.db;
            if (context.DatabaseExists())
            {
                context.DeleteDatabase();
                context.CreateDatabase();
                Dispatcher.BeginInvoke(delegate() {
                    MessageBox.Show("db exists,delete and recreate database");
                        });
            }
            else
            {
                context.CreateDatabase();
                 MessageBox.Show("db created");
            }
        }

        /// <summary>
        /// Opens NormalCompletedTask on the completed tasks of the range, titled with the link's text.
        /// </summary>
        private void ShowCompletedTasks(object link, TaskTimeRange range)
        {
            // This must be set before Navigate so the target page finds it. The sender must be a
            // HyperlinkButton whose Content is a string, or the casts throw.
            App.NavigateParameter = new NormalCompletedTaskParameters()
            {
                Title = (string)((HyperlinkButton)link).Content,
                SelectParam = new TaskSelectParameters() { Type = TaskSelectType.Completed, TimeRange = range }
            };
            NavigationService.Navigate(new Uri("/NormalCompletedTask.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Each link handler differs only in the TaskTimeRange it passes.
        /// </summary>
        private void lnkYesterday_Click(object sender, RoutedEventArgs e) { ShowCompletedTasks(sender, TaskTimeRange.Yesterday); }

        private void lnkThisWeek_Click(object sender, RoutedEventArgs e) { ShowCompletedTasks(sender, TaskTimeRange.ThisWeek); }

        private void lnkLastWeek_Click(object sender, RoutedEventArgs e) { ShowCompletedTasks(sender, TaskTimeRange.LastWeek); }

        private void lnkThisMonth_Click(object sender, RoutedEventArgs e) { ShowCompletedTasks(sender, TaskTimeRange.ThisMonth); }

        private void lnkLastMonth_Click(object sender, RoutedEventArgs e) { ShowCompletedTasks(sender, TaskTimeRange.LastMonth); }
    }
}
