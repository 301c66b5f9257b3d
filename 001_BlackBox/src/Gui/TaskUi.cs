using System;
using System.Drawing;
using System.Windows.Forms;

using BlackBox.Core.Tasks;
using BlackBox.Utilities.ExceptionHandling;

namespace BlackBox.Gui {
	/// <summary>
	/// What the task screens share: they fill the main form behind its buttons, repaint when their task
	/// has new state and hide once their task has stopped running.
	/// </summary>
	public abstract class TaskUi : UserControl, Ui {
		private readonly Timer runningTimer = new Timer();
		private ITask task;
		// Ticks in a row the task was seen stopped; the task starts just after its screen is shown
		private int stoppedTicks;

		protected TaskUi() {
			this.Dock = DockStyle.Fill;
			this.DoubleBuffered = true;
			this.BackColor = Color.Black;
			this.ForeColor = Color.White;
			this.Font = new Font("Microsoft Sans Serif", 15.75F);

			runningTimer.Interval = 250;
			runningTimer.Tick += OnRunningTimerTick;
		}

		public abstract Type OwnedTaskType { get; }
		public abstract bool HideInfoPanel { get; }
		public abstract bool ShowPanelByDefault { get; }

		public ITask Task {
			get { return task; }
			set {
				if(task != null) {
					task.Update -= OnTaskUpdate;
				}
				task = value;
				stoppedTicks = 0;
				if(task != null) {
					task.Update += OnTaskUpdate;
				}
				OnTaskChanged();
			}
		}

		public virtual bool HandleOnKeyUp(KeyEventArgs e) {
			return false;
		}

		/// <summary>
		/// A new task (or run) was given to the screen.
		/// </summary>
		protected virtual void OnTaskChanged() {
		}

		private void OnTaskUpdate(ITask sender, TaskUpdateType type, TaskUpdateEventArgs args) {
			if(this.IsHandleCreated && !this.IsDisposed) {
				this.InvokeIfRequired(Invalidate);
			}
		}

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			stoppedTicks = 0;
			runningTimer.Enabled = this.Visible;
		}

		private void OnRunningTimerTick(object sender, EventArgs e) {
			if(task == null) {
				return;
			}
			if(task.IsRunning) {
				stoppedTicks = 0;
			} else if(++stoppedTicks >= 2) {
				Hide();
			}
		}

		/// <summary>
		/// The rectangle, centred in the screen, that shows a task area of the given size.
		/// </summary>
		protected RectangleF AreaBounds(int width, int height) {
			float scale = Math.Min((float)ClientSize.Width / width, (float)ClientSize.Height / height);
			return new RectangleF((ClientSize.Width - width * scale) / 2, (ClientSize.Height - height * scale) / 2, width * scale, height * scale);
		}

		/// <summary>
		/// A point of the screen in the units of a task area of the given size.
		/// </summary>
		protected PointF ToArea(Point point, int width, int height) {
			RectangleF bounds = AreaBounds(width, height);
			return new PointF((point.X - bounds.X) * width / bounds.Width, (point.Y - bounds.Y) * height / bounds.Height);
		}

		/// <summary>
		/// A point of a task area of the given size on the screen.
		/// </summary>
		protected PointF FromArea(float x, float y, int width, int height) {
			RectangleF bounds = AreaBounds(width, height);
			return new PointF(bounds.X + x * bounds.Width / width, bounds.Y + y * bounds.Height / height);
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				runningTimer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
