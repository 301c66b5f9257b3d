/*
 * Runs a device test flow from a full-screen window. Environment events pick up a connected
 * device, load its model's flow and the matching task panels from the flow XML, and the Start
 * button runs or resumes that flow on a new thread. Task events from that thread are passed to the
 * UI thread through InvokeIfRequired, where they advance the progress bar, swap task panels, show
 * pass/fail forms and move the Abort button. The four task handlers are attached whenever a flow
 * is set and detached when the device is removed. Closing during a run takes two passes: the first
 * terminates the environment and cancels, and the Terminated event closes the form again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using BlackBox.Core;
using BlackBox.Core.Tasks;

using BlackBox.Gui;
using BlackBox.Utilities.ExceptionHandling;

using System.Xml.Linq;
using System.Reflection;
using System.IO;

using System.Drawing;

namespace BlackBox {
	public partial class MainForm : Form {
		// Used to store references to the user interface controls
		private readonly Dictionary<Type, Ui> uis = new Dictionary<Type, Ui>();
		/// <summary>
		/// Set only by the two-argument constructor; the handlers below all rely on it, so the
		/// parameterless constructor leaves a form that cannot run a flow.
		/// </summary>
		private readonly ExecutionEnvironment executionEnvironment;

		/// <summary>
		/// Panel of the child task that most recently began or was reported current; it gets first
		/// chance at key-up events.
		/// </summary>
		private Ui ui;
		/// <summary>
		/// Most recent non-modal fail form from OnTaskFail, kept so Abort can release a run that
		/// waits on it.
		/// </summary>
		private PassFailForm failform;

		private PixMapForm pixMapForm;

		/// <summary>
		/// A WinForms timer, so its ticks run on the UI thread; used once for auto start and again
		/// to close the window after an auto-closing pass.
		/// </summary>
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private bool autoStart;

		/// <summary>
		/// Decides whether Start resumes or starts fresh; set by OnTaskPause, cleared by
		/// ResumeExecution and OnNWZFileClosed.
		/// </summary>
		private bool isPausing;
		/// <summary>
		/// Marks that Terminate was already requested, so the second FormClosing pass does not call
		/// it again.
		/// </summary>
		private bool bClosing;

		public MainForm() {
			InitializeComponent();
		}

		public MainForm(ExecutionEnvironment environment, bool autoStart)
			: this() {
			executionEnvironment = environment;

			executionEnvironment.DeviceSelected += OnDeviceSelected;
			executionEnvironment.DeviceNotFound += OnDeviceNotFound;
			executionEnvironment.DeviceRemoved += OnDeviceRemoved;

			executionEnvironment.InfoUpdated += OnInfoUpdate;
			executionEnvironment.NWZClosed += OnNWZFileClosed;

			// If an initial flow and ui is going to be used
			if(executionEnvironment.Task != null) {
				// The bar's maximum is the task's Count and OnUpdate sets Value to CountComplete,
				// so with a Count of 12 and 3 complete the bar shows 3/12.
				SetMaxProgress(executionEnvironment.Task.Count);
				executionEnvironment.MainTaskComplete += OnComplete;
				executionEnvironment.Task.Update += OnUpdate;
				executionEnvironment.Task.Pausing += OnTaskPause;
				executionEnvironment.Task.TaskFail += OnTaskFail;
			} else {
				SetMaxProgress(0);
			}

			this.scopeForm.scopePanel.ExecutionEnvironment = executionEnvironment;

			timer.Tick += TimerEventProcessor;

			// After 500 ms TimerEventProcessor clears autoStart and clicks Start once.
			if(autoStart) {
				this.autoStart = true;
				timer.Interval = 500;
				timer.Start();
			}
		}

		/// <summary>
		/// Finds the device's model by device.Name and loads its flow; only when SetFlow accepts it
		/// are the panels loaded and the task handlers attached. The second delegate receives an
		/// Exception and reports a failed run the same way as a missing flow.
		/// </summary>
		private void OnDeviceSelected(IDevice device) {
			this.InvokeIfRequired(delegate {
				this.infoPanel.ExecutionEnvironment = executionEnvironment;
				this.scopeForm.scopePanel.Device = device;

				// Built per device, so Ctrl+Shift and the fail form's pixel map button show the
				// current device.
				this.pixMapForm = new PixMapForm(this.scopeForm.scopePanel.Device);

				if(Model.Models[device.Name].FlowXML != null) {
					try {
						Flow newFlow = Flow.Load(Model.Models[device.Name].FlowXML);
						if(executionEnvironment.SetFlow(newFlow)) {

							LoadUi(Model.Models[device.Name].FlowXML);

							SetMaxProgress(executionEnvironment.Task.Count);
							executionEnvironment.MainTaskComplete += OnComplete;
							executionEnvironment.Task.Update += OnUpdate;
							executionEnvironment.Task.Pausing += OnTaskPause;
							executionEnvironment.Task.TaskFail += OnTaskFail;
						}
					} catch(InvalidXmlTaskDescriptionException ex) {
						// An unreadable flow is reported in a message box and the process is then
						// ended with Environment.FailFast.
						MessageBox.Show(
							this,
							ex.Message,
							"Failed to load the flow from the XML file.",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1
						);
						Environment.FailFast(ex.Message);
						Abort();
					}
				} else {
					// Display a failure form if the flow could not been found
					executionEnvironment.IsPassed = false;
					// With no flow the run is marked failed, the modal fail form blocks until
					// dismissed, and only then is the run aborted.
					using(PassFailForm fail_form = new PassFailForm()) {
						fail_form.SetPassState(false);
						fail_form.SetMessage("No flow found for this model");
						fail_form.ShowDialog(this);
					}

					Abort();
				}
			},
			delegate(Exception e) {
				// Display a failure form if the flow could not been found
				executionEnvironment.IsPassed = false;
				using(PassFailForm fail_form = new PassFailForm()) {
					fail_form.SetPassState(false);
					fail_form.SetMessage("No flow or incorrect flow found for this model");
					fail_form.ShowDialog(this);
				}

				Abort();
			});
		}

		private void OnPassFailFormShowScope(Object sender, EventArgs e) {
			this.InvokeIfRequired(delegate {
				if(!this.scopeForm.Visible) {
					this.scopeForm.Show(this);
				}
			});
		}

		/// <summary>
		/// pixMapForm exists only after a device was selected, so the null device check covers a
		/// failure before the first connection.
		/// </summary>
		private void OnPassFailFormShowPixelMap(Object sender, EventArgs e) {
			if(scopeForm.scopePanel.Device == null) {
				// No device connected for case where fail occurs before first connect
				MessageBox.Show("No device connected!");
				return;
			}

			if(executionEnvironment.EnablePixelMapForm && !pixMapForm.Visible) {
				pixMapForm.Show();
			}
		}

		private void OnDeviceNotFound(IDevice device) {
			this.InvokeIfRequired(delegate {
				this.infoPanel.DeviceNotFound(device);
			});
		}

		/// <summary>
		/// Handlers are detached before ClearFlow so the next OnDeviceSelected can attach them
		/// again without each event firing twice.
		/// </summary>
		private void OnDeviceRemoved(IDevice device) {
			// Do not abort during a reconnection
			if(!executionEnvironment.IsReconnecting) {
				// If an initial flow and ui is going to be used
				if(executionEnvironment.Task != null) {
					executionEnvironment.MainTaskComplete -= OnComplete;
					executionEnvironment.Task.Update -= OnUpdate;
					executionEnvironment.Task.Pausing -= OnTaskPause;
					executionEnvironment.Task.TaskFail -= OnTaskFail;
				}

				executionEnvironment.ClearFlow();
				ClearUi();

				SetMaxProgress(0);

				this.InvokeIfRequired(delegate {
					UpdateTaskStatus(string.Empty);
					// A visible Abort button means a run is in progress, so clicking it aborts
					// that run.
					if(this.btnAbort.Visible) {
						this.btnAbort.PerformClick();
					}
				});

				this.InvokeIfRequired(delegate {
					this.infoPanel.ExecutionEnvironment = null;
					this.scopeForm.scopePanel.Device = null;
					this.infoPanel.NoDeviceInfo();
				});
			}
		}

		private void OnInfoUpdate(object sender, EventArgs e) {
			this.InvokeIfRequired(delegate {
				this.infoPanel.UpdateInfo();
			});
		}

		/// <summary>
		/// Returns the buttons to the idle state: Start shown and focused, Abort hidden, Exit
		/// available.
		/// </summary>
		private void OnNWZFileClosed(object sender, EventArgs e) {
			this.InvokeIfRequired(delegate {
				// A run aborted while paused must not leave the next Start resuming it
				isPausing = false;
				btnStart.Text = LanguageManager.Instance.GetText("Start");
				btnAbort.Enabled = false;
				btnAbort.Visible = false;
				btnStart.Visible = true;
				btnStart.Enabled = true;
				btnStart.Focus();
				btnExit.Visible = true;
				btnExit.Enabled = true;

				this.infoPanel.NoDeviceInfo();
			});
		}

		private void btnExit_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void SetMaxProgress(int max) {
			this.InvokeIfRequired(delegate {
				pgsProgress.Maximum = max;
			});
		}

		/// <summary>
		/// The flow runs on a new thread wrapped by RunWithExceptionLogging with the task output
		/// path, so this handler returns at once and the UI stays live. The progress bar is reset
		/// only for a fresh start; a resume keeps its value.
		/// </summary>
		private void btnStart_Click(object sender, EventArgs e) {
			btnStart.Visible = false;
			btnStart.Enabled = false;
			btnExit.Visible = false;
			btnExit.Enabled = false;
			btnAbout.Visible = false;
			btnAbout.Enabled = false;

			if(!isPausing) {
				pgsProgress.Value = 0;

				Thread thread = new Thread(delegate() {
					TopLevelExceptionHandler.RunWithExceptionLogging(StartExecution,
						null,
						TaskCommon.FileOutputPath,
						null
					);
				});
				thread.Start();
			} else {
				Thread thread = new Thread(delegate() {
					TopLevelExceptionHandler.RunWithExceptionLogging(ResumeExecution,
						null,
						TaskCommon.FileOutputPath,
						null
					);
				});
				thread.Start();
			}

			btnAbort.Enabled = true;
			btnAbort.Visible = true;
			btnAbort.Focus();
		}

		private void StartExecution() {
			executionEnvironment.Execute(false);
		}

		private void ResumeExecution() {
			// Cleared before Resume so a later pause can set it again and turn Start back into a
			// resume.
			isPausing = false;
			executionEnvironment.Resume();
		}

		private void btnAbort_Click(object sender, EventArgs e) {
			Abort();
		}

		private void btnAbout_Click(object sender, EventArgs e) {
			AboutBoxForm aboutBoxForm = new AboutBoxForm();
			aboutBoxForm.ShowDialog(this);
		}

		/// <summary>
		/// If the run has already completed while the fail form is still open, its button-clicked
		/// event is raised as if the button were pressed, which calls Continue on the environment,
		/// and the form is closed.
		/// </summary>
		private void Abort() {
			executionEnvironment.Abort();

			if(executionEnvironment.Completed && failform != null &&
				failform.Visible && failform.PassFailFormButtonClicked != null) {
				failform.PassFailFormButtonClicked(failform, null);
				failform.Close();
			}
		}

		/// <summary>
		/// isPausing is set before marshalling, so a Start click reached after this handler resumes
		/// instead of restarting.
		/// </summary>
		private void OnTaskPause(ITask sender, TaskEventArgs args) {
			isPausing = true;
			this.InvokeIfRequired(delegate {
				btnStart.Visible = true;
				btnStart.Enabled = true;
				btnStart.Text = "Continue";
				btnStart.Focus();
			});
		}

		/// <summary>
		/// The fail form is shown modeless; its button forwards to executionEnvironment.Continue,
		/// and its scope and pixel map buttons open those windows.
		/// </summary>
		private void OnTaskFail(ITask sender, TaskEventArgs args) {
			this.InvokeIfRequired(delegate {
				executionEnvironment.IsPassed = false;
				failform = new PassFailForm();
				failform.SetPassState(false);
				failform.SetMessage(args.Message);
				failform.PassFailFormShowScope += OnPassFailFormShowScope;
				failform.PassFailFormShowPixelMap += OnPassFailFormShowPixelMap;
				failform.PassFailFormButtonClicked += OnPassFailFormButtonClicked;

				failform.Show(this);
			});
		}

		private void OnPassFailFormButtonClicked(Object sender, EventArgs args) {
			executionEnvironment.Continue(sender, args);
		}

		/// <summary>
		/// Only the top-level task's completion counts; child completions with another sender are
		/// ignored. Every result updates the status text, but only Pass and Bin2 show the modal
		/// pass form. With AutoCloseWhenPass the form closes itself after 1000 ms, then the timer
		/// ticks 500 ms later with autoStart false, so the window closes.
		/// </summary>
		private void OnComplete(ITask sender, TaskEventArgs args) {
			this.InvokeIfRequired(delegate {
				if(sender == executionEnvironment.Task) {
					String result = String.Empty;
					switch(args.Result) {
						case TaskResult.Pass:
							result = BlackBox.Core.LanguageManager.Instance.GetText("ResultPass");
							break;
						case TaskResult.Bin2:
							result = BlackBox.Core.LanguageManager.Instance.GetText("ResultBin2");
							break;
						case TaskResult.Fail:
							result = BlackBox.Core.LanguageManager.Instance.GetText("ResultFail");
							break;
						case TaskResult.Abort:
							result = BlackBox.Core.LanguageManager.Instance.GetText("ResultAbort");
							break;
					}
					UpdateTaskStatus(result);

					switch(args.Result) {
						case TaskResult.Pass:
						case TaskResult.Bin2:
							executionEnvironment.IsPassed = true;
							using(PassFailForm pass_form = new PassFailForm()) {
								pass_form.SetPassState(args.Result);
								if(executionEnvironment.AutoCloseWhenPass) {
									pass_form.SetTimer(1000);
								}
								pass_form.ShowDialog(this);
							}
							if(executionEnvironment.AutoCloseWhenPass) {
								timer.Interval = 500;
								timer.Start();
							}
							break;
					}
				}
			});
		}

		/// <summary>
		/// Begin looks up a panel by the child's runtime type, ties it to the child, moves the
		/// Abort button for drawing and calibration tasks and shows the status text; End undoes the
		/// layout changes; Current shows the panel while its task runs. The progress bar is set
		/// after every update.
		/// </summary>
		private void OnUpdate(ITask sender, TaskUpdateType type, TaskUpdateEventArgs args) {
			this.InvokeIfRequired(delegate {
				ChildUpdateArgs childUpdateArgs = args as ChildUpdateArgs;

				switch(type) {
					case TaskUpdateType.Begin:
						if(uis.ContainsKey(childUpdateArgs.Child.GetType())) {
							// Hide the info panel when the ui of the task requests it
							if(uis[childUpdateArgs.Child.GetType()].HideInfoPanel) {
								this.infoPanel.Hide();
							}
							if(childUpdateArgs.Child is BaseDrawTestTask) {
								//Repositioned the Abort button while a draw test is running
								this.btnAbort.Location = new Point(this.Size.Width / 2 + this.btnAbort.Size.Width / 2, this.Size.Height - 50);
							}
							if(childUpdateArgs.Child is CyclopsCalibrationTask){
								// Reposition abort button while cyclops calibration is running
								btnAbort.Location = new Point(btnAbort.Margin.Size.Width, Size.Height - btnAbort.Size.Height - btnAbort.Margin.Size.Height);
							}
							if(childUpdateArgs.Child is FreeHandDrawTestTask) {
								//Repositioned the Abort button while FreeHandDrawTest is running
								this.btnAbort.Location = new Point(this.Size.Width / 2 - this.btnAbort.Size.Width / 2, this.Size.Height - 150);
							}
							if(childUpdateArgs.Child is ContinueModuleTask) {
								this.lblTask.Hide();
							}

							// Assigning ui routes key-up events to this task's panel.
							ui = uis[childUpdateArgs.Child.GetType()];
							ui.Task = childUpdateArgs.Child;
							if(ui.ShowPanelByDefault) {
								ui.Show();
							}
						}

						string name = String.Empty;
						if(childUpdateArgs.Child.AdvancedTest) {
							name = LanguageManager.Instance.GetText("AdvancedTesting");
						} else {
							name = LanguageManager.Instance.GetText("Testing");
						}
						// Falls back to the child's own Name when no localized text exists.
						if(String.IsNullOrEmpty(name)) {
							name = childUpdateArgs.Child.Name;
						}
						UpdateTaskStatus(name);
						break;

					case TaskUpdateType.End:
						if(uis.ContainsKey(childUpdateArgs.Child.GetType()) && uis[childUpdateArgs.Child.GetType()].HideInfoPanel) {
							this.infoPanel.Show();
						}
						if(childUpdateArgs.Child is BaseDrawTestTask || childUpdateArgs.Child is CyclopsCalibrationTask
							|| childUpdateArgs.Child is FreeHandDrawTestTask) {
							//Revert the Abort button position after the test is completed
							this.btnAbort.Location = new Point(this.Size.Width / 2 - this.btnAbort.Size.Width / 2, this.Size.Height - 50);
						}
						if(childUpdateArgs.Child is ContinueModuleTask) {
							this.lblTask.Show();
						}
						// Forces an immediate repaint after restoring the layout.
						Update();
						break;

					case TaskUpdateType.Current:
						if(uis.ContainsKey(childUpdateArgs.Child.GetType())) {
							ui = uis[childUpdateArgs.Child.GetType()];
							// A Current update with no earlier Begin still binds the panel to the
							// child, but shows it only while the task runs.
							if(ui.Task == null) {
								ui.Task = childUpdateArgs.Child;
							}
							if(ui.Task.IsRunning) {
								ui.Show();
							}
						}
						break;
				}

				// Set the progress bar
				pgsProgress.Value = executionEnvironment.Task.CountComplete;
			});
		}

		/// <summary>
		/// For each ui element, BlackBox.Gui.dll is loaded from the working directory and the type
		/// BlackBox.Gui.{name} is built with its parameterless constructor; name="Foo" resolves to
		/// BlackBox.Gui.Foo. Panels are keyed by OwnedTaskType and the first one for a task type is
		/// kept. Container panels are added to this form hidden, so OnUpdate decides when they
		/// appear.
		/// </summary>
		public void LoadUi(XElement element) {
			// Load the user interface controls
			foreach(XElement uiElement in element.Descendants("ui")) {
				Assembly asm = Assembly.LoadFile(Directory.GetCurrentDirectory() + "\\BlackBox.Gui.dll");
				Type uiType = asm.GetType(String.Format("BlackBox.Gui.{0}", uiElement.Attribute("name").Value));

				// Ensure that the ui control derives from Ui
				if(typeof(Ui).IsAssignableFrom(uiType)) {
					// Gets the constructor of the derived class
					ConstructorInfo ctor = uiType.GetConstructor(new Type[] { });
					Ui newUi = (Ui)ctor.Invoke(new object[] { });

					if(!uis.ContainsKey(newUi.OwnedTaskType)) {
						// If the new ui is a container control, add it to this form and
						// make sure it is hidden
						if(newUi is ContainerControl) {
							ContainerControl panel = (ContainerControl)newUi;
							this.Controls.Add(panel);
							panel.Hide();
						}

						// Add the ui to the list
						uis.Add(newUi.OwnedTaskType, newUi);
					}
				} else {
					// A name that resolves to no type also lands here, since IsAssignableFrom
					// returns false for null.
					throw new Exception("Fail, can't load a user interface control that does not derive from Ui");
				}
			}
		}

		/// <summary>
		/// Only the lookup is emptied; panels already added to Controls stay on the form.
		/// </summary>
		public void ClearUi() {
			uis.Clear();
		}

		/// <summary>
		/// When maximized the borderless form takes the full screen bounds, and controls are placed
		/// from the centre; at 1920x1080 Start sits at x = 960 - 105 = 855, y = 560.
		/// </summary>
		private void MainForm_Resize(object sender, EventArgs e) {
			if( WindowState == FormWindowState.Maximized) {
				this.Bounds = Screen.GetBounds(this);
			}
			btnStart.Location = new Point(Size.Width / 2 - btnStart.Size.Width / 2, Size.Height / 2 + 20);
			btnAbout.Location = new Point(Size.Width - btnAbout.Size.Width - btnAbout.Margin.Size.Width, Size.Height - btnAbout.Size.Height - btnAbout.Margin.Size.Height);
			lblTask.Location = new Point(Size.Width / 2 - lblTask.Size.Width / 2, Size.Height / 2 + 130);
			pgsProgress.Location = new Point(Size.Width / 2 - pgsProgress.Size.Width / 2, Size.Height / 2 + 170);
			btnExit.Location = new Point(Size.Width / 2 - btnExit.Size.Width / 2, Size.Height - 50);
			btnAbort.Location = new Point(Size.Width / 2 - btnAbort.Size.Width / 2, Size.Height - 50);

			infoPanel.Location = new Point(Size.Width / 2 + lblTask.Size.Width / 2, Size.Height / 2 + 38);

			scopeForm.Size = new Size(Size.Width / 2 - 152, Size.Height / 2);

			// Keeps Start focused so Enter starts a run.
			this.ActiveControl = btnStart;
		}

		/// <summary>
		/// Escape aborts only when the current panel did not handle the key itself.
		/// </summary>
		private void MainForm_KeyUp(object sender, KeyEventArgs e) {
			// Allow the currently loaded ui to read keyboard input
			// Also, allow the user to press 'esc' to quit
			bool handled = false;
			if(ui != null) {
				handled = ui.HandleOnKeyUp(e);
			}
			if(!handled) {
				if(e.KeyCode == Keys.Escape) {
					Abort();
				}
			}
		}

		/// <summary>
		/// Ctrl+Shift opens the scope window and, once a device is selected, the pixel map.
		/// </summary>
		private void MainForm_KeyDown(object sender, KeyEventArgs e) {
			if(e.Control && e.Shift) {
				if(!this.scopeForm.Visible) {
					this.scopeForm.Show(this);
				}
				if(this.pixMapForm != null && !this.pixMapForm.Visible) {
					this.pixMapForm.Show(this);
				}
			}
		}

		/// <summary>
		/// While a run is active the close is cancelled, the environment is terminated, and
		/// OnTerminate closes the form again once the Terminated event fires. On the final pass the
		/// connection service from the context is disposed.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			if(btnAbort.Enabled && btnAbort.Visible) {
				this.bClosing = true;
				// The scope panel's device callback is cleared before the environment is
				// terminated.
				scopeForm.scopePanel.ClearDeviceCallback();
				executionEnvironment.Terminated += OnTerminate;
				executionEnvironment.Terminate();
				e.Cancel = true;
				return;
			}

			// Termination tasks should not be included within the main execution flow, instead
			// terminate the executionEnvironment here.
			if(!this.bClosing) {
				this.bClosing = true;
				scopeForm.scopePanel.ClearDeviceCallback();
				executionEnvironment.Terminate();
			}

			// Dispose any dependency connection services
			IConnectionService connectionService = executionEnvironment.Context["connectionService"] as IConnectionService;
			connectionService.Dispose();
		}

		private void OnTerminate(object sender, EventArgs args) {
			this.InvokeIfRequired(delegate {
				this.Close();
			});
		}

		/// <summary>
		/// One-shot: the first tick after launch with the start parameter clicks Start, and any
		/// later tick closes the window.
		/// </summary>
		private void TimerEventProcessor(object semder, EventArgs args) {
			timer.Stop();
			if(autoStart) {
				// Auto start again if given the [start] param at launch.
				autoStart = false;
				btnStart.PerformClick();
			} else {
				this.Close();
			}
		}

		/// <summary>
		/// Resizes the label to fit the text and re-centres it; callers reach it through
		/// InvokeIfRequired because it touches controls.
		/// </summary>
		private void UpdateTaskStatus(string text) {
			this.lblTask.Text = text;
			this.lblTask.Size = this.lblTask.PreferredSize;
			this.lblTask.Location = new Point(Size.Width / 2 - lblTask.Size.Width / 2, Size.Height / 2 + 130);
		}
	}
}
