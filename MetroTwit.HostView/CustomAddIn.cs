using System.Windows;

namespace MetroTwit.HostView
{
    /// <summary>
    /// The host's view of an isolated addin that shows a browser.
    /// </summary>
    public abstract class CustomAddIn
    {
        /// <summary>
        /// Mirrors ICustomAddInContract, but returns a FrameworkElement where the contract returns
        /// a handle.
        /// </summary>
        public abstract FrameworkElement GetUI(double width, double height);
        public abstract void ClearBrowser();
        public abstract void Navigate(string URL);
    }
}
