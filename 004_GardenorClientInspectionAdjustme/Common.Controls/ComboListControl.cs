using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
	/// <summary>
	/// A drop-down list of named entries with a button that asks the owner to refill it.
	/// The list shows the keys; SelectedValue is the value belonging to the selected key.
	/// </summary>
	public class ComboListControl : UserControl
	{
		#region Events

		/// <summary>
		/// Occurs when the request (refresh) button is clicked.
		/// </summary>
		public event EventHandler RequestButtonClick;

		/// <summary>
		/// Occurs when another entry (or none) is selected.
		/// </summary>
		public event EventHandler SelectedItemChanged;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the ComboListControl class.
		/// </summary>
		public ComboListControl()
		{
			this.content = new Dictionary<string, string>();

			this.RequestButton = new Button();
			this.RequestButton.Name = "RequestButton";
			this.RequestButton.Text = "Refresh";
			this.RequestButton.Dock = DockStyle.Right;
			this.RequestButton.Width = 80;
			this.RequestButton.UseVisualStyleBackColor = true;
			this.RequestButton.Click += new EventHandler(this.RequestButton_Click);

			this.ItemComboBox = new ComboBox();
			this.ItemComboBox.Name = "ItemComboBox";
			this.ItemComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ItemComboBox.Dock = DockStyle.Fill;
			this.ItemComboBox.SelectedIndexChanged += new EventHandler(this.ItemComboBox_SelectedIndexChanged);

			this.Controls.Add(this.ItemComboBox);
			this.Controls.Add(this.RequestButton);
			this.Size = new Size(400, 24);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The value of the selected entry, or null when nothing is selected.
		/// </summary>
		public object SelectedValue
		{
			get
			{
				string key = this.ItemComboBox.SelectedItem as string;
				if (key == null || !this.content.ContainsKey(key))
				{
					return null;
				}
				return this.content[key];
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Replaces the entries; nothing is selected afterwards.
		/// </summary>
		/// <param name="content">Keys to show and their values</param>
		public void SetContent(Dictionary<string, string> content)
		{
			this.content = new Dictionary<string, string>(content);
			this.ItemComboBox.BeginUpdate();
			this.ItemComboBox.Items.Clear();
			foreach (string key in this.content.Keys)
			{
				this.ItemComboBox.Items.Add(key);
			}
			this.ItemComboBox.EndUpdate();
			this.ItemComboBox.SelectedIndex = -1;
		}

		#endregion

		#region UI Event Handlers

		private void RequestButton_Click(object sender, EventArgs e)
		{
			if (RequestButtonClick != null)
			{
				RequestButtonClick(this, e);
			}
		}

		private void ItemComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedItemChanged != null)
			{
				SelectedItemChanged(this, e);
			}
		}

		#endregion

		private Dictionary<string, string> content;
		private ComboBox ItemComboBox;
		private Button RequestButton;
	}
}
