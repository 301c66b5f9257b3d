/*
 * Main tuning window that forwards device actions to a TunerHelper and draws the points it reports
 * onto an ImagePanel. Each button handler runs inside SafeExecute, so any failure becomes an error
 * box plus a status line instead of escaping the message loop. After a state-changing call,
 * UpdateStatus shows only the buttons the helper currently allows. Drawing always goes to the
 * panel's cached Graphics first and is followed by Invalidate to repaint. Helper events that may
 * arrive off the UI thread are posted back to it with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gardenor.Client.Tuner.Properties;

namespace Gardenor.Client.Tuner
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// A captured point is a 4x4 circle and a preview point is an X spanning 4 pixels, both
        /// centred on the point.
        /// </summary>
        private const int RadiusOfPoint = 2;

        private readonly TunerHelper helper;

        /// <summary>
        /// Drag anchor in ContentPanel coordinates; it is null whenever no drag is in progress.
        /// </summary>
        private Point? lastPoint = null;

        public MainForm()
        {
            this.InitializeComponent();

            this.helper = new TunerHelper();
            // Subscribed before Load so that messages sent during device setup reach the status
            // line.
            this.helper.SendMessage += this.ShowMessage;

            this.StatusLabel.Text = string.Empty;

            // The form has no border (set in the designer), so the version-stamped title is
            // mirrored into titleLabel to be visible.
            this.Text = string.Format("{0} - {1}", this.Text, this.ProductVersion);
            this.titleLabel.Text = this.Text;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                // The helper learns the form size before any drawing; the designer starts the form
                // maximized.
                this.helper.Width = this.Width;
                this.helper.Height = this.Height;

                using (Graphics g = PaintPanel.CreateCacheGraphics())
                {
                    // Clears the canvas before the draw events are hooked up, so no point is drawn
                    // onto an uninitialized cache.
                    this.helper.CleanUp(g);
                }

                this.PaintPanel.Invalidate();

                this.helper.DrawPointRequested += this.Helper_DrawPointRequested;
                this.helper.ProgressCallbackRequested += this.Helper_ProgressCallbackRequested;

                // RefreshButton_Click has its own SafeExecute, so a device enumeration failure is
                // reported there and the remaining Load steps still run.
                this.RefreshButton_Click(this, e);

                this.PaintPanel.Invalidate();

                this.UpdateStatus();

                this.ShowMessage(Resources.Ready);
            });

            // Set outside SafeExecute so the notice appears even if setup failed.
            this.NoticeLabel.Text = Resources.Notice;
        }

        private void Helper_DrawPointRequested(object sender, DrawPointEvenArgs e)
        {
            if (this.InvokeRequired)
            {
                // Re-posts the same call asynchronously on the UI thread and returns, because the
                // cached Graphics and the panel may only be touched there.
                this.BeginInvoke(new EventHandler<DrawPointEvenArgs>(this.Helper_DrawPointRequested), sender, e);

                return;
            }
            using (Graphics g = this.PaintPanel.CreateCacheGraphics())
            {
                if (e.Preview)
                {
                    this.DrawPreviewPoint(g, e.Point);
                }
                else
                {
                    this.DrawCapturedPoint(g, e.Point);
                }
            }
            this.PaintPanel.Invalidate();
        }

        private void Helper_ProgressCallbackRequested(object sender, ProgressCallbackEventArgs e)
        {
            // Maximum is set before Value, so a new value above the old maximum is accepted rather
            // than rejected as out of range.
            this.MainProgressBar.Maximum = e.MaxProgressValue;
            this.MainProgressBar.Value = e.CurrentProgressValue;

            // Processes pending window messages so the bar repaints while the caller is still
            // busy.
            Application.DoEvents();
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                this.DeviceComboBox.Items.Clear();

                string[] deviceNames = this.helper.RefreshDevices();

                this.DeviceComboBox.Items.AddRange(deviceNames);

                // With an empty list nothing is selected, the combo text stays empty, and
                // UpdateStatus hides every device-specific button. Selecting index 0 raises
                // SelectedIndexChanged, which updates the status as well.
                if (this.DeviceComboBox.Items.Count > 0)
                {
                    this.DeviceComboBox.SelectedIndex = 0;
                }

                this.UpdateStatus();
            });
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                string deviceName = this.DeviceComboBox.Text;

                // An empty name means no device is selected, so nothing is reset.
                if (!string.IsNullOrEmpty(deviceName))
                {
                    this.helper.Reset(deviceName);
                }
            });
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                try
                {
                    string deviceName = this.DeviceComboBox.Text;

                    if (!string.IsNullOrEmpty(deviceName))
                    {
                        this.helper.Start(deviceName);

                        using (Graphics g = this.PaintPanel.CreateCacheGraphics())
                        {
                            // Starting a run wipes the previous drawing from the canvas.
                            this.helper.CleanUp(g);
                        }

                        this.PaintPanel.Invalidate();
                    }
                }
                finally
                {
                    // Runs even when Start throws, so the buttons reflect the helper's state
                    // before the exception reaches SafeExecute.
                    this.UpdateStatus();
                }
            });
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                try
                {
                    // Disabling the whole control panel blocks other clicks while the progress
                    // callback pumps messages during StopAndPreview.
                    this.ContentPanel.Enabled = false;
                    this.MainProgressBar.Value = 0;
                    this.MainProgressBar.Visible = true;

                    this.helper.StopAndPreview();
                }
                finally
                {
                    this.MainProgressBar.Visible = false;
                    this.ContentPanel.Enabled = true;
                    this.UpdateStatus();
                }
            });
        }

        private void UndoButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                this.helper.Undo();

                using (Graphics g = this.PaintPanel.CreateCacheGraphics())
                {
                    // The canvas is wiped and then redrawn from whatever points the helper still
                    // holds, so removed points disappear.
                    this.helper.CleanUp(g);
                    this.helper.Redraw(g);
                }

                this.PaintPanel.Invalidate();
            });
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                this.helper.Clear();

                using (Graphics g = this.PaintPanel.CreateCacheGraphics())
                {
                    this.helper.CleanUp(g);
                    this.helper.Redraw(g);
                }

                this.PaintPanel.Invalidate();
            });
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                try
                {
                    this.helper.Apply();

                    using (Graphics g = this.PaintPanel.CreateCacheGraphics())
                    {
                        // After applying, the drawn points are cleared from the canvas.
                        this.helper.CleanUp(g);
                    }

                    this.PaintPanel.Invalidate();
                }
                finally
                {
                    this.UpdateStatus();
                }
            });
        }

        private void RetryButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                try
                {
                    this.helper.Retry();
                }
                finally
                {
                    this.UpdateStatus();
                }
            });
        }

        private void CancelItButton_Click(object sender, EventArgs e)
        {
            SafeExecute((o, ea) =>
            {
                string deviceName = this.DeviceComboBox.Text;

                // Without a selected device, neither Cancel nor the status update runs.
                if (!string.IsNullOrEmpty(deviceName))
                {
                    try
                    {
                        this.helper.Cancel();

                        using (Graphics g = this.PaintPanel.CreateCacheGraphics())
                        {
                            this.helper.CleanUp(g);
                        }

                        this.PaintPanel.Invalidate();
                    }
                    finally
                    {
                        this.UpdateStatus();
                    }
                }
            });
        }

        private void CloseThisButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DeviceListComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateStatus();
        }

        private void UpdateStatus()
        {
            // One flag drives both the combo's Enabled state and the Refresh button's visibility.
            this.DeviceComboBox.Enabled = this.RefreshButton.Visible = this.helper.RefreshDeviceEnable;

            // Device-specific buttons need both the helper flag and a selected device. For
            // example, if StartEnable is true but the list is empty, Start stays hidden.
            this.ResetButton.Visible = this.helper.ResetEnable && !string.IsNullOrEmpty(this.DeviceComboBox.Text);

            this.StartButton.Visible = this.helper.StartEnable && !string.IsNullOrEmpty(this.DeviceComboBox.Text);

            this.StopButton.Visible = this.helper.StopAndPreviewEnable && !string.IsNullOrEmpty(this.DeviceComboBox.Text);

            this.UndoButton.Visible = this.helper.UndoEnable && !string.IsNullOrEmpty(this.DeviceComboBox.Text);

            this.ClearButton.Visible = this.helper.ClearEnable && !string.IsNullOrEmpty(this.DeviceComboBox.Text);

            this.ResultApplyButton.Visible = this.helper.ApplyEnable && !string.IsNullOrEmpty(this.DeviceComboBox.Text);

            this.ResultRetryButton.Visible = this.helper.RetryEnable && !string.IsNullOrEmpty(this.DeviceComboBox.Text);

            this.ResultCancelButton.Visible = this.helper.CancelEnable && !string.IsNullOrEmpty(this.DeviceComboBox.Text);
        }

        private void ShowError(string message)
        {
            MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            this.ShowMessage(message);
        }

        private void DrawCapturedPoint(Graphics g, Point p)
        {
            g.DrawEllipse(Pens.Red, new Rectangle(p.X - RadiusOfPoint, p.Y - RadiusOfPoint, RadiusOfPoint * 2, RadiusOfPoint * 2));
        }

        private void DrawPreviewPoint(Graphics g, Point p)
        {
            g.DrawLine(Pens.Blue, p.X - RadiusOfPoint, p.Y - RadiusOfPoint, p.X + RadiusOfPoint, p.Y + RadiusOfPoint);
            g.DrawLine(Pens.Blue, p.X + RadiusOfPoint, p.Y - RadiusOfPoint, p.X - RadiusOfPoint, p.Y + RadiusOfPoint);
        }

        /// <summary>
        /// The lambdas ignore the sender and args passed here. Any exception is caught and
        /// reported, so no handler lets one escape.
        /// </summary>
        private void SafeExecute(EventHandler handler)
        {
            try
            {
                handler(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                this.HandleException(ex);
            }
        }

        private void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            this.ShowMessage(ex.Message);
        }

        private void ShowMessage(string message)
        {
            if (this.InvokeRequired)
            {
                // SendMessage may fire from a helper thread, so the message is queued to the UI
                // thread instead of setting the label directly.
                this.BeginInvoke(new Action<string>(ShowMessage), message);
                return;
            }
            // Prefixes a 24-hour time, e.g. "14:05:09 Ready".
            this.StatusLabel.Text = string.Format("{0} {1}", DateTime.Now.ToString("HH:mm:ss"), message);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (this.helper != null)
            {
                // Releases the helper's resources when the window closes.
                this.helper.Dispose();
            }
            base.OnClosed(e);
        }

        private void ContentPanel_MouseDown(object sender, MouseEventArgs e)
        {

            this.lastPoint = new Point(e.X, e.Y);
        }

        private void ContentPanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.lastPoint = null;
        }

        private void ContentPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && this.lastPoint.HasValue)
            {
                int xOffset = e.X - this.lastPoint.Value.X;
                int yOffset = e.Y - this.lastPoint.Value.Y;

                this.ContentPanel.Left += xOffset;
                this.ContentPanel.Top += yOffset;

                // The panel has moved under the cursor by the offset, so the cursor's position
                // relative to the panel returns to the original anchor. For example, with the
                // anchor at (10,10) and the mouse at (15,12), the panel moves by (5,2) and the
                // anchor stays (10,10).
                this.lastPoint = new Point(e.X - xOffset, e.Y - yOffset);
            }
        }
    }
}
