/*
 * Fills a combo box with speed choices read from the language XML node for the label. The first
 * item is the Min text, then the integers strictly between Min and Max, then the Max text, and the
 * previous selection index is reapplied.
 */
using QuaraTro;
using System;
using System.Windows.Forms;

namespace LED
{
    class SpeedHelper
    {
        public static void LoadSpeed(string label, ComboBox box)
        {
            var iniItem = box.SelectedIndex;
            box.Items.Clear();

            // For example, Min 1 and Max 5 give [min text, 2, 3, 4, max text], five items.
            int min = Convert.ToInt32(Form1.MultiLanguage.GetXmlNode(label)["Min"]["Value"].InnerText);
            int max = Convert.ToInt32(Form1.MultiLanguage.GetXmlNode(label)["Max"]["Value"].InnerText);
            var minList = Form1.MultiLanguage.GetUITexts(Form1.MultiLanguage.GetXmlNode(label)["Min"]);
            var maxList = Form1.MultiLanguage.GetUITexts(Form1.MultiLanguage.GetXmlNode(label)["Max"]);

            box.Items.Add(Form1.MultiLanguage.GetText(minList));

            for (int i = min + 1; i < max; i++)
            {
                box.Items.Add(i);
            }

            box.Items.Add(Form1.MultiLanguage.GetText(maxList));

            // When nothing was selected before, the first item is chosen.
            if (iniItem < 0 && box.Items.Count > 0)
                iniItem = 0;
            box.SelectedIndex = iniItem;
        }
    }
}
