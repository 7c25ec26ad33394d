/*
 * Page that displays a normal task received through App.NavigateParameter, wrapped in a TaskView
 * as its data context. On each navigation it rebuilds the status picker from the TaskStatus values
 * returned by EnumExtensions.GetEnumValues, tagging each item with its value and showing its
 * description. It then selects the item that matches the task's status.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class TaskDetail : PhoneApplicationPage
    {
        public TaskDetail()
        {
            InitializeComponent();
        }

        // 当用户导航到此页面时执行。
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            NormalDailyTask task = App.NavigateParameter as NormalDailyTask;
            TaskView taskView = new TaskView(task);
            this.DataContext = null;
            this.DataContext = taskView;
            var status = EnumExtensions.GetEnumValues<TaskStatus>();
            FillStatusList(status);
            SelectListitem2ShowTaskStatus(task);
            lspStatus.Header = null;
        }

        private void SelectListitem2ShowTaskStatus(NormalDailyTask task)
        {
            // Matches on the enum value kept in Tag, not on the shown text; if no item matches,
            // the selection is left as it is.
            foreach (ListPickerItem item in lspStatus.Items)
            {
                if (task.Status == (TaskStatus)item.Tag)
                {
                    lspStatus.SelectedItem = item;
                }
            }
        }

        void FillStatusList(List<TaskStatus> status)
        {
            // Clearing first keeps repeated navigations from adding the status items a second
            // time.
            lspStatus.Items.Clear();
            ListPickerItem item;
            foreach (var value in status)
            {
                item = new ListPickerItem();

                item.Tag = value;
                item.Content = EnumExtensions.ToDescription(value);
                lspStatus.Items.Add(item);
            }
        }
    }
}
