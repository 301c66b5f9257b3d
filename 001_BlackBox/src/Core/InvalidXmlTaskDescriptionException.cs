using System;

namespace BlackBox.Core {
	/// <summary>
	/// A flow's XML does not describe its tasks in a form they can be made from.
	/// </summary>
	public class InvalidXmlTaskDescriptionException : Exception {
		public InvalidXmlTaskDescriptionException(string message)
			: base(message) {
		}
	}
}
