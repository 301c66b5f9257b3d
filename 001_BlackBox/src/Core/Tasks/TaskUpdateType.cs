namespace BlackBox.Core.Tasks {
	public enum TaskUpdateType {
		/// <summary>A child task starts.</summary>
		Begin,
		/// <summary>A child task has ended.</summary>
		End,
		/// <summary>The running child task has new state to show.</summary>
		Current
	}
}
