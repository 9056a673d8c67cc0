// Stand-in for Infragistics.Win.UltraWinExplorerBar (commercial explorer bar, not served): a scrolling
// panel that stacks a caption button per visible group and, under an open group, a button per item
// (its text and small image). Clicking a caption opens/closes the group; clicking an item raises ItemClick.
// Only the members the callers use; the styling settings are accepted and ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle { Default, SmallImages, LargeImages }
    public enum ItemStyle { Default, Button, Label }
    public enum ItemHotTrackStyle { Default, HighlightEntireItem }
    public enum UltraExplorerBarStyle { Default, Toolbox, Listbar }
    public enum UltraExplorerBarViewStyle { Default, Office2000, Office2003, XP }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public class GroupSettings
    {
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        public GroupStyle Style { get; set; }
        public UIElementBorderStyle BorderStyleItemArea { get; set; }
        public DefaultableBoolean HotTracking { get; set; }
    }

    public class ItemSettings
    {
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        public UIElementBorderStyle HotTrackBorderStyle { get; set; }
        public DefaultableBoolean HotTracking { get; set; }
        public ItemHotTrackStyle HotTrackStyle { get; set; }
        public ItemStyle Style { get; set; }
        public DefaultableBoolean UseDefaultImage { get; set; }
    }

    /// <summary>Keyed list of groups or items; changes lay the bar out again.</summary>
    public class KeyedCollection<T> : List<T> where T : ExplorerBarNode, new()
    {
        internal Action Changed;

        public T Add(string key, string text)
        {
            T node = new T { Key = key, Text = text };
            Add(node);
            return node;
        }

        public T this[string key] { get { return Find(x => x.Key == key); } }

        public new void Add(T node) { base.Add(node); Changed?.Invoke(); }
        public new void AddRange(IEnumerable<T> nodes) { base.AddRange(nodes); Changed?.Invoke(); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
    }

    public abstract class ExplorerBarNode
    {
        private string text;
        internal Action Changed;

        public string Key { get; set; }
        public object Tag { get; set; }
        public string Text
        {
            get { return text; }
            set { text = value; Changed?.Invoke(); }
        }
    }

    public class UltraExplorerBarItem : ExplorerBarNode
    {
        internal Button Button;
        public ItemSettings Settings { get; } = new ItemSettings();

        public UltraExplorerBarItem()
        {
            Settings.AppearancesSmall.Appearance.Changed += (s, e) => { if (Button != null) Button.Image = Settings.AppearancesSmall.Appearance.Image; };
        }

        public void EnsureItemInView()
        {
            if (Button != null && Button.Parent is ScrollableControl) ((ScrollableControl)Button.Parent).ScrollControlIntoView(Button);
        }
    }

    public class UltraExplorerBarGroup : ExplorerBarNode
    {
        private bool visible = true;
        public GroupSettings Settings { get; } = new GroupSettings();
        public KeyedCollection<UltraExplorerBarItem> Items { get; } = new KeyedCollection<UltraExplorerBarItem>();
        public bool Expanded { get; set; } = true;
        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(); }
        }
    }

    public class UltraExplorerBar : Panel, ISupportInitialize
    {
        private bool initializing;

        public UltraExplorerBar()
        {
            AutoScroll = true;
            ResizeRedraw = true;
            Groups.Changed = LayoutBar;
        }

        public event ItemClickEventHandler ItemClick;

        public KeyedCollection<UltraExplorerBarGroup> Groups { get; } = new KeyedCollection<UltraExplorerBarGroup>();
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public Appearance Appearance { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; LayoutBar(); }

        /// <summary>Paints the Appearance's vertical gradient from BackColor to BackColor2.</summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // BackGradientStyle is never read here. Any set BackColor2 gives this top-to-bottom
            // gradient, even with None or Horizontal, while in Infragistics the gradient follows
            // that style.
            if (Appearance == null || Appearance.BackColor2.IsEmpty || ClientSize.Height == 0) { base.OnPaintBackground(e); return; }
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, Appearance.BackColor, Appearance.BackColor2, 90f))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        /// <summary>Rebuilds the caption and item buttons from Groups.</summary>
        private void LayoutBar()
        {
            if (initializing) return;
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            if (Appearance != null && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance != null && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            int y = 0, w = ClientSize.Width;
            foreach (UltraExplorerBarGroup g in Groups)
            {
                g.Changed = LayoutBar;
                g.Items.Changed = LayoutBar;
                if (!g.Visible) continue;
                UltraExplorerBarGroup group = g;
                Button caption = new Button { Text = g.Text, Bounds = new Rectangle(0, y, w, 24), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Font = new Font(Font, FontStyle.Bold) };
                if (!GroupSettings.AppearancesSmall.Appearance.BackColor.IsEmpty) caption.BackColor = GroupSettings.AppearancesSmall.Appearance.BackColor;
                caption.Click += (s, e) => { group.Expanded = !group.Expanded; LayoutBar(); };
                Controls.Add(caption);
                y += 26;
                foreach (UltraExplorerBarItem i in g.Items)
                {
                    i.Changed = LayoutBar;
                    i.Button = null;
                    if (!g.Expanded) continue;
                    UltraExplorerBarItem item = i;
                    Button b = new Button
                    {
                        Text = i.Text, Image = i.Settings.AppearancesSmall.Appearance.Image, Bounds = new Rectangle(6, y, w - 12, 24),
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, FlatStyle = FlatStyle.Flat,
                        ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText
                    };
                    b.FlatAppearance.BorderSize = 0;
                    if (!ItemSettings.AppearancesSmall.Appearance.BackColor.IsEmpty) b.BackColor = ItemSettings.AppearancesSmall.Appearance.BackColor;
                    b.Click += (s, e) => ItemClick?.Invoke(this, new ItemEventArgs(item));
                    i.Button = b;
                    Controls.Add(b);
                    y += 26;
                }
            }
            ResumeLayout();
        }
    }
}
