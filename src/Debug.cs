using System.Windows.Forms;

namespace Configurator_E8_1m
{
    public partial class Debug : Form
    {
        public Debug()
        {
            InitializeComponent();
        }

        private void Debug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window, so the "Отладка" menu can show it again.
            e.Cancel = true;
            this.Hide();
        }
    }
}
