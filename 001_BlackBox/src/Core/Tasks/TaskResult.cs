namespace BlackBox.Core.Tasks {
	/// <summary>
	/// The verdict of a task or a whole flow; Bin2 is a pass sorted into the second bin.
	/// </summary>
	public enum TaskResult {
		Pass,
		Bin2,
		Fail,
		Abort
	}
}
