/*
 * Localizes a form from the language XML. Apply finds the first descendant node named after the
 * form and sets the title from its Caption child. It copies every other child's text onto the
 * first control, searched through nested containers, whose Name matches. Text fetches one keyed
 * string, falling back to the given text.
 */
using System.Windows.Forms;
using System.Xml;
using LEDTools;

namespace LED
{
    /// <summary>
    /// 对话框的多语言：语言文件中与窗体同名的节点，Caption 为标题，其余子节点按控件名设置文字；没有的保持代码中的文字
    /// </summary>
    static class DialogLanguage
    {
        public static void Apply(Form form)
        {
            // With no language loaded, or no node for this form, the form keeps its existing
            // texts.
            XmlNode node = Tools.xmlLang == null ? null : Tools.xmlLang.SelectSingleNode("descendant::" + form.Name);
            if (node == null) return;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Caption")
                {
                    form.Text = child.InnerText;
                    continue;
                }
                Control[] ctrls = form.Controls.Find(child.Name, true);
                if (ctrls.Length > 0)
                {
                    ctrls[0].Text = child.InnerText;
                }
            }
        }

        /// <summary>
        /// 窗体节点下名为 key 的文字，没有时返回 text
        /// </summary>
        public static string Text(Form form, string key, string text)
        {
            XmlNode node = Tools.xmlLang == null ? null : Tools.xmlLang.SelectSingleNode("descendant::" + form.Name + "/" + key);
            return node == null ? text : node.InnerText;
        }
    }
}
