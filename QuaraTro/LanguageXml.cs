/*
 * Holds a loaded XML document of UI strings and picks texts for the current LanguageLabel, which
 * is Chinese after construction. GetString reads the Strings/label element, collects one child
 * text for each of the three known languages, and returns the one matching LanguageLabel.
 */
using System.Collections.Generic;
using System.Xml;
namespace QuaraTro {
	/// <summary>
	/// 由于要在代码中实现多语言功能，依此单独定义一个类方便动态构建多语言的值
	/// </summary>
	public class LanguageXml
	{
		public string LanguageLabel { get; set; }

		string[] languageLabels = { "Chinese", "English", "Russian" };

		XmlDocument doc = new XmlDocument();
		public LanguageXml(string xmlFile)
		{
			doc.Load(xmlFile);
			LanguageLabel = "Chinese";
		}

		public XmlNode GetXmlNode(string name)
		{
			return doc.DocumentElement[name];
		}

		public string[] LanguageLabels
		{
			get
			{
				return this.languageLabels;
			}
		}

		public IEnumerable<UITextItem> GetUITexts(XmlNode node)
		{
			List<UITextItem> list = new List<UITextItem>();

			foreach (var item in LanguageLabels)
				list.Add(new UITextItem(item, node[item].InnerText));

			return list;
		}

		public string GetText(IEnumerable<UITextItem> texts)
		{
			foreach (var text in texts)
			{
				if (text.Label == LanguageLabel)
					return text.Text;
			}

			// Returns null when LanguageLabel matches none of the labels.
			return null;
		}

		public string GetString(string label)
		{

			XmlElement node = this.GetXmlNode("Strings")[label];
			var ls = this.GetUITexts(node);
			return this.GetText(ls);

		}


	}
}
