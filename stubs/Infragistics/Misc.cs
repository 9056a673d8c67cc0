// Stand-in for Infragistics.Win.Misc (commercial expandable group box, not served): a GroupBox whose
// caption click collapses it to its caption or restores ExpandedSize. Only the members callers use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Default, Office2003, Office2007, XP, Excel2003, Windows7Aero }

    public class UltraExpandableGroupBoxPanel : Panel { }

    public class UltraExpandableGroupBox : GroupBox, ISupportInitialize
    {
        private const int CaptionHeight = 20;
        private bool expanded = true;

        public Size ExpandedSize { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                if (!value && Height > CaptionHeight) ExpandedSize = Size;
                expanded = value;
                foreach (Control c in Controls) c.Visible = value;
                Height = value ? ExpandedSize.Height : CaptionHeight;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < CaptionHeight) Expanded = !Expanded;
        }
    }
}
