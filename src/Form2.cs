/*
 * Form2 only builds its designer layout, a 400 by 300 window centred on its parent.
 */
using System.Windows.Forms;

namespace Pritevio
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
