using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using BlackBox.Core.Tasks;

namespace BlackBox.Core {
	/// <summary>
	/// A test flow: the main task whose child tasks come from the flow's XML, one per task element
	/// in order, and the flow's options.
	/// </summary>
	public class Flow {
		public MainTask Task { get; private set; }
		/// <summary>
		/// The station closes by itself after a unit passed.
		/// </summary>
		public bool AutoCloseWhenPass { get; private set; }
		/// <summary>
		/// The fail form may show the touch screen's pixel map.
		/// </summary>
		public bool EnablePixelMapForm { get; private set; }

		/// <summary>
		/// Makes the flow from its description:
		/// &lt;flow name="..." [autoCloseWhenPass="true"] [enablePixelMapForm="true"]&gt;
		/// &lt;task type="ContinueModuleTask|BaseDrawTestTask|FreeHandDrawTestTask|CyclopsCalibrationTask" name="..."&gt;
		/// &lt;ui name="..."/&gt;&lt;/task&gt;...&lt;/flow&gt;.
		/// </summary>
		public static Flow Load(XElement element) {
			if(element == null || element.Name != "flow") {
				throw new InvalidXmlTaskDescriptionException("A flow is described by a <flow> element.");
			}
			List<BaseTask> tasks = element.Elements("task").Select(CreateTask).ToList();
			if(tasks.Count == 0) {
				throw new InvalidXmlTaskDescriptionException(string.Format("The flow '{0}' has no tasks.", (string)element.Attribute("name")));
			}
			return new Flow {
				Task = new MainTask(element, tasks),
				AutoCloseWhenPass = ReadFlag(element, "autoCloseWhenPass"),
				EnablePixelMapForm = ReadFlag(element, "enablePixelMapForm")
			};
		}

		private static BaseTask CreateTask(XElement element) {
			string type = (string)element.Attribute("type");
			switch(type) {
				case "ContinueModuleTask":
					return new ContinueModuleTask(element);
				case "BaseDrawTestTask":
					return new BaseDrawTestTask(element);
				case "FreeHandDrawTestTask":
					return new FreeHandDrawTestTask(element);
				case "CyclopsCalibrationTask":
					return new CyclopsCalibrationTask(element);
				default:
					throw new InvalidXmlTaskDescriptionException(string.Format("Unknown task type '{0}' in {1}.", type, element));
			}
		}

		private static bool ReadFlag(XElement element, string name) {
			XAttribute attribute = element.Attribute(name);
			bool value = false;
			if(attribute != null && !bool.TryParse(attribute.Value, out value)) {
				throw new InvalidXmlTaskDescriptionException(string.Format("The flow's {0}=\"{1}\" is neither true nor false.", name, attribute.Value));
			}
			return value;
		}
	}
}
