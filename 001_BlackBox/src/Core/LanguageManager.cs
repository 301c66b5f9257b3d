using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace BlackBox.Core {
	/// <summary>
	/// The station's texts by key, from the language file shipped with BlackBox
	/// (Data/Language.xml in the program's folder).
	/// </summary>
	public class LanguageManager {
		private static readonly LanguageManager instance = new LanguageManager();
		private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

		public static LanguageManager Instance {
			get { return instance; }
		}

		private LanguageManager() {
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Language.xml");
			foreach(XElement text in XDocument.Load(path).Root.Elements("text")) {
				texts[(string)text.Attribute("key")] = text.Value;
			}
		}

		/// <summary>
		/// The text for the key; empty when the language file has none.
		/// </summary>
		public string GetText(string key) {
			string text;
			return texts.TryGetValue(key, out text) ? text : string.Empty;
		}
	}
}
