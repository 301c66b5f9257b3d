using System;
using System.Threading;
using System.Windows.Forms;

namespace BlackBox.Utilities.ExceptionHandling
{
    /// <summary>
    /// Runs code on a control's UI thread, synchronously, from any thread.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Called from another thread before the control's window exists (a form still being set up),
        /// this waits for the window, so that the action still runs on the UI thread.
        /// </summary>
        public static void InvokeIfRequired(this Control control, MethodInvoker action)
        {
            if (!control.IsHandleCreated && !(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                using (ManualResetEvent created = new ManualResetEvent(false))
                {
                    EventHandler onCreated = delegate { created.Set(); };
                    control.HandleCreated += onCreated;
                    if (!control.IsHandleCreated)
                    {
                        created.WaitOne();
                    }
                    control.HandleCreated -= onCreated;
                }
            }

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
