/*
 * Scan-type table loaded lazily from the language file's Scans node and cached for the life of the
 * process. Entries keep the XML child order. Display names are resolved from Texts on every call,
 * so a list box is filled with names in the current language. GetScanItem later matches the
 * selected name back to its entry the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using QuaraTro;

namespace LED
{
    /// <summary>
    /// 扫描类型表：取自多语言文件的 Scans 节点，每个子项有 Rows（行数，1 为静态）、Decoder138、Wrap、Snake、
    /// ScanNum、RowsInData、Table（扫描码，空格分隔的数字）和多语言名称 Text
    /// </summary>
    static class ScanUIHelper
    {
        public class Item
        {
            public int Rows, Decoder138, Wrap, Snake, ScanNum, RowsInData;
            public byte[] Table;
            public IEnumerable<UITextItem> Texts;
        }

        private static List<Item> items;

        private static List<Item> Items
        {
            get
            {
                // Built on first use. A missing child element or non-numeric text throws at that
                // point, and every later access returns the same list.
                if (items == null)
                {
                    items = new List<Item>();
                    foreach (XmlNode node in Form1.MultiLanguage.GetXmlNode("Scans").ChildNodes)
                    {
                        items.Add(new Item
                        {
                            Rows = Convert.ToInt32(node["Rows"].InnerText),
                            Decoder138 = Convert.ToInt32(node["Decoder138"].InnerText),
                            Wrap = Convert.ToInt32(node["Wrap"].InnerText),
                            Snake = Convert.ToInt32(node["Snake"].InnerText),
                            ScanNum = Convert.ToInt32(node["ScanNum"].InnerText),
                            RowsInData = Convert.ToInt32(node["RowsInData"].InnerText),
                            Table = node["Table"].InnerText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => Convert.ToByte(s)).ToArray(),
                            Texts = Form1.MultiLanguage.GetUITexts(node["Text"]),
                        });
                    }
                }
                return items;
            }
        }

        public static bool HasItems(int rows)
        {
            // True when at least one entry has exactly this row count.
            return Items.Any(i => i.Rows == rows);
        }

        /// <summary>
        /// 列出该行数的扫描类型名称
        /// </summary>
        public static void InitListBox(int rows, ListBox box)
        {
            box.Items.Clear();
            // Names are added in XML order, filtered to this row count.
            foreach (var item in Items.Where(i => i.Rows == rows))
            {
                box.Items.Add(Form1.MultiLanguage.GetText(item.Texts));
            }
        }

        /// <summary>
        /// 与屏的扫描设置相同的扫描类型名称，没有时为null
        /// </summary>
        public static string GetScanText(int rows, int decoder138, int wrap, byte[] table)
        {
            foreach (var item in Items)
            {
                // Only Rows, Decoder138, Wrap and the table are compared; Snake, ScanNum and
                // RowsInData are not. The first match wins, and a null table never matches.
                if (item.Rows == rows && item.Decoder138 == decoder138 && item.Wrap == wrap
                    && table != null && item.Table.SequenceEqual(table))
                    return Form1.MultiLanguage.GetText(item.Texts);
            }
            return null;
        }

        /// <summary>
        /// 按行数和列表中选中的名称找扫描类型
        /// </summary>
        public static Item GetScanItem(int rows, string text)
        {
            // The match is on the current-language name, so text taken from a list filled in
            // another language finds nothing and returns null.
            return Items.FirstOrDefault(i => i.Rows == rows && Form1.MultiLanguage.GetText(i.Texts) == text);
        }
    }
}
