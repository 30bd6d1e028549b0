/*
 * Declares delegate types for passing checkbox states, updated text values, and print and
 * clipboard requests.
 */
namespace WinStart
{
    public class WinStartDelegates
    {
        public delegate void DialogCheckBoxDelegate(bool NewState);

        public delegate void DialogUpdateDelegate(string NewValue);

        public delegate void PrintDelegate();
        public delegate void ClipBoardDelegate();

       
    }
}
