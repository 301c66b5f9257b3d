using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using BlackBox.Core.Tasks;

namespace BlackBox.Core {
	/// <summary>
	/// The result file of one unit's test session: the unit, each task's result and the verdict,
	/// written into the output folder when the session closes.
	/// </summary>
	internal class NWZFile {
		private readonly XElement root;

		public string Path { get; private set; }

		public NWZFile(string directory, string deviceName) {
			DateTime started = DateTime.Now;
			string name = new string(deviceName.Select(c => System.IO.Path.GetInvalidFileNameChars().Contains(c) || c == ' ' ? '_' : c).ToArray());
			Path = System.IO.Path.Combine(directory, string.Format("{0}_{1:yyyyMMdd_HHmmss_fff}.nwz", name, started));
			root = new XElement("nwz",
				new XAttribute("device", deviceName),
				new XAttribute("started", started.ToString("s")));
		}

		public void Record(ITask task, TaskResult result, string message) {
			root.Add(new XElement("task",
				new XAttribute("name", task.Name),
				new XAttribute("result", result),
				new XAttribute("message", message ?? string.Empty)));
		}

		public void Close(TaskResult result) {
			root.Add(new XAttribute("result", result));
			root.Add(new XAttribute("ended", DateTime.Now.ToString("s")));
			root.Save(Path);
		}
	}
}
