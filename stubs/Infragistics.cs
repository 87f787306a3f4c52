// Stand-in for the commercial Infragistics WinForms controls library (editors, option set, tab
// control, explorer bar, toolbars manager, progress bar, animation), with only the members the NC
// communication forms use. Each control is built on the WinForms control it resembles and does
// that control's work; style settings that only change the look are kept and not acted on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Adding to the collections here runs a callback that links the new member to its owner or
    /// inserts a matching WinForms item, and property setters repaint or re-lay out the control
    /// directly. The ISupportInitialize pairs do nothing except on the tab control and explorer
    /// bar, whose EndInit lays out or repaints, and on the toolbars manager, whose EndInit builds
    /// every toolbar and context menu once. Tools, toolbars or context menus added after that
    /// EndInit are never shown in this stub, unlike the library's manager, which shows tools added
    /// at run time.
    /// </summary>
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementButtonStyle { Default, Office2003Button, Office2007RibbonButton, VisualStudio2005Button }
    public enum UIElementBorderStyle { Default, None, Inset }
    public enum EmbeddableElementDisplayStyle { Default, Office2003 }
    public enum ButtonDisplayStyle { Always, OnMouseEnter }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum ValueListSortStyle { None, Ascending, AscendingByValue }

    public class Appearance
    {
        public object Image { get; set; } // an index into the owner's image list, or an Image
        public Color BackColor { get; set; }
    }

    public class AppearanceHolder
    {
        public Appearance Appearance { get; set; }
    }

    // The collections of the library: AddRange, indexer, enumeration; `added` links each new member to its owner.
    public class OwnedCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> List = new List<T>();
        readonly Action<T> added;
        internal OwnedCollection(Action<T> added) { this.added = added; }
        public T this[int index] { get { return List[index]; } }
        public int Count { get { return List.Count; } }
        public int IndexOf(T item) { return List.IndexOf(item); }
        public void Add(T item) { List.Add(item); if (added != null) added(item); }
        public void AddRange(T[] items) { foreach (T t in items) Add(t); }
        public IEnumerator<T> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; private set; }
        public string DisplayText { get; private set; }
        public override string ToString() { return DisplayText; }

        internal static int Compare(ValueListItem a, ValueListItem b, ValueListSortStyle style)
        {
            if (style == ValueListSortStyle.Ascending)
                return string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase);
            object x = a.DataValue, y = b.DataValue;
            if (x != null && y != null && !(x is string) && !(y is string) && x is IConvertible && y is IConvertible)
                return Convert.ToDouble(x).CompareTo(Convert.ToDouble(y));
            return string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    // Items of a combo editor or option set; with a sort style a new item goes to its sorted place.
    public class ValueListItemsCollection : IEnumerable
    {
        internal readonly List<ValueListItem> List = new List<ValueListItem>();
        readonly Action<int, ValueListItem> inserted;
        readonly Action cleared;
        readonly Func<ValueListSortStyle> sort;
        internal ValueListItemsCollection(Action<int, ValueListItem> inserted, Action cleared, Func<ValueListSortStyle> sort)
        { this.inserted = inserted; this.cleared = cleared; this.sort = sort; }
        public ValueListItem this[int index] { get { return List[index]; } }
        public int Count { get { return List.Count; } }
        public ValueListItem Add(object dataValue) { return Add(dataValue, Convert.ToString(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            int i = List.Count;
            if (sort() != ValueListSortStyle.None)
                while (i > 0 && ValueListItem.Compare(item, List[i - 1], sort()) < 0) i--;
            List.Insert(i, item);
            inserted(i, item);
            return item;
        }
        public void Clear() { List.Clear(); cleared(); }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class ValueList
    {
        public ValueList(int key) { }
        public int DropDownListMinWidth { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars }
}

namespace Infragistics.Win.UltraWinEditors
{
    using Infragistics.Win.UltraWinMaskedEdit;

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        Appearance appearance;
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public ScrollBars Scrollbars { get { return ScrollBars; } set { ScrollBars = value; } }
        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; if (value != null && !value.BackColor.IsEmpty) BackColor = value.BackColor; }
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // A combo box whose items are ValueListItems; Text, SelectedIndex and SelectedItem are the ComboBox's own.
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        ValueListSortStyle sortStyle;
        DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.DropDown;

        public UltraComboEditor()
        {
            Items = new ValueListItemsCollection((i, item) => base.Items.Insert(i, item), () => base.Items.Clear(), () => sortStyle);
        }
        public new ValueListItemsCollection Items { get; private set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool Nullable { get; set; }
        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }
        public ValueListSortStyle SortStyle
        {
            get { return sortStyle; }
            set
            {
                sortStyle = value;
                if (value == ValueListSortStyle.None) return;
                object selected = SelectedItem;
                var sorted = Items.List.OrderBy(x => x, Comparer<ValueListItem>.Create((a, b) => ValueListItem.Compare(a, b, value))).ToList();
                Items.List.Clear();
                Items.List.AddRange(sorted);
                BeginUpdate();
                base.Items.Clear();
                base.Items.AddRange(sorted.ToArray());
                EndUpdate();
                if (selected != null) SelectedItem = selected;
            }
        }
        // Typed text (or text set by code) selects the item that has it, or no item (SelectedIndex -1).
        protected override void OnTextChanged(EventArgs e)
        {
            string text = base.Text;
            bool inStep = SelectedIndex >= 0 ? string.Compare(text, GetItemText(SelectedItem), StringComparison.CurrentCultureIgnoreCase) == 0
                                             : FindStringExact(text) < 0;
            if (!inStep)
            {
                int i = FindStringExact(text);
                SelectedIndex = i;
                if (i < 0) base.Text = text;
                SelectionStart = base.Text.Length;
                return;
            }
            base.OnTextChanged(e);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // A group of option buttons, one per item, stacked top to bottom.
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int checkedIndex = -1;

        public UltraOptionSet()
        {
            Items = new ValueListItemsCollection(Inserted, Cleared, () => ValueListSortStyle.None);
        }
        public event EventHandler ValueChanged;
        public ValueListItemsCollection Items { get; private set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public Appearance ItemAppearance { get; set; }
        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value == checkedIndex) return;
                checkedIndex = value;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        void Inserted(int index, ValueListItem item)
        {
            var rb = new RadioButton { Text = item.DisplayText };
            rb.CheckedChanged += (s, e) => { if (rb.Checked) CheckedIndex = buttons.IndexOf(rb); };
            buttons.Insert(index, rb);
            Controls.Add(rb);
            PerformLayout();
        }
        void Cleared()
        {
            foreach (var rb in buttons) { Controls.Remove(rb); rb.Dispose(); }
            buttons.Clear();
            checkedIndex = -1;
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int h = Math.Max(17, Math.Min(24, ClientSize.Height / Math.Max(1, buttons.Count)));
            for (int i = 0; i < buttons.Count; i++) buttons[i].SetBounds(2, i * h, Math.Max(0, ClientSize.Width - 2), h);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // Whole numbers within MinValue..MaxValue; Value is never null and Text holds its plain digits.
    public class UltraNumericEditor : NumericUpDown, ISupportInitialize
    {
        bool settingText;
        public UltraNumericEditor() { Maximum = int.MaxValue; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public object MinValue { get { return Minimum; } set { Minimum = Convert.ToDecimal(value); } }
        public object MaxValue { get { return Maximum; } set { Maximum = Convert.ToDecimal(value); } }
        /// <summary>
        /// Nullable and NullText are stored and not acted on, so Value is never null in this stub
        /// and an empty entry keeps the last number. In the library, an editor with Nullable set
        /// accepts an empty entry, gives a null Value and shows NullText.
        /// </summary>
        public bool Nullable { get; set; }
        public string NullText { get; set; }
        /// <summary>
        /// The mask is stored and not applied. Text written here is parsed as a decimal, truncated
        /// and clamped, so "12.7" gives 12 and 1e12 gives MaxValue, while text that does not parse
        /// leaves Value unchanged. The library's editor instead limits what can be typed to the
        /// mask.
        /// </summary>
        public string MaskInput { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (settingText) { base.Text = value; return; } // NumericUpDown itself writes the digits through Text
                settingText = true;
                try
                {
                    decimal d;
                    if (decimal.TryParse(value, out d)) Value = Math.Max(Minimum, Math.Min(Maximum, decimal.Truncate(d)));
                    UpdateEditText();
                }
                finally { settingText = false; }
            }
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraCheckEditor : CheckBox
    {
        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    public class UltraPictureBox : PictureBox
    {
        public Color BorderShadowColor { get; set; }
        public Color ImageTransparentColor { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        public UIElementButtonStyle ButtonStyle { get; set; }
    }
}

namespace Infragistics.Win.Misc.CommonControls
{
    public enum AnimationType { Indeterminate4 }

    // An indeterminate progress animation: a lit dot runs round a ring of dots while AutoPlay is on.
    public class AnimationControl : Panel
    {
        readonly Timer timer = new Timer { Interval = 120 };
        int frame;
        public AnimationControl()
        {
            DoubleBuffered = true;
            timer.Tick += (s, e) => { frame++; Invalidate(); };
        }
        public AnimationType AnimationSource { get; set; }
        public bool AutoPlay { get { return timer.Enabled; } set { timer.Enabled = value; } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(ClientSize.Width, ClientSize.Height), dot = Math.Max(3, size / 6);
            float r = (size - dot) / 2f;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < 8; i++)
                using (var b = new SolidBrush(timer.Enabled && i == frame % 8 ? Color.SteelBlue : Color.LightSteelBlue))
                    e.Graphics.FillEllipse(b, ClientSize.Width / 2f + r * (float)Math.Sin(i * Math.PI / 4) - dot / 2f,
                        ClientSize.Height / 2f - r * (float)Math.Cos(i * Math.PI / 4) - dot / 2f, dot, dot);
        }
        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public enum ProgressBarStyle { Continuous, Segmented }

    public class UltraProgressBar : ProgressBar
    {
        ProgressBarStyle style = ProgressBarStyle.Segmented;
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool FlatMode { get; set; }
        public new ProgressBarStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                base.Style = value == ProgressBarStyle.Continuous ? System.Windows.Forms.ProgressBarStyle.Continuous : System.Windows.Forms.ProgressBarStyle.Blocks;
            }
        }
        public void IncrementValue(int step) { Increment(step); }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, VisualStudio }
    public enum ViewStyle { Default, Office2003 }

    public class UltraTabPageControl : Panel { }
    public class UltraTabSharedControlsPage : Panel { }

    public class UltraTab
    {
        internal UltraTabControl Owner;
        string text;
        bool visible = true;
        public UltraTabPageControl TabPage { get; set; }
        public string Text { get { return text; } set { text = value; if (Owner != null) Owner.Invalidate(); } }
        public bool Visible { get { return visible; } set { visible = value; if (Owner != null) Owner.Relayout(); } }
        public int Index { get { return Owner == null ? -1 : Owner.Tabs.IndexOf(this); } }
    }

    // Tab headers along the top; the page of the selected tab fills the rest. Tabs with Visible false are not shown.
    public class UltraTabControl : Control, ISupportInitialize
    {
        const int HeaderHeight = 24;
        readonly List<KeyValuePair<Rectangle, UltraTab>> headers = new List<KeyValuePair<Rectangle, UltraTab>>();
        UltraTab selected;

        public UltraTabControl()
        {
            Tabs = new OwnedCollection<UltraTab>(t => { t.Owner = this; Relayout(); });
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }
        public OwnedCollection<UltraTab> Tabs { get; private set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public UltraTab SelectedTab { get { return selected; } set { selected = value; Relayout(); } }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); Invalidate(true); }

        internal void Relayout() { Arrange(); Invalidate(); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); Arrange(); }
        protected override void OnCreateControl() { base.OnCreateControl(); Arrange(); }
        void Arrange()
        {
            if ((selected == null || !selected.Visible) && Tabs.Count > 0) selected = Tabs.FirstOrDefault(t => t.Visible);
            var area = new Rectangle(1, HeaderHeight, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 1));
            foreach (Control c in Controls)
            {
                if (c == SharedControlsPage) { c.Visible = false; continue; }
                if (c.Bounds != area) c.Bounds = area;
                c.Visible = selected != null && selected.Visible && c == selected.TabPage;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            headers.Clear();
            int x = 2;
            foreach (var t in Tabs.Where(t => t.Visible))
            {
                var r = new Rectangle(x, 2, TextRenderer.MeasureText(t.Text ?? "", Font).Width + 16, HeaderHeight - 2);
                bool sel = t == selected;
                e.Graphics.FillRectangle(sel ? SystemBrushes.Window : SystemBrushes.Control, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, sel ? r.Height : r.Height - 1);
                TextRenderer.DrawText(e.Graphics, t.Text, sel ? new Font(Font, FontStyle.Bold) : Font, r, ForeColor);
                headers.Add(new KeyValuePair<Rectangle, UltraTab>(r, t));
                x = r.Right + 1;
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, HeaderHeight, Width - 1, Height - HeaderHeight - 1);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var hit = headers.FirstOrDefault(h => h.Key.Contains(e.Location)).Value;
            if (hit != null) SelectedTab = hit;
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Relayout(); }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarViewStyle { Default, Office2003 }

    public class ItemSettings
    {
        public ItemSettings() { AppearancesSmall = new AppearanceHolder(); AppearancesLarge = new AppearanceHolder(); }
        public AppearanceHolder AppearancesSmall { get; private set; }
        public AppearanceHolder AppearancesLarge { get; private set; }
        public DefaultableBoolean HotTracking { get; set; }
    }

    public class GroupSettings
    {
        /// <summary>
        /// AllowDrag and AllowEdit are stored and not acted on. Groups here can never be dragged or
        /// have their header text edited in place, whatever these say, while the library's explorer
        /// bar honours them.
        /// </summary>
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public UIElementButtonStyle HeaderButtonStyle { get; set; }
        public DefaultableBoolean HotTracking { get; set; }
    }

    public class UltraExplorerBarItem
    {
        internal UltraExplorerBarGroup Group;
        string text;
        bool visible = true, isChecked;
        public UltraExplorerBarItem() { Settings = new ItemSettings(); }
        public ItemSettings Settings { get; private set; }
        public string Text { get { return text; } set { text = value; Repaint(); } }
        public bool Visible { get { return visible; } set { visible = value; Repaint(); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Repaint(); } }
        public int Index { get { return Group == null ? -1 : Group.Items.IndexOf(this); } }
        void Repaint() { if (Group != null && Group.Bar != null) Group.Bar.Invalidate(); }
    }

    public class UltraExplorerBarGroup
    {
        internal UltraExplorerBar Bar;
        string text;
        public UltraExplorerBarGroup()
        {
            Settings = new GroupSettings();
            Expanded = true;
            Items = new OwnedCollection<UltraExplorerBarItem>(i => { i.Group = this; if (Bar != null) Bar.Invalidate(); });
        }
        public OwnedCollection<UltraExplorerBarItem> Items { get; private set; }
        public GroupSettings Settings { get; private set; }
        public string Text { get { return text; } set { text = value; if (Bar != null) Bar.Invalidate(); } }
        public bool Expanded { get; set; }
        public int Index { get { return Bar == null ? -1 : Bar.Groups.IndexOf(this); } }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; private set; }
    }

    public class CancelableItemEventArgs : CancelEventArgs
    {
        public CancelableItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);
    public delegate void ItemDraggingEventHandler(object sender, CancelableItemEventArgs e);

    // Group headers (click to fold) with their visible items as links below; clicking an item raises
    // ItemClick, dragging one raises ItemDragging and, unless cancelled, moves it where it is dropped.
    public class UltraExplorerBar : Control, ISupportInitialize
    {
        const int HeaderHeight = 26, ItemHeight = 24;
        readonly List<KeyValuePair<Rectangle, object>> hits = new List<KeyValuePair<Rectangle, object>>();
        object down, hot;
        Point downAt;
        bool dragged, dragging;

        public UltraExplorerBar()
        {
            Groups = new OwnedCollection<UltraExplorerBarGroup>(g => { g.Bar = this; Invalidate(); });
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.FromArgb(214, 223, 247);
        }
        public event ItemClickEventHandler ItemClick;
        public event ItemDraggingEventHandler ItemDragging;
        public OwnedCollection<UltraExplorerBarGroup> Groups { get; private set; }
        public ImageList ImageListLarge { get; set; }
        public ImageList ImageListSmall { get; set; }
        public Size ImageSizeLarge { get; set; }
        /// <summary>
        /// Stored only: this stub never shows a context menu of its own for the bar. In the
        /// library, setting it to true gives the bar its built-in context menu.
        /// </summary>
        public bool ShowDefaultContextMenu { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            hits.Clear();
            int y = 6, w = Width - 12;
            using (var bold = new Font(Font, FontStyle.Bold))
                foreach (var g in Groups)
                {
                    var r = new Rectangle(6, y, w, HeaderHeight);
                    using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.White, Color.FromArgb(199, 211, 247), 0f))
                        e.Graphics.FillRectangle(b, r);
                    TextRenderer.DrawText(e.Graphics, (g.Expanded ? "\u25BE " : "\u25B8 ") + g.Text, bold, r, Color.FromArgb(33, 93, 198), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    hits.Add(new KeyValuePair<Rectangle, object>(r, g));
                    y = r.Bottom;
                    if (!g.Expanded) { y += 8; continue; }
                    var body = new Rectangle(6, y, w, 4 + ItemHeight * g.Items.Count(i => i.Visible));
                    e.Graphics.FillRectangle(Brushes.White, body);
                    y += 2;
                    foreach (var item in g.Items.Where(i => i.Visible))
                    {
                        var ir = new Rectangle(10, y, w - 8, ItemHeight);
                        if (item.Checked) e.Graphics.FillRectangle(Brushes.LightSteelBlue, ir);
                        var a = item.Settings.AppearancesSmall.Appearance;
                        Image img = a == null ? null : a.Image as Image;
                        if (a != null && a.Image is int && ImageListSmall != null && (int)a.Image < ImageListSmall.Images.Count)
                            img = ImageListSmall.Images[(int)a.Image];
                        if (img != null) e.Graphics.DrawImage(img, ir.X + 2, ir.Y + (ItemHeight - 16) / 2, 16, 16);
                        TextRenderer.DrawText(e.Graphics, item.Text, Font, new Rectangle(ir.X + 22, ir.Y, ir.Width - 22, ir.Height),
                            Color.FromArgb(33, 93, 198), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                        if (item == hot) // hot tracking underlines the item under the mouse
                            e.Graphics.DrawLine(Pens.RoyalBlue, ir.X + 24, ir.Y + (ItemHeight + Font.Height) / 2,
                                ir.X + 16 + TextRenderer.MeasureText(item.Text ?? "", Font).Width, ir.Y + (ItemHeight + Font.Height) / 2);
                        hits.Add(new KeyValuePair<Rectangle, object>(ir, item));
                        y += ItemHeight;
                    }
                    y = body.Bottom + 8;
                }
        }
        object HitTest(Point p)
        {
            foreach (var h in hits) if (h.Key.Contains(p)) return h.Value;
            return null;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            down = HitTest(e.Location);
            downAt = e.Location;
            dragged = dragging = false;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            object h = HitTest(e.Location) as UltraExplorerBarItem;
            Cursor = h != null ? Cursors.Hand : Cursors.Default;
            if (h != hot) { hot = h; Invalidate(); }
            var item = down as UltraExplorerBarItem;
            if (item == null || e.Button != MouseButtons.Left || dragged) return;
            if (Math.Abs(e.X - downAt.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - downAt.Y) > SystemInformation.DragSize.Height)
            {
                var args = new CancelableItemEventArgs(item);
                if (ItemDragging != null) ItemDragging(this, args);
                dragged = true;
                dragging = !args.Cancel;
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            object up = HitTest(e.Location), was = down;
            down = null;
            var item = was as UltraExplorerBarItem;
            var target = up as UltraExplorerBarItem;
            if (dragging && target != null && target != item && target.Group == item.Group)
            {
                var list = item.Group.Items.List;
                int to = list.IndexOf(target);
                list.Remove(item);
                list.Insert(to, item);
                Invalidate();
            }
            if (dragged || up != was) return;
            var group = up as UltraExplorerBarGroup;
            if (group != null) { group.Expanded = !group.Expanded; Invalidate(); return; }
            if (item == null) return;
            foreach (var other in item.Group.Items) other.Checked = other == item;
            if (ItemClick != null) ItemClick(this, new ItemEventArgs(item));
        }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); if (hot != null) { hot = null; Invalidate(); } }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Invalidate(); }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Left, Right, Top, Bottom }
    public enum ToolbarStyle { Default, Office2003 }
    public enum MenuAnimationStyle { Default, SlideOrFade }

    // What all instances of one tool (same Key) share; a caption change shows on every instance at once.
    public class SharedProps
    {
        internal readonly List<ToolStripItem> Shown = new List<ToolStripItem>();
        string caption;
        public SharedProps() { AppearancesSmall = new AppearanceHolder(); AppearancesLarge = new AppearanceHolder(); }
        public string Caption { get { return caption; } set { caption = value; foreach (var i in Shown) i.Text = value; } }
        public string Category { get; set; }
        public AppearanceHolder AppearancesSmall { get; private set; }
        public AppearanceHolder AppearancesLarge { get; private set; }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key) { Key = key; SharedProps = new SharedProps(); InstanceProps = new InstanceProps(); }
        public string Key { get; private set; }
        public SharedProps SharedProps { get; internal set; }
        public InstanceProps InstanceProps { get; private set; }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new OwnedCollection<ToolBase>(null); }
        public OwnedCollection<ToolBase> Tools { get; private set; }
    }

    public class ComboBoxTool : ToolBase
    {
        public ComboBoxTool(string key) : base(key) { }
        public ValueList ValueList { get; set; }
    }

    public class ToolbarSettings
    {
        /// <summary>
        /// Stored only: this stub offers no customize dialog or menu, so True and Default act like
        /// False. In the library, this setting lets the user customize the toolbar.
        /// </summary>
        public DefaultableBoolean AllowCustomize { get; set; }
    }

    public class UltraToolbar
    {
        internal UltraToolbarsManager Manager;
        internal ToolStrip Strip;
        bool visible = true;
        public UltraToolbar(string key) { Key = key; Settings = new ToolbarSettings(); Tools = new OwnedCollection<ToolBase>(null); }
        public string Key { get; private set; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public ToolbarSettings Settings { get; private set; }
        /// <summary>
        /// Stored only: this stub has no toolbar list, so the value has no effect.
        /// </summary>
        public bool ShowInToolbarList { get; set; }
        public OwnedCollection<ToolBase> Tools { get; private set; }
        /// <summary>
        /// FloatingLocation and FloatingSize are kept and not used. Toolbars here never float;
        /// EndInit docks every one of them in the Top dock area, in DockedRow and DockedColumn
        /// order. The library can show a toolbar floating at this location and size.
        /// </summary>
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool IsMainMenuBar { get; set; }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Strip != null) { Strip.Visible = value; Manager.SizeDockAreas(); } }
        }
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool, Control sourceControl) { Tool = tool; SourceControl = sourceControl; }
        public ToolBase Tool { get; private set; }
        // The control whose context menu (SetContextMenuUltra) held the clicked tool; null for toolbar and menu bar tools.
        public Control SourceControl { get; private set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class UltraToolbarsDockArea : Panel
    {
        DockedPosition position;
        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
                     : value == DockedPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
            }
        }
        public UltraToolbarsManager ToolbarsManager { get; set; }
    }

    // Lays its toolbars out in the dock areas of DockWithinContainer when initialization ends: the main
    // menu bar as a MenuStrip, the others as ToolStrips, popup menu tools as drop-down menus; each tool
    // takes caption and images from the root tool (Tools) of the same Key and raises ToolClick.
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        readonly List<KeyValuePair<Control, string>> contextMenus = new List<KeyValuePair<Control, string>>();
        readonly List<ToolStrip> strips = new List<ToolStrip>();

        public UltraToolbarsManager(IContainer container)
        {
            if (container != null) container.Add(this);
            Toolbars = new OwnedCollection<UltraToolbar>(t => t.Manager = this);
            Tools = new OwnedCollection<ToolBase>(null);
        }
        public event ToolClickEventHandler ToolClick;
        public OwnedCollection<UltraToolbar> Toolbars { get; private set; }
        public OwnedCollection<ToolBase> Tools { get; private set; }
        public Control DockWithinContainer { get; set; }
        public ImageList ImageListLarge { get; set; }
        public ImageList ImageListSmall { get; set; }
        public Size ImageSizeLarge { get; set; }
        public Color ImageTransparentColor { get; set; }
        /// <summary>
        /// These delays, the menu animation and the style are stored only. Menus open at once and
        /// keep the WinForms look.
        /// </summary>
        public int DesignerFlags { get; set; }
        public int FloatingToolbarFadeDelay { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public ToolbarStyle Style { get; set; }

        /// <summary>
        /// Only records the pair. The menu is built in EndInit, so a call made after EndInit
        /// attaches nothing. A key with no PopupMenuTool among Tools is skipped there without
        /// error.
        /// </summary>
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            contextMenus.Add(new KeyValuePair<Control, string>(control, popupMenuKey));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit()
        {
            if (DockWithinContainer == null) return;
            var top = Areas().FirstOrDefault(a => a.DockedPosition == DockedPosition.Top);
            if (top == null)
            {
                top = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top, ToolbarsManager = this };
                DockWithinContainer.Controls.Add(top);
            }
            // Docked children stack from the last added, so the rows go in from the bottom one up.
            foreach (var tb in Toolbars.OrderByDescending(t => t.DockedRow).ThenByDescending(t => t.DockedColumn))
            {
                ToolStrip strip = tb.IsMainMenuBar ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                strip.Dock = DockStyle.Top;
                strip.Text = tb.Text;
                strip.ImageList = ImageListSmall;
                AddTools(strip.Items, tb.Tools, tb.IsMainMenuBar, null);
                strip.Visible = tb.Visible;
                tb.Strip = strip;
                strips.Add(strip);
                top.Controls.Add(strip);
            }
            SizeDockAreas();
            foreach (var cm in contextMenus)
            {
                var popup = Root(cm.Value) as PopupMenuTool;
                if (popup == null) continue;
                // One menu per control, so that a click knows its control however the menu was opened.
                var menu = new ContextMenuStrip();
                var source = cm.Key;
                AddTools(menu.Items, popup.Tools, true, source);
                menu.Opening += (s, e) => source.Focus();
                source.ContextMenu = null; // Mono's TextBox brings its own edit menu, which would win over the strip
                source.ContextMenuStrip = menu;
            }
        }

        IEnumerable<UltraToolbarsDockArea> Areas()
        {
            return DockWithinContainer.Controls.OfType<UltraToolbarsDockArea>().Where(a => a.ToolbarsManager == this);
        }

        internal void SizeDockAreas()
        {
            foreach (var area in Areas())
            {
                int extent = 0;
                foreach (var s in strips)
                    if (s.Parent == area && Toolbars.Any(t => t.Strip == s && t.Visible))
                        extent += area.Dock == DockStyle.Left || area.Dock == DockStyle.Right ? s.PreferredSize.Width : s.PreferredSize.Height;
                if (area.Dock == DockStyle.Left || area.Dock == DockStyle.Right) area.Width = extent; else area.Height = extent;
            }
        }

        ToolBase Root(string key)
        {
            return Tools.FirstOrDefault(t => t.Key == key);
        }

        void AddTools(ToolStripItemCollection items, IEnumerable<ToolBase> tools, bool inMenu, Control source)
        {
            foreach (var tool in tools)
            {
                var root = Root(tool.Key) ?? tool;
                tool.SharedProps = root.SharedProps;
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                ToolStripItem item;
                var popup = root as PopupMenuTool;
                if (popup != null)
                {
                    var dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                    AddTools(dropDown.DropDownItems, popup.Tools, true, source);
                    item = dropDown;
                }
                else
                {
                    item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                    var clicked = tool;
                    item.Click += (s, e) =>
                    {
                        if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(clicked, source));
                    };
                }
                var sp = root.SharedProps;
                item.Text = sp.Caption ?? root.Key;
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                var a = sp.AppearancesSmall.Appearance;
                if (a != null && a.Image is int && ImageListSmall != null && (int)a.Image < ImageListSmall.Images.Count)
                    item.Image = ImageListSmall.Images[(int)a.Image];
                else if (a != null) item.Image = a.Image as Image;
                sp.Shown.Add(item);
                items.Add(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var cm in contextMenus) if (cm.Key.ContextMenuStrip != null) cm.Key.ContextMenuStrip.Dispose();
            base.Dispose(disposing);
        }
    }
}
