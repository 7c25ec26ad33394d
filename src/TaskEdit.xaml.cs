/*
 * Page for editing a normal task passed through App.NavigateParameter. On first arrival it fills
 * the status picker and selects the task's status. It keeps the existing data context when it
 * comes back from a time picker. When it navigates anywhere other than a TimePickerPage, it copies
 * the form fields into the task and submits the shared context.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace DailyTask
{
    public partial class TaskEdit : PhoneApplicationPage
    {
        public TaskEdit()
        {
            InitializeComponent();
        }

        // 当用户导航到此页面时执行。
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Back from a time picker: keep what the user has typed.
            if (this.DataContext != null)
            {
                return;
            }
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

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Opening a time picker is not leaving the page.
            if (!(e.Content is TimePickerPage))
            {
                SaveTask();
            }
        }

        private void SaveTask()
        {
            // The task is the one wrapped at first arrival. StartTime and EndTime are assigned
            // before SetTotalHours runs, so the fallback calculation uses the newly picked times.
            var task = ((TaskView)this.DataContext).TaskObject as NormalDailyTask;
            task.Name = txtName.Text;
            SetTaskStatus(task);
            // The picker values are nullable, so an empty picker clears the stored time.
            task.StartTime = tmpStartTime.Value;
            task.EndTime = tmpEndTime.Value;
            SetTotalHours(task);
            task.Description = txtDecription.Text;
            App.db.SubmitChanges();
        }

        private void SetTotalHours(NormalDailyTask task)
        {
            decimal tryParseResult;
            // For example, text "2.5" stores 2.5 hours. Empty or non-numeric text with a start of
            // 09:00 and an end of 11:30 also gives 2.5, from the time difference. If either time
            // is null, TotalHours keeps its old value.
            if (decimal.TryParse(txtTotalHours.Text, out tryParseResult))
            {
                task.TotalHours = decimal.Parse(txtTotalHours.Text);
            }
            else
            {
                if (task.EndTime != null && task.StartTime != null)
                {
                    task.TotalHours = (decimal)(task.EndTime.Value - task.StartTime.Value).TotalHours;
                }
            }
        }

        private void SetTaskStatus(NormalDailyTask task)
        {
            // Leaves the status unchanged when nothing is selected or the selection is not a
            // ListPickerItem, so the Tag cast below only meets items built by FillStatusList.
            if (this.lspStatus.SelectedIndex < 0 || lspStatus.SelectedItem == null || !(lspStatus.SelectedItem is ListPickerItem))
            {
                return;
            }
            
            var tmp =( ListPickerItem)lspStatus.SelectedItem;
            task.Status = (TaskStatus)tmp.Tag;
        }


    }
}
