using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace BlackBox.Core {
	/// <summary>
	/// A touch screen model and the flow its units are tested with, from the models file shipped
	/// with BlackBox (Data/Models.xml in the program's folder).
	/// </summary>
	public class Model {
		private static readonly object sync = new object();
		private static Dictionary<string, Model> models;

		public string Name { get; private set; }
		/// <summary>
		/// The model's flow description; null when the model has no flow.
		/// </summary>
		public XElement FlowXML { get; private set; }

		/// <summary>
		/// The models by name; a name not in the file is not found.
		/// </summary>
		public static IDictionary<string, Model> Models {
			get {
				lock(sync) {
					if(models == null) {
						models = new Dictionary<string, Model>();
						string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Models.xml");
						foreach(XElement element in XDocument.Load(path).Root.Elements("model")) {
							Model model = new Model {
								Name = (string)element.Attribute("name"),
								FlowXML = element.Element("flow")
							};
							models[model.Name] = model;
						}
					}
					return models;
				}
			}
		}
	}
}
