// Stand-in for the DevComponents DotNetBar control library (not available from any package registry):
// namespace DevComponents.DotNetBar, the tab controls, menu/toolbar items, navigation pane, style manager
// and scroll bars, written from the callers over Windows Forms.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        private string text;
        internal Control Page;
        internal Action Changed;

        public string Name { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Changed?.Invoke();
            }
        }

        internal void SetPage(Control page)
        {
            Page = page;
            Changed?.Invoke();
        }
    }

    public class TabItem : BaseItem
    {
        public TabItem()
        {
        }

        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        public Control AttachedControl
        {
            get { return Page; }
            set { SetPage(value); }
        }
    }

    public class SuperTabItem : BaseItem
    {
        public bool GlobalItem { get; set; }

        public Control AttachedControl
        {
            get { return Page; }
            set { SetPage(value); }
        }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    // Shared by TabControl and SuperTabControl: a strip of tab buttons docked at the top of the owner,
    // the pages (the tabs' attached panels) docked below, only the selected one visible.
    internal class TabSwitcher
    {
        private readonly Panel owner;
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel();
        private int index = -1;

        public TabSwitcher(Panel owner)
        {
            this.owner = owner;
            strip.Dock = DockStyle.Top;
            strip.AutoSize = true;
            strip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            owner.Controls.Add(strip);
            Tabs.CollectionChanged += OnTabsChanged;
        }

        public ObservableCollection<BaseItem> Tabs { get; } = new ObservableCollection<BaseItem>();
        public Font TabFont { get; set; }
        public Font SelectedTabFont { get; set; }
        public event Action<BaseItem, BaseItem> SelectionChanged;

        public bool StripVisible
        {
            get { return strip.Visible; }
            set { strip.Visible = value; }
        }

        public int Index
        {
            get { return index < Tabs.Count ? index : -1; }
            set
            {
                BaseItem old = Selected;
                index = value;
                Apply();
                if (old != Selected)
                {
                    SelectionChanged?.Invoke(old, Selected);
                }
            }
        }

        public BaseItem Selected
        {
            get { return Index >= 0 ? Tabs[Index] : null; }
            set { Index = Tabs.IndexOf(value); }
        }

        public void ControlAdded(Control c)
        {
            if (c != strip)
            {
                strip.SendToBack();
                Apply();
            }
        }

        private void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (BaseItem item in Tabs)
            {
                item.Changed = Apply;
            }
            if (index < 0 && Tabs.Count > 0)
            {
                index = 0;
            }
            Apply();
        }

        private void Apply()
        {
            strip.SuspendLayout();
            while (strip.Controls.Count > Tabs.Count)
            {
                strip.Controls[strip.Controls.Count - 1].Dispose();
            }
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (i == strip.Controls.Count)
                {
                    Button b = new Button();
                    b.AutoSize = true;
                    b.Margin = new Padding(0);
                    int n = i;
                    b.Click += (s, e) => Index = n;
                    strip.Controls.Add(b);
                }
                Button button = (Button)strip.Controls[i];
                button.Text = Tabs[i].Text;
                button.Font = i == Index ? (SelectedTabFont ?? TabFont ?? owner.Font) : (TabFont ?? owner.Font);
                button.FlatStyle = i == Index ? FlatStyle.Flat : FlatStyle.Standard;
            }
            strip.ResumeLayout();
            for (int i = 0; i < Tabs.Count; i++)
            {
                Control page = Tabs[i].Page;
                if (page != null && i != Index)
                {
                    page.Visible = false;
                }
            }
            Control shown = Index >= 0 ? Tabs[Index].Page : null;
            if (shown != null)
            {
                shown.Visible = true;
                shown.BringToFront();
            }
        }
    }

    public class TabControl : Panel, ISupportInitialize
    {
        private readonly TabSwitcher switcher;

        public TabControl()
        {
            switcher = new TabSwitcher(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public ObservableCollection<BaseItem> Tabs
        {
            get { return switcher.Tabs; }
        }

        public int SelectedTabIndex
        {
            get { return switcher.Index; }
            set { switcher.Index = value; }
        }

        public Font SelectedTabFont
        {
            get { return switcher.SelectedTabFont; }
            set { switcher.SelectedTabFont = value; }
        }

        public bool TabsVisible
        {
            get { return switcher.StripVisible; }
            set { switcher.StripVisible = value; }
        }

        public TabControlPanel SelectedPanel
        {
            get { return switcher.Selected == null ? null : switcher.Selected.Page as TabControlPanel; }
        }

        /// <summary>
        /// CanReorderTabs and TabLayoutType are only stored. Tabs here cannot be dragged into a new
        /// order, which DotNetBar allows when this is set.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            switcher?.ControlAdded(e.Control);
        }
    }

    public class TabControlPanel : PanelEx
    {
        private TabItem tabItem;

        public TabItem TabItem
        {
            get { return tabItem; }
            set
            {
                tabItem = value;
                if (value != null && value.AttachedControl == null)
                {
                    value.AttachedControl = this;
                }
            }
        }
    }

    public class SuperTabControl : Panel
    {
        private readonly TabSwitcher switcher;

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SuperTabControl()
        {
            switcher = new TabSwitcher(this);
            switcher.TabFont = Font;
            switcher.SelectionChanged += (o, n) =>
                SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(o, n));
        }

        public ObservableCollection<BaseItem> Tabs
        {
            get { return switcher.Tabs; }
        }

        public int SelectedTabIndex
        {
            get { return switcher.Index; }
            set { switcher.Index = value; }
        }

        public SuperTabItem SelectedTab
        {
            get { return switcher.Selected as SuperTabItem; }
            set { switcher.Selected = value; }
        }

        public SuperTabControlPanel SelectedPanel
        {
            get { return switcher.Selected == null ? null : switcher.Selected.Page as SuperTabControlPanel; }
        }

        public Font TabFont
        {
            get { return switcher.TabFont; }
            set { switcher.TabFont = value; }
        }

        public Font SelectedTabFont
        {
            get { return switcher.SelectedTabFont; }
            set { switcher.SelectedTabFont = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            switcher?.ControlAdded(e.Control);
        }
    }

    public class SuperTabControlPanel : Panel
    {
        private SuperTabItem tabItem;

        public SuperTabItem TabItem
        {
            get { return tabItem; }
            set
            {
                tabItem = value;
                if (value != null && value.AttachedControl == null)
                {
                    value.AttachedControl = this;
                }
            }
        }
    }

    public class ButtonItem : ToolStripMenuItem
    {
        public ToolStripItemCollection SubItems
        {
            get { return DropDownItems; }
        }

        public new ToolStripItem Parent
        {
            get { return OwnerItem; }
        }

        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        // The strip shows tooltips itself, with no control of their own to restyle.
        public Control ToolTipControl
        {
            get { return null; }
        }
    }

    public class Bar : ToolStrip
    {
        private BarItemCollection items;

        public new BarItemCollection Items
        {
            get { return items ?? (items = new BarItemCollection(base.Items)); }
        }
    }

    public class BarItemCollection
    {
        private readonly ToolStripItemCollection items;

        internal BarItemCollection(ToolStripItemCollection items)
        {
            this.items = items;
        }

        public ButtonItem this[int index]
        {
            get { return items[index] as ButtonItem; }
        }

        public void Add(ToolStripItem item)
        {
            items.Add(item);
        }
    }

    /// <summary>
    /// This is an empty panel in this stub. DotNetBar's NavigationPane adds the buttons that switch
    /// between its panels.
    /// </summary>
    public class NavigationPane : Panel
    {
    }

    public class NavigationPanePanel : Panel
    {
    }

    /// <summary>
    /// This applies no style in this stub, while DotNetBar's StyleManager sets the look of its
    /// controls across the application.
    /// </summary>
    public class StyleManager : Component
    {
    }

    public class HScrollBarAdv : HScrollBar
    {
    }

    public class VScrollBarAdv : VScrollBar
    {
    }
}
