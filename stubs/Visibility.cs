// Stand-in for the phone's System.Windows.Visibility (Silverlight), which TaskView returns;
// only the two values the phone has.
namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Collapsed
    }
}
