// Stand-in for Microsoft.WindowsCE.Forms (.NET Compact Framework): the device's hardware buttons.
// Only what TalreBex calls. A desktop has no application keys: the key codes are the device's own,
// and a control associated with a button receives KeyDown with that code.
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public enum HardwareKeys
    {
        None = 0,
        ApplicationKey1 = 193,
        ApplicationKey2 = 194,
        ApplicationKey3 = 195,
        ApplicationKey4 = 196,
        ApplicationKey5 = 197,
        ApplicationKey6 = 198
    }

    public class HardwareButton
    {
        public HardwareKeys HardwareKey { get; set; }

        public Control AssociatedControl { get; set; }
    }
}
