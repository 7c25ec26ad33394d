/*
 * The code behind this page only loads its XAML-defined components in the constructor and adds no
 * behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class TodayAllTask : PhoneApplicationPage
    {
        // 构造函数
        public TodayAllTask()
        {
            InitializeComponent();
        }

    }
}
