using System.Collections.Generic;
using System.Threading;
using System.Xml.Linq;

namespace BlackBox.Core.Tasks {
	/// <summary>
	/// The task of a whole flow: runs its child tasks in order and reports each one's begin, state
	/// and end. A failed child stops the flow, which then waits until it is told to continue.
	/// </summary>
	public class MainTask : BaseTask {
		private readonly List<BaseTask> children = new List<BaseTask>();
		private readonly ManualResetEvent continueEvent = new ManualResetEvent(false);
		private volatile BaseTask current;

		public MainTask(XElement element, IEnumerable<BaseTask> children)
			: base(element) {
			foreach(BaseTask child in children) {
				// The children's own updates, pauses and failures are passed on to the listeners of
				// the flow.
				child.Update += delegate(ITask sender, TaskUpdateType type, TaskUpdateEventArgs args) {
					OnUpdate(this, type, args);
				};
				child.Pausing += OnPausing;
				this.children.Add(child);
			}
		}

		public override int Count {
			get { return children.Count; }
		}

		protected override TaskResult Run(ExecutionEnvironment environment) {
			TaskResult result = TaskResult.Pass;
			foreach(BaseTask child in children) {
				if(IsAborted) {
					return TaskResult.Abort;
				}
				current = child;
				child.AdvancedTest = AdvancedTest;
				OnUpdate(this, TaskUpdateType.Begin, new ChildUpdateArgs(child));
				TaskResult childResult = child.Execute(environment);
				CountComplete++;
				environment.Record(child, childResult);
				OnUpdate(this, TaskUpdateType.End, new ChildUpdateArgs(child));
				current = null;

				switch(childResult) {
					case TaskResult.Abort:
						return TaskResult.Abort;
					case TaskResult.Fail:
						Message = child.Message;
						environment.Completed = true;
						// The fail is shown to the operator, and the flow holds until it is told to
						// continue (or is aborted).
						continueEvent.Reset();
						OnTaskFail(child, new TaskEventArgs(child.Message, TaskResult.Fail));
						WaitFor(continueEvent);
						return TaskResult.Fail;
					case TaskResult.Bin2:
						result = TaskResult.Bin2;
						break;
				}
			}
			return result;
		}

		internal override void Abort() {
			base.Abort();
			BaseTask task = current;
			if(task != null) {
				task.Abort();
			}
		}

		internal override void Resume() {
			BaseTask task = current;
			if(task != null) {
				task.Resume();
			}
		}

		internal void Continue() {
			continueEvent.Set();
		}
	}
}
