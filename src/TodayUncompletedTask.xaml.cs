/*
 * Page that loads today's uncompleted tasks into its ctl control each time it is navigated to, and
 * declares a generic event delegate alongside.
 */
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
        public TodayUncompletedTask()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Done here rather than in the constructor so the selection reloads on every arrival,
            // back navigation included.
            ctl.IniControl(new TaskSelectParameters() { Type = TaskSelectType.Uncompleted, TimeRange = TaskTimeRange.Today });
        }
    }

    public delegate void MyEventHandler<T>(object sender, T eventArgs);
}
