/*
 * Exposes an add-in's contract to the host as a CustomAddIn view. GetUI turns the add-in's UI
 * handle into a WPF element, and the browser calls are passed through to the contract with any
 * exception swallowed.
 */
using System;
using System.AddIn.Pipeline;
using MetroTwit.AppContracts;
using MetroTwit.HostView;
using System.Windows;

namespace MetroTwit.HostSideAdapter
{
    [HostAdapter]
    public class IsolatedElementContractToViewHostAdapter : CustomAddIn
    {
        ICustomAddInContract _contract;
        ContractHandle _tokenHandle;

        public IsolatedElementContractToViewHostAdapter(ICustomAddInContract contract)
        {
            _contract = contract;
            // The ContractHandle takes a lifetime token so the add-in contract stays alive while
            // this adapter exists.
            _tokenHandle = new ContractHandle(contract);
        }
        public override FrameworkElement GetUI(double width, double height)
        {
            // The add-in's raw UI handle is wrapped as a native handle contract, which the WPF
            // adapter turns into a host-side element.
            IMyNativeHandle newHandle = new IMyNativeHandle(_contract.GetUI(width, height).GetHandle());

            return FrameworkElementAdapters.ContractToViewAdapter(newHandle);
        }

        public override void ClearBrowser()
        {
            // Exceptions from the add-in are ignored, so a failed clear does not reach the host.
            try
            {
                _contract.ClearBrowser();
            }
            catch
            {}
        }

        public override void Navigate(string URL)
        {
            // Navigation failures in the add-in are likewise ignored.
            try
            {
                _contract.Navigate(URL);
            }
            catch
            {}
        }
    }

    /// <summary>
    /// Minimal native handle contract that only stores a window handle.
    /// </summary>
    public class IMyNativeHandle : ContractBase, System.AddIn.Contract.INativeHandleContract
    {
        IntPtr _handle;

        public IMyNativeHandle(long handle)
        {
            _handle = new IntPtr(handle);
        }

        public IntPtr GetHandle()
        {
            return _handle;
        }
    }
}
