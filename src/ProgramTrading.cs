using System.Windows.Forms;

namespace CalvaDex
{
    // The module's face, which IModule hands to the host through Module_Face.
    public class ProgramTrading : Form
    {
        public IModule MyParent;
    }
}
