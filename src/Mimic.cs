/*
 * Empty Windows Forms window type that adds nothing to Form.
 */
using System.Windows.Forms;

namespace PluginLibrary
{
    public class Mimic : Form
    {
    }
}
