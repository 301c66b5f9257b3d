namespace BlackBox.Core.Tasks {
	/// <summary>
	/// Raised by a task for the begin, end and current state of its child tasks.
	/// </summary>
	public delegate void TaskUpdateEventHandler(ITask sender, TaskUpdateType type, TaskUpdateEventArgs args);

	/// <summary>
	/// Raised by a task when it pauses, fails or completes.
	/// </summary>
	public delegate void TaskEventHandler(ITask sender, TaskEventArgs args);

	/// <summary>
	/// One step of a flow, or the flow's main task holding the steps.
	/// </summary>
	public interface ITask {
		string Name { get; }
		/// <summary>
		/// True while the task runs as part of an advanced test.
		/// </summary>
		bool AdvancedTest { get; }
		bool IsRunning { get; }
		/// <summary>
		/// The number of steps of the task; the main task counts its child tasks.
		/// </summary>
		int Count { get; }
		int CountComplete { get; }

		event TaskUpdateEventHandler Update;
		/// <summary>
		/// The task waits for the operator until the environment is resumed.
		/// </summary>
		event TaskEventHandler Pausing;
		/// <summary>
		/// A task failed; the flow waits until the environment is told to continue.
		/// </summary>
		event TaskEventHandler TaskFail;
	}
}
