/*
 * Shows a single reverse task: each time the page is opened, it takes the task left in
 * App.NavigateParameter and binds the page to a TaskView built from it.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class ReverseTaskDetail : PhoneApplicationPage
    {
        public ReverseTaskDetail()
        {
            InitializeComponent();
        }

        // 当用户导航到此页面时执行。
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            ReverseDailyTask task = App.NavigateParameter as ReverseDailyTask;
            this.DataContext = null;
            this.DataContext = new TaskView(task);
        }
    }
}
