using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.Preview;

namespace LEDEntity
{
    /// <summary>
    /// 图文分区：按顺序播放的文本、图片项，每项带自己的特效
    /// </summary>
    [Serializable]
    public class Zone_Richview : Partition, IBmpNavigation, IGetPropertyPageIndex
    {
        /// <summary>
        /// 图文项
        /// </summary>
        [Serializable]
        public struct ImgTxtItem
        {
            public ImgTxtItemType itemType;
            public Effect effectObj;
            public object obj;
            public string path;
        }

        protected List<ImgTxtItem> items = new List<ImgTxtItem>();
        protected PartitionBorder borderObj;
        private int selectedIndex;
        private int bmpFrameIndex;
        [NonSerialized]
        protected DraggablePictureBox displayCtrl;
        [NonSerialized]
        protected EventSwitch eventSwitch;
        [NonSerialized]
        protected MultiActParticipant multiActParticipant = new MultiActParticipant();
        [NonSerialized]
        public UpdateNavigationCtrlDelegate updateNavigationCtrl;
        private ImageTextPlayDataV6 playData = new ImageTextPlayDataV6();
        private ImageTextPlayDataV5 playDataV5 = new ImageTextPlayDataV5();

        public Zone_Richview(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
        {
            displayCtrl = new DraggablePictureBox(dragLimitInfo, IsSelected, PicturePaint, DisplayCtrlClicked, ClientChange);
            displayCtrl.UpdatePosAndSize += UpdatePosAndSizeToTextBox;
            posAndSizeToTextBox = posAndSizeProc;
            eventSwitch = new EventSwitch();
            eventSwitch.eventFlag = flag;
            borderObj = new PartitionBorder(displayCtrl, flag, borderCtrls);
        }

        public List<ImgTxtItem> Items
        {
            get { return items; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; }
        }

        public override Border BorderObj
        {
            get { return borderObj; }
        }

        public override PictureBox DisplayCtrl
        {
            get { return displayCtrl; }
        }

        public override PaintEventHandler paintHandler
        {
            get { return PicturePaint; }
        }

        public override Layer ShowLayer
        {
            get { return Layer.Foreground; }
        }

        public override int TreeImgIndex
        {
            get { return 3; }
        }

        public int GetPropertyPageIndex()
        {
            return 4;
        }

        public void AddItem(ImgTxtItem item)
        {
            items.Add(item);
        }

        public void RemoveItem(int index)
        {
            items.RemoveAt(index);
        }

        /// <summary>
        /// 显示区域大小改变后重新生成各文本项的位图
        /// </summary>
        public void ClientChange(object sender, EventArgs e)
        {
            UpdatePosAndSizeParam();
            borderObj.ZoomNum = ZoomNum;
            foreach (ImgTxtItem item in items)
            {
                RtfText rtf = item.obj as RtfText;
                if (rtf != null)
                {
                    rtf.DisplaySize = DisplaySize;
                }
            }
            Redraw();
        }

        /// <summary>
        /// 显示时画出当前选中项的当前帧
        /// </summary>
        protected override void GenerateShowBmp()
        {
            List<Bitmap> bmps = BmpList;
            bmpShow = bmps != null && bmpFrameIndex >= 0 && bmpFrameIndex < bmps.Count ? bmps[bmpFrameIndex] : null;
        }

        #region IBmpNavigation 成员
        public List<Bitmap> BmpList
        {
            get
            {
                if (selectedIndex < 0 || selectedIndex >= items.Count)
                {
                    return null;
                }
                ImgTxtItem item = items[selectedIndex];
                RtfText rtf = item.obj as RtfText;
                return rtf != null ? rtf.BmpList : new List<Bitmap> { item.obj as Bitmap };
            }
        }

        public bool Navigationable
        {
            get { return BmpList != null && BmpList.Count > 1; }
        }

        public int BmpFrameIndex
        {
            get { return bmpFrameIndex; }
            set { bmpFrameIndex = value; }
        }

        private void ShowFrame(int index)
        {
            List<Bitmap> bmps = BmpList;
            if (bmps != null && index >= 0 && index < bmps.Count)
            {
                bmpFrameIndex = index;
                Redraw();
                if (updateNavigationCtrl != null)
                {
                    updateNavigationCtrl(this);
                }
            }
        }

        public void ShowPrevFrame()
        {
            ShowFrame(bmpFrameIndex - 1);
        }

        public void ShowNextFrame()
        {
            ShowFrame(bmpFrameIndex + 1);
        }

        public void ShowFirstFrame()
        {
            ShowFrame(0);
        }

        public void ShowLastFrame()
        {
            List<Bitmap> bmps = BmpList;
            ShowFrame(bmps == null ? -1 : bmps.Count - 1);
        }
        #endregion

        protected override ILedPartitionPlayData GetPlayData(CardVersion cv)
        {
            switch (cv)
            {
                case CardVersion.V5:
                    return playDataV5;
                case CardVersion.V6:
                    return playData;
                default:
                    return null;
            }
        }

        protected override IPreview GetPreviewInterface()
        {
            return null;
        }
    }
}
