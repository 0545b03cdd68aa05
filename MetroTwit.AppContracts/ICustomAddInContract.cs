using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace MetroTwit.AppContracts
{
    /// <summary>
    /// The contract between MetroTwit and an isolated addin that shows a browser.
    /// </summary>
    [AddInContract]
    public interface ICustomAddInContract : IContract
    {
        /// <summary>
        /// The UI comes back as a handle contract rather than a FrameworkElement, so it can cross
        /// the isolation boundary.
        /// </summary>
        INativeHandleContract GetUI(double width, double height);
        void ClearBrowser();
        void Navigate(string URL);
    }

    /// <summary>
    /// Hands the window handle of the addin's UI across the isolation boundary as a long.
    /// </summary>
    public interface INativeHandleContract : IContract
    {
        long GetHandle();
    }
}
