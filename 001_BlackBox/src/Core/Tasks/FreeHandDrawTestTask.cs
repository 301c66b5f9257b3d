using System.Threading;
using System.Xml.Linq;

namespace BlackBox.Core.Tasks {
	/// <summary>
	/// The operator draws freely on the task's Ui and judges the drawing; the verdict given there
	/// ends the task.
	/// </summary>
	public class FreeHandDrawTestTask : BaseTask {
		private readonly ManualResetEvent verdictEvent = new ManualResetEvent(false);
		private TaskResult verdict;

		public FreeHandDrawTestTask(XElement element)
			: base(element) {
		}

		protected override TaskResult Run(ExecutionEnvironment environment) {
			verdictEvent.Reset();
			OnCurrent();
			if(!WaitFor(verdictEvent)) {
				return TaskResult.Abort;
			}
			if(verdict == TaskResult.Fail) {
				Message = "The operator failed the free-hand drawing.";
			}
			return verdict;
		}

		/// <summary>
		/// The operator's verdict on the drawing.
		/// </summary>
		public void SetVerdict(TaskResult result) {
			verdict = result;
			verdictEvent.Set();
		}
	}
}
