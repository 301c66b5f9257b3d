using System.Threading;
using System.Xml.Linq;

namespace BlackBox.Core.Tasks {
	/// <summary>
	/// What every task of a flow shares: its name, its running state, its events and the abort
	/// signal that ends any wait of a running task.
	/// </summary>
	public abstract class BaseTask : ITask {
		private readonly ManualResetEvent abortEvent = new ManualResetEvent(false);

		public string Name { get; private set; }
		public bool AdvancedTest { get; internal set; }
		public bool IsRunning { get; private set; }
		public virtual int Count {
			get { return 1; }
		}
		public int CountComplete { get; protected set; }
		/// <summary>
		/// Why the task failed; empty when it did not.
		/// </summary>
		public string Message { get; protected set; }

		public event TaskUpdateEventHandler Update;
		public event TaskEventHandler Pausing;
		public event TaskEventHandler TaskFail;

		protected BaseTask(XElement element) {
			XAttribute name = element.Attribute("name");
			if(name == null || string.IsNullOrEmpty(name.Value)) {
				throw new InvalidXmlTaskDescriptionException(string.Format("The task '{0}' has no name.", element));
			}
			Name = name.Value;
			Message = string.Empty;
		}

		/// <summary>
		/// Runs the task to its verdict on the calling thread.
		/// </summary>
		internal TaskResult Execute(ExecutionEnvironment environment) {
			abortEvent.Reset();
			Message = string.Empty;
			CountComplete = 0;
			IsRunning = true;
			try {
				return Run(environment);
			} finally {
				IsRunning = false;
				CountComplete = Count;
			}
		}

		protected abstract TaskResult Run(ExecutionEnvironment environment);

		internal virtual void Abort() {
			abortEvent.Set();
		}

		internal virtual void Resume() {
		}

		protected bool IsAborted {
			get { return abortEvent.WaitOne(0); }
		}

		/// <summary>
		/// Waits for the signal; false when the task was aborted first.
		/// </summary>
		protected bool WaitFor(WaitHandle signal) {
			return WaitHandle.WaitAny(new WaitHandle[] { signal, abortEvent }) == 0;
		}

		protected void OnUpdate(ITask sender, TaskUpdateType type, TaskUpdateEventArgs args) {
			TaskUpdateEventHandler handler = Update;
			if(handler != null) {
				handler(sender, type, args);
			}
		}

		/// <summary>
		/// Tells the listeners that this task has new state to show.
		/// </summary>
		protected void OnCurrent() {
			OnUpdate(this, TaskUpdateType.Current, new ChildUpdateArgs(this));
		}

		protected void OnPausing(ITask sender, TaskEventArgs args) {
			TaskEventHandler handler = Pausing;
			if(handler != null) {
				handler(sender, args);
			}
		}

		protected void OnTaskFail(ITask sender, TaskEventArgs args) {
			TaskEventHandler handler = TaskFail;
			if(handler != null) {
				handler(sender, args);
			}
		}

		/// <summary>
		/// Reads a numeric attribute of (an element of) the task's description, or the default when it is absent.
		/// </summary>
		protected static double ReadNumber(XElement element, string name, double defaultValue) {
			XAttribute attribute = element.Attribute(name);
			if(attribute == null) {
				return defaultValue;
			}
			double value;
			if(!double.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) {
				throw new InvalidXmlTaskDescriptionException(string.Format("The attribute {0}=\"{1}\" is no number in {2}.", name, attribute.Value, element));
			}
			return value;
		}
	}
}
