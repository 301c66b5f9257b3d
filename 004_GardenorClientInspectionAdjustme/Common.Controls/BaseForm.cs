using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
	/// <summary>
	/// Base form with a status line (time-stamped message, Idle/Busy state and a progress bar).
	/// Messages, errors and progress may be reported from any thread.
	/// </summary>
	public class BaseForm : Form
	{
		#region Delegates

		/// <summary>
		/// Reports the progress of an operation as current of max.
		/// </summary>
		public delegate void ProgressHandler(int current, int max);

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the BaseForm class.
		/// </summary>
		public BaseForm()
		{
			this.DateTimeFormat = "HH:mm:ss";

			this.MessageLabel = new ToolStripStatusLabel();
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Spring = true;
			this.MessageLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.StatusLabel = new ToolStripStatusLabel();
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Text = Status.Idle.ToString();
			this.MainProgressBar = new ToolStripProgressBar();
			this.MainProgressBar.Name = "MainProgressBar";
			this.MainStatusStrip = new StatusStrip();
			this.MainStatusStrip.Name = "MainStatusStrip";
			this.MainStatusStrip.Items.AddRange(new ToolStripItem[] { this.MessageLabel, this.StatusLabel, this.MainProgressBar });
			this.Controls.Add(this.MainStatusStrip);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Format of the time stamp put in front of each message.
		/// </summary>
		public string DateTimeFormat { get; set; }

		#endregion

		#region Protected Methods

		/// <summary>
		/// The method that is called to notify the subscriber of a status changed event.
		/// Shows the status in the status line; Busy shows the wait cursor, Idle clears the progress.
		/// </summary>
		/// <param name="e">Provides data for OnStatusChanged method</param>
		protected virtual void OnStatusChanged(StatusChangedEventArgs e)
		{
			this.StatusLabel.Text = e.status.ToString();
			this.UseWaitCursor = (e.status == Status.Busy);
			if (e.status == Status.Idle)
			{
				this.MainProgressBar.Value = 0;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Shows a message in the status line.
		/// </summary>
		/// <param name="message">The message</param>
		public void ShowMessage(string message)
		{
			if (RunOnUIThread(new Action<string>(ShowMessage), message))
			{
				return; // early exit
			}
			this.MessageLabel.ForeColor = SystemColors.ControlText;
			this.MessageLabel.Text = Stamp(message);
		}

		/// <summary>
		/// Shows an error in the status line.
		/// </summary>
		/// <param name="message">The error text</param>
		/// <param name="highlight">true to show the text in red</param>
		public void ShowError(string message, bool highlight)
		{
			if (RunOnUIThread(new Action<string, bool>(ShowError), message, highlight))
			{
				return; // early exit
			}
			this.MessageLabel.ForeColor = highlight ? Color.Red : SystemColors.ControlText;
			this.MessageLabel.Text = Stamp(message);
		}

		/// <summary>
		/// Shows the progress of the running operation.
		/// </summary>
		/// <param name="current">Current step</param>
		/// <param name="max">Number of steps</param>
		public void SetProgress(int current, int max)
		{
			if (RunOnUIThread(new ProgressHandler(SetProgress), current, max))
			{
				return; // early exit
			}
			if (max <= 0)
			{
				return; // nothing to show
			}
			this.MainProgressBar.Maximum = max;
			this.MainProgressBar.Value = Math.Max(0, Math.Min(current, max));
		}

		/// <summary>
		/// Switches the form between Idle and Busy.
		/// </summary>
		/// <param name="status">The new status</param>
		public void SetStatus(Status status)
		{
			if (RunOnUIThread(new Action<Status>(SetStatus), status))
			{
				return; // early exit
			}
			OnStatusChanged(new StatusChangedEventArgs(status));
		}

		/// <summary>
		/// Draws the form as it is shown (its client area with every child control) into the bitmap.
		/// Control.DrawToBitmap under Mono paints only the form's own background and none of its
		/// child controls, so the shown pixels are copied from the screen instead; the form has to
		/// be shown and uncovered. The rest of the target is filled with the back color.
		/// </summary>
		/// <param name="bitmap">The bitmap to draw into</param>
		/// <param name="targetBounds">Where in the bitmap to draw</param>
		public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
		{
			// Every control is painted now, so the screen shows the latest values.
			this.Invalidate(true);
			UpdateAll(this);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				using (SolidBrush brush = new SolidBrush(this.BackColor))
				{
					g.FillRectangle(brush, targetBounds);
				}
				Size size = new Size(
					Math.Min(this.ClientSize.Width, targetBounds.Width),
					Math.Min(this.ClientSize.Height, targetBounds.Height));
				g.CopyFromScreen(this.PointToScreen(Point.Empty), targetBounds.Location, size);
			}
		}

		#endregion

		#region Private Methods

		private static void UpdateAll(Control control)
		{
			control.Update();
			foreach (Control child in control.Controls)
			{
				UpdateAll(child);
			}
		}

		private string Stamp(string message)
		{
			return string.Format("[{0}] {1}", DateTime.Now.ToString(this.DateTimeFormat), message);
		}

		/// <summary>
		/// Re-posts the call to the UI thread when called from another thread.
		/// </summary>
		/// <returns>true if the call was re-posted</returns>
		private bool RunOnUIThread(Delegate method, params object[] args)
		{
			if (!this.InvokeRequired)
			{
				return false;
			}
			this.BeginInvoke(method, args);
			return true;
		}

		#endregion

		private StatusStrip MainStatusStrip;
		private ToolStripStatusLabel MessageLabel;
		private ToolStripStatusLabel StatusLabel;
		private ToolStripProgressBar MainProgressBar;
	}
}
