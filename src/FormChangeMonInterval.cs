/*
 * Lets the user read and set the monitoring interval in a modal dialog. Load registers the form in
 * Define, puts DisplayMonInterval into the shared delDisplayMonInterval slot and sends a read
 * request, so the jig's reply fills the box. FormClosed clears both entries again.
 */
using System;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// Monitoring Interval 읽기/설정
    /// </summary>
    partial class FormChangeMonInterval : Form
    {
        public FormChangeMonInterval()
        {
            InitializeComponent();
        }

        private void FormChangeMonInterval_Load(object sender, EventArgs e)
        {
            Define.FrmChangeMonInterval = this;
            Define.GV.delDisplayMonInterval = DisplayMonInterval;
            // Reads the jig's present interval right away.
            btnRead_Click(sender, e);
        }

        private void FormChangeMonInterval_FormClosed(object sender, FormClosedEventArgs e)
        {
            Define.FrmChangeMonInterval = null;
            Define.GV.delDisplayMonInterval = null;
        }

        /// <summary>
        /// Called through Packet's Invoke when the jig's reply arrives.
        /// </summary>
        private void DisplayMonInterval(ushort value)
        {
            // The ushort range matches the box's 0 to 65535 range, so the value always fits.
            nudInterval.Value = value;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Define.FrmMain.SendPacket(Packet.Kinds.MonReadMonInterval, null);
        }

        // 응답과 같은 4자리 16진수로 보낸다.
        private void btnSet_Click(object sender, EventArgs e)
        {
            // For example, an interval of 500 is sent as "01F4".
            Define.FrmMain.SendPacket(Packet.Kinds.MonSetMonInterval, ((ushort)nudInterval.Value).ToString("X4"));
        }
    }
}
