using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
	/// <summary>
	/// Switch and folder for automatic saving. Path is the folder while the switch is on, null while
	/// it is off (or the folder box is empty).
	/// </summary>
	public class AutoSaveControl : UserControl
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the AutoSaveControl class.
		/// The folder starts as "AutoSave" beside the program.
		/// </summary>
		public AutoSaveControl()
		{
			// The size comes first: the anchors keep the children's distances to this size.
			this.Size = new Size(284, 52);

			this.EnableCheckBox = new CheckBox();
			this.EnableCheckBox.Name = "EnableCheckBox";
			this.EnableCheckBox.Text = "Auto snapshot to folder:";
			this.EnableCheckBox.Location = new Point(0, 0);
			this.EnableCheckBox.Size = new Size(220, 22);
			this.EnableCheckBox.UseVisualStyleBackColor = true;

			this.PathTextBox = new TextBox();
			this.PathTextBox.Name = "PathTextBox";
			this.PathTextBox.Location = new Point(0, 26);
			this.PathTextBox.Size = new Size(250, 22);
			this.PathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.PathTextBox.Text = System.IO.Path.Combine(Application.StartupPath, "AutoSave");

			this.BrowseButton = new Button();
			this.BrowseButton.Name = "BrowseButton";
			this.BrowseButton.Text = "...";
			this.BrowseButton.Location = new Point(254, 25);
			this.BrowseButton.Size = new Size(30, 24);
			this.BrowseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BrowseButton.UseVisualStyleBackColor = true;
			this.BrowseButton.Click += new EventHandler(this.BrowseButton_Click);

			this.Controls.Add(this.EnableCheckBox);
			this.Controls.Add(this.PathTextBox);
			this.Controls.Add(this.BrowseButton);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The folder to save into, or null when automatic saving is off.
		/// </summary>
		public string Path
		{
			get
			{
				if (!this.EnableCheckBox.Checked || string.IsNullOrEmpty(this.PathTextBox.Text))
				{
					return null;
				}
				return this.PathTextBox.Text;
			}
		}

		#endregion

		#region UI Event Handlers

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = this.PathTextBox.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.PathTextBox.Text = dialog.SelectedPath;
				}
			}
		}

		#endregion

		private CheckBox EnableCheckBox;
		private TextBox PathTextBox;
		private Button BrowseButton;
	}
}
