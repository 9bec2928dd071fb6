using System.Windows.Forms;

namespace ValbeRa
{
    public partial class ClearConfigIni : Control
    {
    }
}
