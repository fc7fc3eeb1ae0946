/*
 * Declares the form's nested value types: display items whose ToString returns their text field,
 * so a list or combo control holding one shows that label, plus records pairing tree nodes with
 * screen data and an edit state.
 */
using System.Windows.Forms;
using LEDEntity;
using LEDTypes;
using PopupControl;
using DevComponents.DotNetBar;
using LEDTools;

namespace LED
{
    public partial class Frm_MoreCardConfig : Form, ILanguage
    {
        #region struct
        /// <summary>
        /// Pairs a label with an array of ColorType values, so one entry can carry several colors.
        /// </summary>
        private struct S_ColorComboItem
        {
            public string text;
            public ColorType[] colorType;
            public override string ToString()
            {
                return text;
            }
        }
        private struct S_CommunicationCboItem
        {
            public string text;
            public CommunicationType communication;
            /// <summary>
            /// Sets both fields; a default instance skips this, leaving text null, so ToString
            /// returns null.
            /// </summary>
            public S_CommunicationCboItem(string str, CommunicationType communication)
            {
                this.text = str;
                this.communication = communication;
            }
            public override string ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// Holds three integer settings beside the label; nothing here checks their ranges.
        /// </summary>
        private struct S_ScanListItem
        {
            public string text;
            public int scan;
            public int snake;
            public int rowsInData;
            public override string ToString()
            {
                return text;
            }
        }

        private struct S_ModuleCboItem
        {
            public string text;
            public string scanTabTag;
            public int scanListboxIndex;
            public int oe;
            public int dataPolar;
            public int width;
            public int height;

            public override string ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// Links a TreeNode to a LedScreen.UIParam value.
        /// </summary>
        public struct S_ScreenConfig
        {
            public TreeNode configFormNode;
            public LedScreen.UIParam newUIparam;
        }

        /// <summary>
        /// Links a TreeNode to a LedScreen and its ScreenState.
        /// </summary>
        public struct S_Tag
        {
            public TreeNode form1Node;
            public LedScreen newScreen;
            public ScreenState state;
        }

        /// <summary>
        /// Explicit values keep the numbers 0, 1 and 2 fixed even if members are reordered.
        /// </summary>
        public enum ScreenState
        {
            New = 0,
            Modified = 1,
            Orgin = 2,
        }
        #endregion

    }
}
