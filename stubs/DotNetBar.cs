// Stand-in for the DevComponents DotNetBar UI library, a commercial library that no package
// registry serves. Only the types and members that the browser's forms and designers touch are
// here, each built on the nearest Windows Forms type so that it draws and clicks for real; the
// colour-scheme parts, corner types and other styling are plain properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText, ItemText, BarBackground, ItemPressedBackground, ItemPressedBackground2, ItemCheckedBackground, ExplorerBarBackground, ExplorerBarBackground2 }
    public enum eDotNetBarStyle { StyleManagerControlled, OfficeXP }
    public enum eBorderType { None, SingleLine }
    public enum eButtonColor { OrangeWithBackground }
    public enum eCornerType { Square, Rounded }
    public enum eSplitterStyle { Office2007 }
    public enum eImagePosition { Left, Top }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eHotTrackingStyle { Default, None }
    public enum eExplorerBarStockStyle { SystemColors }
    public enum eStyleBorderType { None, Solid }
    public enum eCircularProgressType { Line, Dot }
    public enum eBallonStyle { Balloon, Alert }

    public class ColorPart
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>PanelEx.Style.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorPart BackColor1 { get; } = new ColorPart();
        public ColorPart BackColor2 { get; } = new ColorPart();
        public ColorPart BorderColor { get; } = new ColorPart();
        public ColorPart ForeColor { get; } = new ColorPart();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>The background, back and title styles of labels, grids and explorer bars.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
    }

    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor(int cornerSize) { CornerSize = cornerSize; }
        public int CornerSize { get; set; }
    }

    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public bool FocusCuesEnabled { get; set; }
        /// <summary>
        /// Tooltip is only stored in this stub and never shown, unlike DotNetBar's ButtonX, which
        /// shows it when the pointer rests on the button.
        /// </summary>
        public string Tooltip { get; set; }

        public eImagePosition ImagePosition
        {
            get { return TextImageRelation == TextImageRelation.ImageAboveText ? eImagePosition.Top : eImagePosition.Left; }
            set { TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText; }
        }
    }

    public class LabelX : Label
    {
        /// <summary>
        /// Nothing in this stub reads BackgroundStyle, so the label draws as a plain Windows Forms
        /// label. DotNetBar's LabelX paints this style behind its text.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class RibbonForm : Form
    {
    }

    public class ExpandableSplitter : Splitter
    {
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public Color ExpandFillColor { get; set; }
        public Color ExpandLineColor { get; set; }
        public Color GripDarkColor { get; set; }
        public Color GripLightColor { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public Color HotExpandFillColor { get; set; }
        public Color HotExpandLineColor { get; set; }
        public Color HotGripDarkColor { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }

    /// <summary>An item of an ExplorerBar: a group or one of its buttons.</summary>
    public class BaseItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public Cursor Cursor { get; set; }
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public Color HotForeColor { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public List<BaseItem> SubItems { get; } = new List<BaseItem>();

        public event EventHandler Click;

        public void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public bool HotFontUnderline { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
    }

    public class ExplorerBarGroupItem : BaseItem
    {
        /// <summary>
        /// Expanded is never read here: Rows lists a group's visible items either way, and a click
        /// on a title does nothing. DotNetBar's ExplorerBar hides a collapsed group's items and
        /// toggles a group when its title is clicked.
        /// </summary>
        public bool Expanded { get; set; }
        public eExplorerBarStockStyle StockStyle { get; set; }
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleHotStyle { get; } = new ElementStyle();
    }

    /// <summary>
    /// Draws each group's title with the visible items of the group below it; a click on an item
    /// raises that item's Click.
    /// </summary>
    public class ExplorerBar : Control, ISupportInitialize
    {
        const int TitleHeight = 28, ItemHeight = 24;

        public List<BaseItem> Groups { get; } = new List<BaseItem>();
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public ImageList GroupImages { get; set; }
        public ImageList Images { get; set; }
        public eExplorerBarStockStyle StockStyle { get; set; }

        public ExplorerBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        /// <summary>Each row from the top: a group (item null) or one of its visible items.</summary>
        IEnumerable<KeyValuePair<Rectangle, BaseItem>> Rows()
        {
            int y = 4;
            foreach (ExplorerBarGroupItem group in Groups)
            {
                yield return new KeyValuePair<Rectangle, BaseItem>(new Rectangle(4, y, Width - 8, TitleHeight), group);
                y += TitleHeight;
                foreach (BaseItem item in group.SubItems)
                {
                    if (!item.Visible) continue;
                    yield return new KeyValuePair<Rectangle, BaseItem>(new Rectangle(4, y, Width - 8, ItemHeight), item);
                    y += ItemHeight;
                }
                y += 8;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (KeyValuePair<Rectangle, BaseItem> row in Rows())
            {
                ExplorerBarGroupItem group = row.Value as ExplorerBarGroupItem;
                if (group != null)
                {
                    using (Brush b = new SolidBrush(group.TitleStyle.BackColor2))
                        e.Graphics.FillRectangle(b, row.Key);
                    using (Font bold = new Font(Font, FontStyle.Bold))
                        TextRenderer.DrawText(e.Graphics, group.Text, bold, row.Key, group.TitleStyle.TextColor, TextFormatFlags.VerticalCenter);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, row.Value.Text, Font, row.Key, row.Value.ForeColor, TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (KeyValuePair<Rectangle, BaseItem> row in Rows())
            {
                if (row.Key.Contains(e.Location) && !(row.Value is ExplorerBarGroupItem))
                {
                    row.Value.RaiseClick();
                    return;
                }
            }
        }
    }

    /// <summary>A small window beside a control with a caption and a text.</summary>
    public class Balloon : Form
    {
        public eBallonStyle Style { get; set; }
        public string CaptionText { get; set; }
        public bool AutoClose { get; set; }
        /// <summary>Seconds.</summary>
        public int AutoCloseTimeOut { get; set; }

        public Balloon()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(260, 90);
            BackColor = SystemColors.Info;
        }

        /// <summary>
        /// balloonFocus is ignored in this stub: the plain Show call activates the balloon whatever
        /// is passed. In DotNetBar, this argument decides whether the balloon takes focus.
        /// </summary>
        public void Show(Control referenceControl, bool balloonFocus)
        {
            Location = referenceControl.PointToScreen(new Point(0, referenceControl.Height));
            if (AutoClose && AutoCloseTimeOut > 0)
            {
                Timer timer = new Timer { Interval = AutoCloseTimeOut * 1000 };
                timer.Tick += (s, e) => { timer.Dispose(); Close(); };
                timer.Start();
            }
            Show();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, Width - 1, Height - 1);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, CaptionText, bold, new Point(8, 8), SystemColors.InfoText);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 30, ClientSize.Width - 16, ClientSize.Height - 36), SystemColors.InfoText, TextFormatFlags.WordBreak);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ProgressBarX : ProgressBar
    {
    }

    /// <summary>A ring that fills with Value (0 to 100) and shows ProgressText in its middle.</summary>
    public class CircularProgress : Control
    {
        int mValue;

        /// <summary>
        /// IsRunning only stores a flag in this stub. Nothing animates, and the ring always draws
        /// Value, whereas DotNetBar's CircularProgress animates while it runs.
        /// </summary>
        public bool IsRunning { get; set; }
        public eCircularProgressType ProgressBarType { get; set; }
        public Color ProgressColor { get; set; } = Color.DarkSlateGray;
        public bool ProgressTextVisible { get; set; }
        public string ProgressText { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public event EventHandler ValueChanged;

        public CircularProgress()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Value
        {
            get { return mValue; }
            set
            {
                if (mValue == value) return;
                mValue = value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(Width, Height) - 10;
            Rectangle ring = new Rectangle((Width - size) / 2, (Height - size) / 2, size, size);
            using (Pen back = new Pen(SystemColors.ControlLight, 8))
                e.Graphics.DrawEllipse(back, ring);
            using (Pen fore = new Pen(ProgressColor, 8))
                e.Graphics.DrawArc(fore, ring, -90, 360f * mValue / 100);
            if (ProgressTextVisible)
                TextRenderer.DrawText(e.Graphics, ProgressText, Font, ring, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class BeforeCellPaintEventArgs : EventArgs
    {
        public BeforeCellPaintEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        public int PaddingRight { get; set; }
    }

    /// <summary>A cell that draws its background and then what DrawContent draws over it.</summary>
    public abstract class DataGridViewDrawnCell : DataGridViewButtonCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                graphics.FillRectangle(back, cellBounds);
            DrawContent(graphics, cellBounds, rowIndex, value, cellStyle);
        }

        protected abstract void DrawContent(Graphics graphics, Rectangle cellBounds, int rowIndex, object value, DataGridViewCellStyle cellStyle);

        protected static void DrawCentered(Graphics graphics, Image image, Rectangle cellBounds)
        {
            if (image != null)
                graphics.DrawImage(image, cellBounds.X + (cellBounds.Width - image.Width) / 2, cellBounds.Y + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
        }
    }

    public class DataGridViewButtonXCell : DataGridViewDrawnCell
    {
        protected override void DrawContent(Graphics graphics, Rectangle cellBounds, int rowIndex, object value, DataGridViewCellStyle cellStyle)
        {
            DrawCentered(graphics, ((DataGridViewButtonXColumn)OwningColumn).Image, cellBounds);
        }
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        public DataGridViewButtonXColumn() { CellTemplate = new DataGridViewButtonXCell(); }

        public eButtonColor ColorTable { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>Draws a bar for a value of 0 to 100; any other value leaves the bar empty.</summary>
    public class DataGridViewProgressBarXCell : DataGridViewDrawnCell
    {
        protected override void DrawContent(Graphics graphics, Rectangle cellBounds, int rowIndex, object value, DataGridViewCellStyle cellStyle)
        {
            ((DataGridViewProgressBarXColumn)OwningColumn).OnBeforeCellPaint(new BeforeCellPaintEventArgs(rowIndex, ColumnIndex));
            Rectangle bar = Rectangle.Inflate(cellBounds, -4, -cellBounds.Height / 3);
            int percent = value is int ? Math.Max(0, Math.Min(100, (int)value)) : 0;
            graphics.FillRectangle(Brushes.YellowGreen, bar.X, bar.Y, bar.Width * percent / 100, bar.Height);
            graphics.DrawRectangle(SystemPens.ControlDark, bar);
        }
    }

    public class DataGridViewProgressBarXColumn : DataGridViewButtonColumn
    {
        public DataGridViewProgressBarXColumn() { CellTemplate = new DataGridViewProgressBarXCell(); }

        /// <summary>
        /// TextVisible is never read, so this stub draws no text in the bar. DotNetBar's progress
        /// column shows its text when this is true.
        /// </summary>
        public bool TextVisible { get; set; }

        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        internal void OnBeforeCellPaint(BeforeCellPaintEventArgs e)
        {
            BeforeCellPaint?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Draws CheckBoxImageChecked for true, CheckBoxImageIndeterminate for the column's
    /// CheckValueIndeterminate, and CheckBoxImageUnChecked for any other value; a plain check box
    /// where the column has no such image.
    /// </summary>
    public class DataGridViewCheckBoxXCell : DataGridViewDrawnCell
    {
        protected override void DrawContent(Graphics graphics, Rectangle cellBounds, int rowIndex, object value, DataGridViewCellStyle cellStyle)
        {
            DataGridViewCheckBoxXColumn column = (DataGridViewCheckBoxXColumn)OwningColumn;
            bool isChecked = true.Equals(value);
            bool indeterminate = !isChecked && value != null && value.Equals(column.CheckValueIndeterminate);
            Image image = isChecked ? column.CheckBoxImageChecked : indeterminate ? column.CheckBoxImageIndeterminate : column.CheckBoxImageUnChecked;
            if (image != null)
            {
                DrawCentered(graphics, image, cellBounds);
                return;
            }
            Rectangle box = new Rectangle(cellBounds.X + (cellBounds.Width - 14) / 2, cellBounds.Y + (cellBounds.Height - 14) / 2, 14, 14);
            ControlPaint.DrawCheckBox(graphics, box, isChecked ? ButtonState.Checked : indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
        }
    }

    public class DataGridViewCheckBoxXColumn : DataGridViewButtonColumn
    {
        public DataGridViewCheckBoxXColumn() { CellTemplate = new DataGridViewCheckBoxXCell(); }

        public bool Checked { get; set; }
        public CheckState CheckState { get; set; }
        public object CheckValue { get; set; }
        public object CheckValueIndeterminate { get; set; }
        public Image CheckBoxImageChecked { get; set; }
        public Image CheckBoxImageIndeterminate { get; set; }
        public Image CheckBoxImageUnChecked { get; set; }
        public bool TextVisible { get; set; }
        public bool ThreeState { get; set; }
    }
}
