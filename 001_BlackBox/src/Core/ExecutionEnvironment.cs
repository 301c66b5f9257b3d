using System;
using System.Collections.Generic;
using System.Threading;

using BlackBox.Core.Tasks;
using BlackBox.Utilities.ExceptionHandling;

namespace BlackBox.Core {
	/// <summary>
	/// The test station's session: the touch screen found by the connection service, the flow set
	/// for it, and the runs of that flow, each written to its NWZ file.
	/// </summary>
	public class ExecutionEnvironment {
		private readonly IConnectionService connectionService;
		// Set while no run is going on.
		private readonly ManualResetEvent idleEvent = new ManualResetEvent(true);
		private Flow flow;
		private volatile MainTask running;
		private NWZFile nwzFile;
		private DeviceEventHandler deviceSelected;

		/// <summary>
		/// A touch screen was connected and selected for testing.
		/// </summary>
		public event DeviceEventHandler DeviceSelected {
			add {
				deviceSelected += value;
				// The touch screen is looked for once someone listens, so no selection is lost
				// between construction and the first handler.
				connectionService.Start();
			}
			remove {
				deviceSelected -= value;
			}
		}
		/// <summary>
		/// No touch screen answers; the device is null.
		/// </summary>
		public event DeviceEventHandler DeviceNotFound;
		public event DeviceEventHandler DeviceRemoved;
		/// <summary>
		/// The selected touch screen's information has changed.
		/// </summary>
		public event EventHandler InfoUpdated;
		/// <summary>
		/// A run's NWZ file was written and closed: the station is ready for the next run.
		/// </summary>
		public event EventHandler NWZClosed;
		public event EventHandler Terminated;
		/// <summary>
		/// The flow's main task has given its verdict.
		/// </summary>
		public event TaskEventHandler MainTaskComplete;

		/// <summary>
		/// The main task of the flow set, or null.
		/// </summary>
		public ITask Task {
			get {
				Flow current = flow;
				return current != null ? current.Task : null;
			}
		}
		/// <summary>
		/// The selected touch screen, or null.
		/// </summary>
		public IDevice Device { get; private set; }
		public bool IsPassed { get; set; }
		public bool IsReconnecting { get; set; }
		/// <summary>
		/// False while the tasks of a run are going; true once they have stopped (a task failed,
		/// or the run ended).
		/// </summary>
		public bool Completed { get; internal set; }
		public bool EnablePixelMapForm { get; set; }
		public bool AutoCloseWhenPass { get; set; }
		/// <summary>
		/// Shared services by name; "connectionService" is the IConnectionService.
		/// </summary>
		public Dictionary<string, object> Context { get; private set; }

		/// <param name="flow">The flow to start with, or null to wait for a touch screen's model.</param>
		public ExecutionEnvironment(Flow flow) {
			Context = new Dictionary<string, object>();
			connectionService = new DriverConnectionService();
			connectionService.DeviceSelected += OnDeviceSelected;
			connectionService.DeviceNotFound += OnDeviceNotFound;
			connectionService.DeviceRemoved += OnDeviceRemoved;
			Context["connectionService"] = connectionService;
			Completed = true;

			if(flow != null) {
				SetFlow(flow);
			}
		}

		internal uint DeviceId {
			get {
				TouchScreenDevice device = Device as TouchScreenDevice;
				return device != null ? device.Id : 0;
			}
		}

		private void OnDeviceSelected(IDevice device) {
			Device = device;
			DeviceEventHandler handler = deviceSelected;
			if(handler != null) {
				handler(device);
			}
			EventHandler info = InfoUpdated;
			if(info != null) {
				info(this, EventArgs.Empty);
			}
		}

		private void OnDeviceNotFound(IDevice device) {
			DeviceEventHandler handler = DeviceNotFound;
			if(handler != null) {
				handler(device);
			}
		}

		private void OnDeviceRemoved(IDevice device) {
			Device = null;
			DeviceEventHandler handler = DeviceRemoved;
			if(handler != null) {
				handler(device);
			}
		}

		/// <summary>
		/// Sets the flow to run; refused (false) while a run is going on.
		/// </summary>
		public bool SetFlow(Flow newFlow) {
			if(newFlow == null || running != null) {
				return false;
			}
			flow = newFlow;
			AutoCloseWhenPass = newFlow.AutoCloseWhenPass;
			EnablePixelMapForm = newFlow.EnablePixelMapForm;
			return true;
		}

		public void ClearFlow() {
			flow = null;
		}

		/// <summary>
		/// Runs the flow on the calling thread to its verdict, writing the NWZ file of the run into
		/// TaskCommon.FileOutputPath.
		/// </summary>
		public void Execute(bool advancedTest) {
			MainTask task;
			lock(idleEvent) {
				Flow current = flow;
				task = current != null ? current.Task : null;
				if(running != null) {
					return;
				}
				if(task == null) {
					// Nothing to run: the session ends at once, which brings the station back to
					// its start.
					OnNWZClosed();
					return;
				}
				running = task;
				idleEvent.Reset();
			}

			TaskResult result = TaskResult.Abort;
			Completed = false;
			nwzFile = new NWZFile(TaskCommon.FileOutputPath, Device != null ? Device.Name : "NoDevice");
			try {
				task.AdvancedTest = advancedTest;
				result = task.Execute(this);
				Completed = true;
				TaskEventHandler handler = MainTaskComplete;
				if(handler != null) {
					handler(task, new TaskEventArgs(task.Message, result));
				}
			} finally {
				Completed = true;
				nwzFile.Close(result);
				nwzFile = null;
				running = null;
				OnNWZClosed();
				idleEvent.Set();
			}
		}

		internal void Record(ITask task, TaskResult result) {
			BaseTask baseTask = task as BaseTask;
			nwzFile.Record(task, result, baseTask != null ? baseTask.Message : null);
		}

		private void OnNWZClosed() {
			EventHandler handler = NWZClosed;
			if(handler != null) {
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Lets a paused run go on.
		/// </summary>
		public void Resume() {
			MainTask task = running;
			if(task != null) {
				task.Resume();
			}
		}

		/// <summary>
		/// Stops the run's tasks; the run ends with Abort.
		/// </summary>
		public void Abort() {
			MainTask task = running;
			if(task != null) {
				task.Abort();
			}
		}

		/// <summary>
		/// Lets a run that holds on a failed task go on to its end.
		/// </summary>
		public void Continue(object sender, EventArgs e) {
			MainTask task = running;
			if(task != null) {
				task.Continue();
			}
		}

		/// <summary>
		/// Ends the session: a run going on is stopped and its NWZ file closed, then Terminated is
		/// raised (from another thread).
		/// </summary>
		public void Terminate() {
			Thread thread = new Thread(() => ExceptionHandlers.RunWithExceptionLogging(delegate() {
				MainTask task = running;
				if(task != null) {
					task.Abort();
					task.Continue();
				}
				idleEvent.WaitOne();
				EventHandler handler = Terminated;
				if(handler != null) {
					handler(this, EventArgs.Empty);
				}
			}));
			thread.IsBackground = true;
			thread.Start();
		}
	}
}
