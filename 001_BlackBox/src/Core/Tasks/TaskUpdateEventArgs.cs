using System;

namespace BlackBox.Core.Tasks {
	public class TaskUpdateEventArgs : EventArgs {
	}

	/// <summary>
	/// Every Begin, End and Current update names the child task it is about.
	/// </summary>
	public class ChildUpdateArgs : TaskUpdateEventArgs {
		public ITask Child { get; private set; }

		public ChildUpdateArgs(ITask child) {
			Child = child;
		}
	}
}
