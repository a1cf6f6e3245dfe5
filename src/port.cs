/*
 * Lets the user pick a serial port from the names the system reports, and a baud rate, both
 * prefilled from settings. OK writes both back into the settings object; Cancel leaves them
 * unchanged.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MideTec
{
    /// <summary>
    /// Chooses the serial port and baud rate that Form1 opens.
    /// </summary>
    public partial class port : Form
    {
        public port()
        {
            InitializeComponent();
        }

        private void port_Load(object sender, EventArgs e)
        {
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            // The combo box is editable, so a saved port that the system does not list still
            // shows.
            cmbPort.Text = Properties.Settings.Default.PORT;
            cmbBaud.Text = Properties.Settings.Default.BAUD;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.PORT = cmbPort.Text;
            Properties.Settings.Default.BAUD = cmbBaud.Text;
        }
    }
}
