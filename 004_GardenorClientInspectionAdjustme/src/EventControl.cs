/*
 * A base user control that runs one background job at a time and reports through events. Process
 * raises Enable(false) and then runs the job on a background thread while holding the shared lock.
 * It sends any exception message to Error and then queues Enable(true), together with clearing the
 * thread field, onto the UI thread. Derived controls report through SetProgress, ShowMessage,
 * ShowError and SnapShot. These raise Progress, Message, Error and Shot directly on the calling
 * thread, and they do nothing when no handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Gardenor.Client.InspectionAdjustmentTool {
    public class EventControl : UserControl {
        private Thread thread;

        private Action<bool> _Enable;
        /// <summary>
        /// The accessors swap the delegate with a compare-exchange loop. If another thread changes
        /// _Enable between the read and the swap, CompareExchange returns a different value and the
        /// combine is retried, so concurrent subscribe and unsubscribe calls are not lost. The
        /// other four events use the same pattern.
        /// </summary>
        public event Action<bool> Enable {
            add {
                Action<bool> prev, curr;
                do {
                    prev = _Enable;
                    curr = (Action<bool>)Delegate.Combine(prev, value);
                } while (prev != Interlocked.CompareExchange<Action<bool>>(ref _Enable, curr, prev));
            }
            remove {
                Action<bool> prev, curr;
                do {
                    prev = _Enable;
                    curr = (Action<bool>)Delegate.Remove(prev, value);
                } while (prev != Interlocked.CompareExchange<Action<bool>>(ref _Enable, curr, prev));
            }
        }

        private Gardenor.Common.Controls.BaseForm.ProgressHandler _Progress;
        public event Gardenor.Common.Controls.BaseForm.ProgressHandler Progress {
            add {
                Gardenor.Common.Controls.BaseForm.ProgressHandler prev, curr;
                do {
                    prev = _Progress;
                    curr = (Gardenor.Common.Controls.BaseForm.ProgressHandler)Delegate.Combine(prev, value);
                } while (prev != Interlocked.CompareExchange<Gardenor.Common.Controls.BaseForm.ProgressHandler>(ref _Progress, curr, prev));
            }
            remove {
                Gardenor.Common.Controls.BaseForm.ProgressHandler prev, curr;
                do {
                    prev = _Progress;
                    curr = (Gardenor.Common.Controls.BaseForm.ProgressHandler)Delegate.Remove(prev, value);
                } while (prev != Interlocked.CompareExchange<Gardenor.Common.Controls.BaseForm.ProgressHandler>(ref _Progress, curr, prev));
            }
        }

        private Action<string> _Message;
        public event Action<string> Message {
            add {
                Action<string> prev, curr;
                do {
                    prev = _Message;
                    curr = (Action<string>)Delegate.Combine(prev, value);
                } while (prev != Interlocked.CompareExchange<Action<string>>(ref _Message, curr, prev));
            }
            remove {
                Action<string> prev, curr;
                do {
                    prev = _Message;
                    curr = (Action<string>)Delegate.Remove(prev, value);
                } while (prev != Interlocked.CompareExchange<Action<string>>(ref _Message, curr, prev));
            }
        }

        private Action<string> _Error;
        public event Action<string> Error {
            add {
                Action<string> prev, curr;
                do {
                    prev = _Error;
                    curr = (Action<string>)Delegate.Combine(prev, value);
                } while (prev != Interlocked.CompareExchange<Action<string>>(ref _Error, curr, prev));
            }
            remove {
                Action<string> prev, curr;
                do {
                    prev = _Error;
                    curr = (Action<string>)Delegate.Remove(prev, value);
                } while (prev != Interlocked.CompareExchange<Action<string>>(ref _Error, curr, prev));
            }
        }

        private MethodInvoker _Shot;
        public event MethodInvoker Shot {
            add {
                MethodInvoker prev, curr;
                do {
                    prev = _Shot;
                    curr = (MethodInvoker)Delegate.Combine(prev, value);
                } while (prev != Interlocked.CompareExchange<MethodInvoker>(ref _Shot, curr, prev));
            }
            remove {
                MethodInvoker prev, curr;
                do {
                    prev = _Shot;
                    curr = (MethodInvoker)Delegate.Remove(prev, value);
                } while (prev != Interlocked.CompareExchange<MethodInvoker>(ref _Shot, curr, prev));
            }
        }

        private object _Lock;
        private StringProvider _StringProvider;
        private string _DeviceKey;

        public EventControl() {
        }

        protected EventControl(string deviceKey, StringProvider stringProvider, object _lock) {
            this.DeviceKey = deviceKey;
            this.StringProvider = stringProvider;
            this.Lock = _lock;
            // A null or value-type lock is replaced with a new object that belongs only to this
            // control, so lock always gets a reference type. Controls given the same reference
            // object share it.
            if (this.Lock == null || this.Lock is ValueType)
                this.Lock = new object();
            this.thread = null;
        }

        /// <summary>
        /// Does nothing here; derived controls can override it.
        /// </summary>
        public virtual void SetEnable(bool enable) {
        }

        protected object Lock {
            get { return _Lock; }
            set { _Lock = value; }
        }

        protected StringProvider StringProvider {
            get { return _StringProvider; }
            set { _StringProvider = value; }
        }

        protected string DeviceKey {
            get { return this._DeviceKey; }
            private set { this._DeviceKey = value; }
        }

        /// <summary>
        /// These raise helpers check for a null delegate first, so with no subscriber each call is
        /// a no-op.
        /// </summary>
        protected void SetProgress(int current, int max) {
            if (_Progress != null)
                _Progress(current, max);
        }

        protected void ShowMessage(string message) {
            if (_Message != null)
                _Message(message);
        }

        protected void ShowError(string message) {
            if (_Error != null)
                _Error(message);
        }

        protected void SnapShot() {
            if (_Shot != null)
                _Shot();
        }

        /// <summary>
        /// Runs the job on a new background thread. While an earlier job's thread field is still
        /// set, the call returns at once, and the job is dropped rather than queued.
        /// </summary>
        protected void Process(MethodInvoker job) {
            if (this.thread != null)
                return;

            this.thread = new Thread(delegate() {
                // Because of the shared lock, jobs from different controls that were built with
                // the same lock object run one after another.
                lock (this.Lock) {
                    try {
                        job();
                    } catch (Exception e) {
                        // An exception from the job is reduced to its message and raised through
                        // Error, so it does not escape the thread.
                        ShowError(e.Message);
                    } finally {
                        // Re-enabling the host and clearing the thread field are marshalled to the
                        // UI thread, so both happen in one UI step. This needs a created handle;
                        // once the control is disposed there is nothing left to re-enable.
                        try {
                            this.BeginInvoke((MethodInvoker)delegate() {
                                SetOwnnerEnable(true);
                                this.thread = null;
                            });
                        } catch (ObjectDisposedException) {
                        } catch (InvalidOperationException) {
                        }
                    }
                }
            });
            // As a background thread, a running job does not keep the process alive once the
            // foreground threads end.
            this.thread.IsBackground = true;
            // The host is disabled here on the calling thread, before the job starts, so the
            // re-enable that the finally block queues comes after it.
            SetOwnnerEnable(false);
            this.thread.Start();
        }

        /// <summary>
        /// Raises Enable with the flag, or does nothing if there is no subscriber. Process calls it
        /// with false before starting the thread and with true from the UI-thread callback.
        /// </summary>
        private void SetOwnnerEnable(bool enable) {
            if (_Enable != null)
                _Enable(enable);
        }
    }
}
