/*
 * Builds a static, language-aware catalogue of background effects from the "BgEffect" section of
 * the active language XML, then answers lookups against it. Load clears and refills the shared
 * effectList, so it must run before any lookup, and again whenever that XML changes. Every lookup
 * walks the list in load order and turns stored text items into the current language's string
 * through Form1.MultiLanguage.GetText. GetEffectName and GetEffectDisplayName translate between
 * element names and shown names, and GetProperties turns an effect's property definitions into a
 * fresh PropertyList.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AnimationEffect;
using QuaraTro;

namespace LED
{
    class BgEffectLanguageHelper
    {
        public static string Category
        {
            get
            {
                // categoryTextItems is null until Load finds a Category element. A later Load that
                // finds none keeps the previous value, because the field is only ever assigned and
                // never reset.
                return Form1.MultiLanguage.GetText(categoryTextItems);
            }
        }

        public static void Load()
        {
            effectList.Clear();
            XmlNode XmlNode = Form1.MultiLanguage.GetXmlNode("BgEffect");

            if (XmlNode!=null && XmlNode["Category"] != null)
            {
                categoryTextItems = Form1.MultiLanguage.GetUITexts(XmlNode["Category"]);
            }
            
            if(XmlNode!=null && XmlNode["SubEffects"] != null)
            {
                // Each child of SubEffects is one effect, keyed by its element name; for example,
                // a child element named Scroll yields Name "Scroll", with display names taken from
                // its language children.
                foreach (XmlNode node in XmlNode["SubEffects"].ChildNodes)
                {
                    BgEffect sef = new BgEffect();
                    
                    List<BgPropertyUI> properties = new List<BgPropertyUI>();

                    sef.Name = node.Name;
                    sef.DisplayNames = Form1.MultiLanguage.GetUITexts(node);
                    // The list is attached before it is filled, so the additions below are visible
                    // through sef.Properties.
                    sef.Properties = properties;

                    foreach (XmlNode subPropertyNode in node.ChildNodes)
                    {
                        ICollection<string> nameBank = Form1.MultiLanguage.LanguageLabels;
                        // Children named like a language label are the effect's own display texts,
                        // already read by GetUITexts above; every other child is a property
                        // definition.
                        if (!nameBank.Contains(subPropertyNode.Name))
                        {
                            System.Xml.XmlElement valueElement = subPropertyNode["Value"];
                            // A property without a Value element keeps a null Value, which
                            // GetProperties later passes to Property.GetValue.
                            BgPropertyUI ui = new BgPropertyUI() { Name = subPropertyNode.Name,
                                                                    DisplayNames = Form1.MultiLanguage.GetUITexts(subPropertyNode),
                                                                    Value = valueElement == null ? null : valueElement.InnerText
                                                                  };
                            properties.Add(ui);
                        }
                    }
                    effectList.Add(sef);
                }
            }
        }

        public static IEnumerable<string> GetEffectDisplayNames()
        {
            List<string> effectDisplayNames = new List<string>();
            foreach (BgEffect bgEffect in effectList)
            {
                effectDisplayNames.Add(Form1.MultiLanguage.GetText(bgEffect.DisplayNames));
            }
            
            return effectDisplayNames;
        }

        public static string GetEffectName(string displayName)
        {
            foreach (BgEffect bgEffect in effectList)
            {
                // The comparison uses the text for the current language, so a name shown before a
                // language switch may no longer match. If two effects share a display name, the
                // first one wins; null means no match.
                if(displayName == Form1.MultiLanguage.GetText(bgEffect.DisplayNames))
                {
                    return bgEffect.Name;
                }
            }
            return null;
        }

        public static string GetEffectDisplayName(string name)
        {
            foreach (BgEffect bgEffect in effectList)
            {
                if (name == bgEffect.Name)
                {
                    return Form1.MultiLanguage.GetText(bgEffect.DisplayNames);
                }
            }
            return null;
        }

        static List<BgEffect> effectList = new List<BgEffect>();
        static IEnumerable<UITextItem> categoryTextItems;

        /// <summary>
        /// Builds a new PropertyList on every call. Returns null for an unknown name, and an empty
        /// list for an effect whose element had only language children.
        /// </summary>
        public static PropertyList GetProperties(string name)
        {
            foreach (BgEffect effect in effectList)
            {
                if (effect.Name == name)
                {
                    PropertyList propertys = new PropertyList();

                    foreach (var prop in effect.Properties)
                    {
                        var property = new Property(prop.Name, Property.GetValue(prop.Value), false, true);
                        // The shown name is resolved at call time, so it follows the language that
                        // is active when GetProperties runs.
                        property.DisplayName = Form1.MultiLanguage.GetText(prop.DisplayNames);
                        propertys.Add(property);
                    }
                    return propertys;
                }
            }
            return null;
        }

        /// <summary>
        /// Holds one property definition as read from the XML: element name, per-language texts and
        /// the raw Value string.
        /// </summary>
        class BgPropertyUI
        {
            string m_name;
            IEnumerable<UITextItem> m_displayNames;
            string m_value;
            public string Name
            {
                get
                {
                    return m_name;
                }
                set
                {
                    m_name = value;
                }
            }
            
            public IEnumerable<UITextItem> DisplayNames
            {
                get
                {
                    return m_displayNames;
                }
                set
                {
                    m_displayNames = value;
                }
            }
            public string Value
            {
                get
                {
                    return m_value;
                }
                set
                {
                    m_value = value;
                }
            }
        }

        /// <summary>
        /// Holds one effect as read by Load; Properties refers to the same list that Load fills.
        /// </summary>
        class BgEffect
        {
            string m_name;
            IEnumerable<UITextItem> m_displayNames;
            IEnumerable<BgPropertyUI> m_properties;
            public string Name
            {
                get
                {
                    return m_name;
                }
                set
                {
                    m_name = value;
                }
            }
            public IEnumerable<UITextItem> DisplayNames
            {
                get
                {
                    return m_displayNames;
                }
                set
                {
                    m_displayNames = value;
                }
            }
            public IEnumerable<BgPropertyUI> Properties
            {
                get
                {
                    return m_properties;
                }
                set
                {
                    m_properties = value;
                }
            }

        }
    }
}
