using System.Windows.Forms;

namespace LanmeVo
{
    /// <summary>
    /// Device settings window; it has no content yet.
    /// </summary>
    public class Einstellungen : Form
    {
    }
}
