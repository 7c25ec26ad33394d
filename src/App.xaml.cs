using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace DailyTask
{
    public partial class App : Application
    {
        public PhoneApplicationFrame RootFrame { get; private set; }

        // 构造函数
        public App()
        {
            InitializeComponent();
            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;
            if (!db.DatabaseExists())
            {
                db.CreateDatabase();
            }
        }

        /// <summary>
        /// The frame becomes the visual root only once it has shown the first page.
        /// </summary>
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            RootVisual = RootFrame;
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
