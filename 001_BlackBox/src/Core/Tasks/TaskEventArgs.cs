/*
 * Carries a task's message and verdict to its Pausing and TaskFail listeners.
 */
using System;

namespace BlackBox.Core.Tasks {
	public class TaskEventArgs : EventArgs {
		public string Message { get; private set; }
		public TaskResult Result { get; private set; }

		public TaskEventArgs(string message, TaskResult result) {
			Message = message;
			Result = result;
		}
	}
}
