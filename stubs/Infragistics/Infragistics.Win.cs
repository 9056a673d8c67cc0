// Stand-in for Infragistics.Win (commercial NetAdvantage WinForms controls, not served by any registry):
// only the types and members the DeviceClient designer code and forms call, over standard WinForms controls.
// Appearance is a plain property bag; the styling enums are accepted and ignored.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, InsetSoft }
    public enum GradientStyle { Default, None, Vertical, Horizontal }
    public enum BackHatchStyle { Default, None }

    public class FontData
    {
        public string BoldAsString { get; set; }
    }

    public class Appearance
    {
        private Image image;
        internal event EventHandler Changed;

        public short AlphaLevel { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public FontData FontData { get; } = new FontData();
        public Image Image
        {
            get { return image; }
            set { image = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class AppearancesSmall
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ActiveAppearance { get; set; } = new Appearance();
    }
}
