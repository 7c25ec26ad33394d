/*
 * Page listing today's completed tasks, which it loads through its ctl control each time the page
 * is navigated to.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using System.Windows.Navigation;

namespace DailyTask
{
    public partial class TodayCompletedTask : PhoneApplicationPage
    {
        // 构造函数
        public TodayCompletedTask()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Done on every arrival rather than once in the constructor, so the list reloads
            // whenever the page is shown.
            this.ctl.IniControl(new TaskSelectParameters() { Type = TaskSelectType.Completed, TimeRange = TaskTimeRange.Today });
        }

    }
}
