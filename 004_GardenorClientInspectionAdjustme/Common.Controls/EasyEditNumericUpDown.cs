using System;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
	/// <summary>
	/// A NumericUpDown whose text is selected whole on entering, so a new number can be typed
	/// straight over the old one.
	/// </summary>
	public class EasyEditNumericUpDown : NumericUpDown
	{
		/// <summary>
		/// Selects the whole text when the box is entered.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			this.Select(0, this.Text.Length);
		}
	}
}
