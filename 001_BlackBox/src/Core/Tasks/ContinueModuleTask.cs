using System.Threading;
using System.Xml.Linq;

namespace BlackBox.Core.Tasks {
	/// <summary>
	/// Pauses the flow with a message to the operator (e.g. to fit the next module) until the
	/// environment is resumed.
	/// </summary>
	public class ContinueModuleTask : BaseTask {
		private readonly ManualResetEvent resumeEvent = new ManualResetEvent(false);

		/// <summary>
		/// What the operator is asked to do before continuing.
		/// </summary>
		public string Instruction { get; private set; }

		public ContinueModuleTask(XElement element)
			: base(element) {
			XAttribute message = element.Attribute("message");
			Instruction = message != null ? message.Value : Name;
		}

		protected override TaskResult Run(ExecutionEnvironment environment) {
			resumeEvent.Reset();
			OnPausing(this, new TaskEventArgs(Instruction, TaskResult.Pass));
			return WaitFor(resumeEvent) ? TaskResult.Pass : TaskResult.Abort;
		}

		internal override void Resume() {
			resumeEvent.Set();
		}
	}
}
