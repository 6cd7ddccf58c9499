/*
 * Filters the serial-number box as the user types, and on the find button clears the two read-only
 * result boxes and raises Event_StartFind, leaving the search itself to subscribers. Closing only
 * hides the form, so the same instance is shown again later.
 */
using System;
using System.Windows.Forms;

namespace Configurator_E8_1m
{
    public partial class FindDev : Form
    {
        MyWorkVsElements myWorkVsElements = new MyWorkVsElements();

        public FindDev()
        {
            InitializeComponent();
        }

        private void FindDev_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its controls alive, so it can be reopened.
            e.Cancel = true;
            this.Hide();
        }        
        private void FindButton_Click(object sender, EventArgs e)
        {
            DevNumRsTextBox.Text = "";
            BaudeRateRsTextBox.Text = "";

            Event_StartFind();

        }
        private void SerNumTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox SerNumTextBoxTemp = (TextBox)sender;

            int currSelectionStart = SerNumTextBoxTemp.SelectionStart;
            int currLength = SerNumTextBoxTemp.Text.Length;
            // Only the first five digits stay, and the caret keeps its place less the characters
            // dropped.
            SerNumTextBoxTemp.Text = myWorkVsElements.OnlyDigitsLength(SerNumTextBoxTemp.Text, 5);
            // Example: four characters with the caret at 3, one dropped, puts the caret at 2;
            // Math.Max keeps it from going below 0.
            SerNumTextBoxTemp.Select(Math.Max(0, currSelectionStart - (currLength - SerNumTextBoxTemp.Text.Length)), 0);
        }           

        internal delegate void StartFind();
        internal event StartFind Event_StartFind;

    }
}
