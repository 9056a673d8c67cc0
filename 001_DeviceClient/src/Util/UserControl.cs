/*
 * Pairs any object with display text, and ToString returns that text.
 */
using System.Windows.Forms;

namespace DeviceClient.Util
{
    class UserControl
    {
        public object Tag;
        public string Text;

        public override string ToString()
        {
            return Text;
        }
    }
}
