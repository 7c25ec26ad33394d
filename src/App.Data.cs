namespace DailyTask
{
    /// <summary>
    /// The part of App that the task lists use; the rest of App is in App.xaml.cs.
    /// </summary>
    public partial class App
    {
        public static DailyTaskDataContext db = new DailyTaskDataContext(DailyTaskDataContext.DBConnectionString);

        /// <summary>
        /// The object handed to the page being opened.
        /// </summary>
        public static object NavigateParameter;
    }
}
