/*
 * Lets the user read and set the jig's I2C speed in a modal dialog. On load the form registers
 * itself in Define, puts DisplaySpeed into the shared delDisplaySpeed slot and asks the jig for
 * the current speed, whose reply lands in the box through that slot. Closing clears both entries.
 */
using System;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// I2C Speed 읽기/설정
    /// </summary>
    partial class FormChangeI2cSpeed : Form
    {
        public FormChangeI2cSpeed()
        {
            InitializeComponent();
        }

        private void FormChangeI2cSpeed_Load(object sender, EventArgs e)
        {
            Define.FrmChangeI2cSpeed = this;
            Define.GV.delDisplaySpeed = DisplaySpeed;
            // The current speed is requested as soon as the dialog opens.
            btnRead_Click(sender, e);
        }

        private void FormChangeI2cSpeed_FormClosed(object sender, FormClosedEventArgs e)
        {
            Define.FrmChangeI2cSpeed = null;
            // Cleared so the slot no longer points at this closed form.
            Define.GV.delDisplaySpeed = null;
        }

        /// <summary>
        /// Called through Packet's Invoke when the jig's reply arrives.
        /// </summary>
        private void DisplaySpeed(ushort value)
        {
            nudSpeed.Value = value;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Define.FrmMain.SendPacket(Packet.Kinds.HwReadJigI2cSpeed, null);
        }

        // 응답과 같은 4자리 16진수로 보낸다.
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The box holds 0 to 65535, which fits a ushort. For example, 1000 is sent as "03E8".
            Define.FrmMain.SendPacket(Packet.Kinds.HwSetJigI2cSpeed, ((ushort)nudSpeed.Value).ToString("X4"));
        }
    }
}
