/*
 * A form type that adds nothing to Form itself.
 */
using System.Windows.Forms;

namespace TallaRo
{
    public class fpForm : Form
    {
    }
}
