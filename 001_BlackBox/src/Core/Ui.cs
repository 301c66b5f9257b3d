using System;
using System.Windows.Forms;

using BlackBox.Core.Tasks;

namespace BlackBox.Gui {
	/// <summary>
	/// The screen of one task type. The concrete screens live in BlackBox.Gui.dll, which is loaded
	/// by reflection; this interface lives in BlackBox.Core so that both sides share it.
	/// </summary>
	public interface Ui {
		/// <summary>
		/// The task type this screen serves.
		/// </summary>
		Type OwnedTaskType { get; }
		bool HideInfoPanel { get; }
		/// <summary>
		/// Shown as soon as its task begins, not only once the task has state to show.
		/// </summary>
		bool ShowPanelByDefault { get; }
		ITask Task { get; set; }

		/// <summary>
		/// Gets the first pick of a released key; true when the screen used it.
		/// </summary>
		bool HandleOnKeyUp(KeyEventArgs e);
		void Show();
	}
}
