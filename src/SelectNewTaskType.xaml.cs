/*
 * Page that creates a task named from the text box, as a normal or a reverse task depending on the
 * button pressed, with status Created and the current time as its creation time. Both buttons
 * submit the insert and then go back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class SelectNewTaskType : PhoneApplicationPage
    {
        public SelectNewTaskType()
        {
            InitializeComponent();
        }

        private void btnNormal_Click(object sender, RoutedEventArgs e)
        {
            App.db.NormalDailyTasks.InsertOnSubmit(new NormalDailyTask() { Name = txtName.Text, Status = TaskStatus.Created, CreateTime = DateTime.Now });
            SubmitAndGoBack();
        }

        private void btnReverse_Click(object sender, RoutedEventArgs e)
        {
            App.db.ReverseDailyTasks.InsertOnSubmit(new ReverseDailyTask() { Name = txtName.Text, Status = ReverseTaskStatus.Created, CreateTime = DateTime.Now });
            SubmitAndGoBack();
        }

        /// <summary>
        /// Submitting before GoBack means the page navigated back to reads a database that already
        /// holds the new task.
        /// </summary>
        private void SubmitAndGoBack()
        {
            App.db.SubmitChanges();
            NavigationService.GoBack();
        }
    }
}
