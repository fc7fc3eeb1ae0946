/*
 * Refills a combo box with the localized texts of a language node's children, in document order.
 * It then restores the previously selected index, falling back to 0 when nothing was selected.
 */
using System.Windows.Forms;
using System.Xml;

namespace LED
{
    /// <summary>
    /// 按多语言文件中某一节点的子项填充选择框（子项顺序即选项索引），保留原选择
    /// </summary>
    class ComboBoxItemsHelper
    {
        public static void Load(string label, ComboBox box)
        {
            var iniItem = box.SelectedIndex;
            box.Items.Clear();
            foreach (XmlNode item in Form1.MultiLanguage.GetXmlNode(label).ChildNodes)
            {
                box.Items.Add(Form1.MultiLanguage.GetText(Form1.MultiLanguage.GetUITexts(item)));
            }
            // With an empty list the index stays -1, which leaves nothing selected.
            if (iniItem < 0 && box.Items.Count > 0)
                iniItem = 0;
            box.SelectedIndex = iniItem;
        }
    }
}
