/*
 * Page that shows a titled task list, taking the title and the selection from a
 * NormalCompletedTaskParameters passed through App.NavigateParameter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class NormalCompletedTask : PhoneApplicationPage
    {
        /// <summary>
        /// Static, so the last parameters are kept and reused when the page is reached with no new
        /// NormalCompletedTaskParameters; an earlier navigation must have set it before Title is
        /// read.
        /// </summary>
        static NormalCompletedTaskParameters lastParam;
        public NormalCompletedTask()
        {
            InitializeComponent();
        }

        // 当用户导航到此页面时执行。
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            if (App.NavigateParameter is NormalCompletedTaskParameters)
            {
                lastParam = (NormalCompletedTaskParameters)App.NavigateParameter;
            }
            this.PageTitle.Text = lastParam.Title;
            ctl.IniControl(lastParam.SelectParam);
        }
    }

    public class NormalCompletedTaskParameters
    {
        public string Title { get; set; }
        public TaskSelectParameters SelectParam { get; set; }
    }

}
