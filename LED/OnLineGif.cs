/*
 * Keeps a static list of online GIF entries read from the "OnlineGif" XML node of
 * Form1.MultiLanguage. Each entry has localised texts, a Uri and a list of HideDiv strings. Load
 * must run before GetItem or Items see any entries, and it rebuilds the list on every call.
 */
using System;
using System.Collections.Generic;
using QuaraTro;
using System.Xml;

namespace LED
{
    class OnlineGifHelper
    {
        static List<OnlineGif> items = new List<OnlineGif>();

        public static void Load()
        {
            // Clearing first means that calling Load again replaces the entries instead of adding
            // duplicates.
            items.Clear();
            foreach (XmlNode item in Form1.MultiLanguage.GetXmlNode("OnlineGif").ChildNodes)
            {
                var hideDivs = new List<string>();
                // Each entry needs HideDiv and Uri child elements. The Uri text is parsed by the
                // Uri constructor as an absolute address.
                foreach (XmlNode div in item["HideDiv"].ChildNodes)
                {
                    hideDivs.Add(div.InnerText);
                }
                items.Add(new OnlineGif(Form1.MultiLanguage.GetUITexts(item), new Uri(item["Uri"].InnerText), hideDivs));
            }
        }

        /// <summary>
        /// Scans the list in order and returns the first entry whose text in the current language
        /// equals the given text, or null if none match.
        /// </summary>
        public static OnlineGif GetItem(string text)
        {
            foreach (var item in items)
            {
                if (text == Form1.MultiLanguage.GetText(item.Texts))
                {
                    return item;
                }
            }
            return null;
        }

        public static IEnumerable<OnlineGif> Items
        {
            // This returns the live static list, so a later Load changes what existing callers
            // enumerate.
            get { return items; }
        }
    }

    class OnlineGif
    {
        public IEnumerable<UITextItem> Texts { get; private set; }
        public Uri Uri { get; private set; }
        public IEnumerable<string> HideDivs { get; private set; }

        public OnlineGif(IEnumerable<UITextItem> texts, Uri uri, IEnumerable<string> hideDivs)
        {
            this.Texts = texts;
            this.Uri = uri;
            this.HideDivs = hideDivs;
        }
    }
}
