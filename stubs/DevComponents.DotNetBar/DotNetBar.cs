// Stand-in for DevComponents.DotNetBar, which no registry serves: plain Windows Forms controls
// with only the types and members that the control panel uses. Members with a Windows Forms
// counterpart apply it; the rest (colour schemes, corner styles) are plain properties.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2003, Office2007 }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eBorderType { None, SingleLine }

    public class Office2007Form : Form
    {
    }

    public static class RibbonPredefinedColorSchemes
    {
        // The colour tables belong to DotNetBar's renderer; the stand-in keeps the system colours.
        public static void ChangeOffice2007ColorTable(Rendering.eOffice2007ColorScheme scheme)
        {
        }
    }

    /// <summary>
    /// Each overload passes straight to the system MessageBox, so the boxes have the plain system
    /// look rather than DotNetBar's styled one. The buttons and the returned result stay the same.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }
    }

    public class LabelX : Label
    {
        private StringAlignment textAlignment = StringAlignment.Near;
        private StringAlignment textLineAlignment = StringAlignment.Center;

        public eBorderType BorderType
        {
            get { return BorderStyle == BorderStyle.FixedSingle ? eBorderType.SingleLine : eBorderType.None; }
            set { BorderStyle = value == eBorderType.SingleLine ? BorderStyle.FixedSingle : BorderStyle.None; }
        }
        public int PaddingBottom { get { return Padding.Bottom; } set { Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value); } }
        public int PaddingLeft { get { return Padding.Left; } set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); } }
        public int PaddingRight { get { return Padding.Right; } set { Padding = new Padding(Padding.Left, Padding.Top, value, Padding.Bottom); } }
        public int PaddingTop { get { return Padding.Top; } set { Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); } }
        public bool WordWrap { get { return !AutoSize; } set { AutoSize = !value; } }
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Align(); }
        }
        public StringAlignment TextLineAlignment
        {
            get { return textLineAlignment; }
            set { textLineAlignment = value; Align(); }
        }

        // ContentAlignment holds one bit per cell: three columns (Near, Center, Far) a row, four bits a row.
        private void Align()
        {
            TextAlign = (ContentAlignment)((1 << (int)textAlignment) << (4 * (int)textLineAlignment));
        }
    }

    public class ButtonX : Button
    {
        public eDotNetBarStyle Style { get; set; }
    }

    public class ElementStyle
    {
        private readonly Control owner;

        public ElementStyle(Control owner)
        {
            this.owner = owner;
        }

        public Color BackColor { get { return owner.BackColor; } set { owner.BackColor = value; } }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Blue, Silver, Black }
}

namespace DevComponents.DotNetBar.Controls
{
    // A group box shows its Text as the caption and draws the border.
    public class GroupPanel : GroupBox
    {
        public GroupPanel()
        {
            Style = new ElementStyle(this);
        }

        public ElementStyle Style { get; private set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new BorderSettings();
        }

        public BorderSettings Border { get; private set; }

        public class BorderSettings
        {
            public string Class { get; set; }
        }
    }
}
