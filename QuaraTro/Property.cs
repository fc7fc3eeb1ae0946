/*
 * Supplies named values to a property grid. Property holds a name, an optional display name, a
 * value and read-only and visible flags, and GetValue turns configuration text into a typed value.
 * CustomPropertyDescriptor exposes one Property to the grid, reads and writes its Value directly,
 * and takes the shown type from the value's current runtime type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace QuaraTro
{
    /// <summary>
    /// PropertyList中的一项：名称、显示名和值，由CustomPropertyDescriptor交给属性表格显示
    /// </summary>
    [Serializable]
    public class Property
    {
        public Property(string name, object value, bool readOnly, bool visible)
        {
            Name = name;
            Value = value;
            ReadOnly = readOnly;
            Visible = visible;
        }

        public string Name { get; private set; }
        public string DisplayName { get; set; }
        public object Value { get; set; }
        public bool ReadOnly { get; private set; }
        public bool Visible { get; private set; }

        /// <summary>
        /// 把配置文件中的文本值转换为对应类型：#开头为颜色，其次为布尔、整数、小数，否则为字符串
        /// </summary>
        public static object GetValue(string text)
        {
            // Checks run in the order color, bool, int, double, string. So #FF0000 becomes a
            // Color, True a bool (case is ignored), 12 an int, and 1.5 or a number too large for
            // int a double. The invariant culture leaves 1,5 as a string.
            if (text == null) return null;
            bool b;
            int i;
            double d;
            if (text.StartsWith("#")) return ColorTranslator.FromHtml(text);
            if (bool.TryParse(text, out b)) return b;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return text;
        }
    }

    /// <summary>
    /// 把Property作为属性描述交给属性表格
    /// </summary>
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        private readonly Property property;

        /// <summary>
        /// Keeps the reference it is given, so SetValue changes that same Property object.
        /// </summary>
        public CustomPropertyDescriptor(ref Property property, Attribute[] attributes)
            : base(property.Name, attributes)
        {
            this.property = property;
        }

        public override string DisplayName
        {
            // Falls back to Name when no display name was set.
            get { return property.DisplayName ?? property.Name; }
        }

        public override bool IsBrowsable
        {
            get { return property.Visible; }
        }

        public override bool IsReadOnly
        {
            get { return property.ReadOnly; }
        }

        public override Type ComponentType
        {
            get { return typeof(PropertyList); }
        }

        public override Type PropertyType
        {
            // A null value is shown as a string. The reported type follows whatever type Value
            // currently holds.
            get { return property.Value == null ? typeof(string) : property.Value.GetType(); }
        }

        /// <summary>
        /// Because reset is not offered and ShouldSerializeValue returns false, the grid treats no
        /// value as changed from a default.
        /// </summary>
        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override object GetValue(object component)
        {
            return property.Value;
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            property.Value = value;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
