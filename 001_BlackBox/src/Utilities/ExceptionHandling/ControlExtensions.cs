using System;
using System.Windows.Forms;

namespace BlackBox.Utilities.ExceptionHandling
{
    /// <summary>
    /// Runs code on a control's UI thread, synchronously, from any thread.
    /// </summary>
    public static class ControlExtensions
    {
        public static void InvokeIfRequired(this Control control, MethodInvoker action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// As <see cref="InvokeIfRequired(Control, MethodInvoker)"/>; an exception of the action is
        /// handed to <paramref name="onError"/> on the same thread.
        /// </summary>
        public static void InvokeIfRequired(this Control control, MethodInvoker action, Action<Exception> onError)
        {
            control.InvokeIfRequired(delegate
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    onError(e);
                }
            });
        }
    }
}
