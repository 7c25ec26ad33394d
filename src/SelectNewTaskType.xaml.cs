using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class SelectNewTaskType : PhoneApplicationPage
    {
        /// <summary>
        /// Only initializes its components.
        /// </summary>
        public SelectNewTaskType()
        {
            InitializeComponent();
        }
    }
}
