/*
 * Holds one animation effect: its type and name, a static thumbnail and an animated image shown on
 * hover, plus raw bytes and an XML string; marked serializable so all these fields, images
 * included, travel together.
 */
using System;
using System.Drawing;

namespace AnimationEffect
{
    [Serializable]
    public class EffectData
    {
        private string effectType;
        private string name;
        Image gifImage;
        Image staticImage;

        public Image StaticImage
        {
            get { return staticImage; }
            set { staticImage = value; }
        }

        public string EffectType
        {
            get { return effectType; }
            set { effectType = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Image GifImage
        {
            get { return gifImage; }
            set { gifImage = value; }
        }
        byte[] data;

        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }
        /// <summary>
        /// Starts as an empty string, unlike the other fields, which start null.
        /// </summary>
        string xml = "";

        public string Xml
        {
            get { return xml; }
            set { xml = value; }
        }
    }
}
