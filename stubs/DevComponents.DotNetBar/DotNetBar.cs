// Stand-in for the DevComponents DotNetBar control library, which no package registry serves.
// Only the members that AnimalDrug's screens use: the buttons, panels and progress bar are the
// plain Windows Forms controls, the style members are kept and used for simple painting.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2000, OfficeXP, Office2003, VS2005, Office2007 }
    public enum eBorderType { None, SingleLine, RaisedInner, Etched }
    public enum eButtonColor { Blue, BlueOrb, BlueWithBackground, OrangeWithBackground, Orange }
    public enum eColorSchemePart
    {
        None, BarDockedBorder, DockSiteBackColor, DockSiteBackColor2, ItemText, PanelBackground,
        PanelBackground2, PanelBorder, PanelText, TabItemBackground
    }

    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }

        public Color Resolve(Color fallback)
        {
            return Color.IsEmpty ? fallback : Color;
        }
    }

    public class ElementStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
        public int MarginLeft { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public string Class { get; set; } = "";
    }

    public class ButtonX : Button
    {
        /// <summary>
        /// ColorTable is only stored, so this ButtonX paints as a plain Button, while DotNetBar's
        /// ButtonX draws with the chosen colour table.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
    }

    /// <summary>A panel that paints its style's back colour, border and its Text.</summary>
    public class PanelEx : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(Style.BackColor1.Resolve(BackColor));
            if (Style.Border != eBorderType.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Style.BorderColor.Resolve(SystemColors.ControlDark), ButtonBorderStyle.Solid);
            var format = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center };
            var area = new Rectangle(Style.MarginLeft, 0, Width - Style.MarginLeft, Height);
            using (var brush = new SolidBrush(Style.ForeColor.Resolve(ForeColor)))
                e.Graphics.DrawString(Text, Font, brush, area, format);
        }
    }

    /// <summary>A panel with a title bar above its content.</summary>
    public class ExpandablePanel : PanelEx
    {
        private readonly Label title = new Label { Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter };

        public ExpandablePanel()
        {
            Controls.Add(title);
        }

        public ElementStyle TitleStyle { get; } = new ElementStyle();
        /// <summary>
        /// ExpandButtonVisible and TitleStyle are only stored and no expand button is drawn, while
        /// DotNetBar's ExpandablePanel shows a title-bar button that collapses the panel.
        /// </summary>
        public bool ExpandButtonVisible { get; set; } = true;
        public string TitleText { get { return title.Text; } set { title.Text = value; } }
        public int TitleHeight { get { return title.Height; } set { title.Height = value; } }
    }

    public class Office2007Form : Form
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ProgressBarX : ProgressBar
    {
        /// <summary>
        /// TextVisible is only stored, while DotNetBar's ProgressBarX draws its text on the bar
        /// when this is true.
        /// </summary>
        public bool TextVisible { get; set; }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An integer up-down box kept between MinValue and MaxValue.</summary>
    public class IntegerInput : NumericUpDown
    {
        public DotNetBar.ElementStyle BackgroundStyle { get; } = new DotNetBar.ElementStyle();
        public bool ShowUpDown { get; set; } = true;

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}
