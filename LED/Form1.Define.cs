/*
 * Shared definitions for the main form: enums for advance modes, screen tree levels and password
 * values, and plain structs that group border-setting controls and module and scan settings.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LEDEntity;
using VELREVEL.Common;


namespace LED
{
    public enum AdvanceMode
    {
        AdjustTime = 0,
        /// <summary>
        /// These take implicit values after AdjustTime, so LightOn is 1 and LightOff is 2.
        /// </summary>
        LightOn, LightOff
    }

    /// <summary>
    /// 显示屏树的节点层级：显示屏、节目、分区
    /// </summary>
    public enum TreeNodeLevel
    {
        LevelScreen = 0, LevelProgram = 1, LevelPartition = 2
    }

    enum Password
    {
        /// <summary>
        /// Invalid gets the implicit value 0, so a default Password is Invalid. Every other member
        /// equals the number in its name.
        /// </summary>
        Invalid, Password168 = 168, Password666 = 666, Password888 = 888, Password111 = 111
    }

    /// <summary>
    /// Groups one border's enable box, colour choices and play options so they can be passed around
    /// as one set. Copies of this struct still refer to the same controls.
    /// </summary>
    struct BorderControls
    {
        public CheckBox chkEnabled;
        public RadioButton chkSingleColor, chkDoubleColor, chkFullColor;
        public BmpComboBox cboSingleColor, cboDoubleColor, cboFullColor;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboPlayType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cboPlaySpeed;
    }

    struct ModuleItem
    {
        public string moduleName, scanXmlLabel;
        public int oe, dataPolar;
        public int width, height, scan, snake;
        public byte[] table;
        public int decode138;
    }

    struct ScanGroup
    {
        public string id, text;
        public int scanBase;
        public int scanLines;
        /// <summary>
        /// Like every reference field of a default struct, this list is null until it is assigned.
        /// </summary>
        public List<ScanItem> items;
    }
    struct ScanItem
    {
        public string text;
        public int offset;
        public int snake;
        public int rowsInData;
        public int decoder138;
        public int wrap;
        public byte[] table;
    }
}
