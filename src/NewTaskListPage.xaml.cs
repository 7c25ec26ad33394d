/*
 * Page that reloads its embedded list control on every navigation to it, selecting
 * TaskSelectType.All within today's range, so coming back to the page shows current data.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class NewTaskListPage : PhoneApplicationPage
    {
        public NewTaskListPage()
        {
            InitializeComponent();
        }

        // 当用户导航到此页面时执行。
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            ctlNewList.IniControl(new TaskSelectParameters() { Type = TaskSelectType.All, TimeRange = TaskTimeRange.Today });
        }
    }
}
