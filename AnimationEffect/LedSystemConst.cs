/*
 * Reads typed values from XML attributes and ARGB strings, turning every failure into a fixed
 * fallback instead of an exception: 0 for integers, false for booleans, an empty string for text
 * and red for colors. SwfTextParam.SetXmlValue relies on this, so a missing or malformed attribute
 * never stops a load.
 */
using System.Drawing;

namespace AnimationEffect
{
    internal class LedSystemConst
    {
        public static int GetXMLValueInt32(System.Xml.XmlNode pNode, string pValueName)
        {
            int value;
            try
            {
                // A missing attribute makes the indexer return null, so the .Value access throws
                // and lands in the catch, the same as a non-numeric or out-of-range value.
                value = int.Parse(pNode.Attributes[pValueName].Value);
            }
            catch
            {
                value = 0;
            }
            return value;
        }

        public static Color GetColorFromArgb(string pValue)
        {
            Color value;
            try
            {
                // The string must be a signed decimal ARGB integer, as written by
                // Color.ToArgb().ToString().
                value = Color.FromArgb(int.Parse(pValue));
            }
            catch
            {
                value = Color.Red;
            }
            return value;
        }

        public static bool GetXMLValueBoolean(System.Xml.XmlNode pNode, string pValueName)
        {
            bool value;
            try
            {
                bool newValue = bool.Parse(pNode.Attributes[pValueName].Value);
                value = newValue;
            }
            catch
            {
                value = false;
            }

            return value;
        }

        public static string GetXMLValueString(System.Xml.XmlNode pNode, string pValueName)
        {
            string value;
            try
            {
                value = pNode.Attributes[pValueName].Value;
            }
            catch
            {
                value = "";
            }

            return value;
        }
    }
}
