/*
 * Page that, on each navigation to it, loads the list control with uncompleted tasks from a range
 * that starts on a fixed early date and ends at midnight at the start of today.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class PreviouslyUncompletedTask : PhoneApplicationPage
    {
        public PreviouslyUncompletedTask()
        {
            InitializeComponent();
        }

        // 当用户导航到此页面时执行。
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            ctl.IniControl(new TaskSelectParameters() { Type = TaskSelectType.Uncompleted, TimeRange = TaskTimeRange.BeforeToday });
        }
    }
}
