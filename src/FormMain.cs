/*
 * Runs the main window. It opens a serial port to the jig, polls it on a timer, splits incoming
 * text into '@'…'#' frames, parses them into Packet objects and logs each one. When register data
 * arrives it redraws the grid from Define.RegControl. Every outgoing command goes through
 * SendPacket, which the I2C speed and interval dialogs also reach through Define.FrmMain. Grid
 * edits write back into RegControl, and m_bShowing stops the change events that the code's own
 * cell writes raise. Register sets can also be saved to and loaded from text files.
 */
using ADLib;
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// 메인 화면: 레지스터 맵, 지그 명령, 로그
    /// </summary>
    partial class FormMain : Form
    {
        /// <summary>
        /// Null until the first Open. After Close the object stays but IsOpen is false, which
        /// SendPacket and btnOpen_Click both check.
        /// </summary>
        private SerialPort m_port = null;
        /// <summary>
        /// After ReceiveText returns, this is either empty or starts with '@'.
        /// </summary>
        private string m_sRecvBuf = "";     // 아직 '#'이 오지 않은 수신 문자열
        /// <summary>
        /// Both ShowRegisters and the value rewrite in dgvReg_CellValueChanged set this flag, so
        /// their own cell writes don't loop back into SetVal.
        /// </summary>
        private bool m_bShowing = false;    // 그리드를 채우는 중에는 편집으로 보지 않음

        public FormMain()
        {
            InitializeComponent();

            Text = "UnitedUI " + Define.T_Version;
            cboPort.Items.AddRange(SerialPort.GetPortNames());
            // Counting down adds Bit7 first, so after Addr and Value the bit columns run from high
            // to low. This is the order in which ShowRegisters fills them from BitName.
            for (int ii = 7; ii >= 0; ii--)
            {
                dgvReg.Columns.Add("colBit" + ii, "Bit" + ii);
                dgvReg.Columns["colBit" + ii].ReadOnly = true;
            }
            // PK_NONE is left out. SelectedIndex 0 below needs at least one other kind.
            foreach (Packet.Kinds kind in Enum.GetValues(typeof(Packet.Kinds)))
            {
                if (kind != Packet.Kinds.PK_NONE)
                {
                    cboKind.Items.Add(kind);
                }
            }
            cboKind.SelectedIndex = 0;

            ShowRegisters();
        }

        /// <summary>
        /// Writes the command built by Packet to the jig.
        /// </summary>
        public void SendPacket(Packet.Kinds kind, object data)
        {
            // Without an open port, nothing is built or written; the attempt is only logged.
            if (m_port == null || !m_port.IsOpen)
            {
                LogError("No open port to send " + kind);
                return;
            }

            string sSend = Packet.GetSendPacketString(kind, data);
            m_port.Write(sSend);
            AddLog("TX " + sSend);
        }

        /// <summary>
        /// Takes text read from the port: each frame from '@' up to and including the next '#'
        /// is queued, text before an '@' is dropped and an unfinished frame waits for the next
        /// read. Then every queued frame is parsed and handled.
        /// </summary>
        internal void ReceiveText(string sText)
        {
            int iStart;
            int iEnd;

            m_sRecvBuf += sText;
            // Searching for '#' from iStart ignores any '#' that comes before the '@'. For
            // example, the buffer "xx@A1#yy@B" queues "@A1#" and leaves "yy@B". The loop then
            // stops because no '#' follows, and the trim below keeps "@B".
            while ((iStart = m_sRecvBuf.IndexOf('@')) >= 0 && (iEnd = m_sRecvBuf.IndexOf('#', iStart)) >= 0)
            {
                Define.ReceiveDataQue.Enqueue(m_sRecvBuf.Substring(iStart, iEnd - iStart + 1));
                m_sRecvBuf = m_sRecvBuf.Substring(iEnd + 1);
            }
            // Text before the pending '@' is dropped; with no '@' at all, the buffer empties.
            iStart = m_sRecvBuf.IndexOf('@');
            m_sRecvBuf = (iStart < 0) ? "" : m_sRecvBuf.Substring(iStart);

            while (Define.ReceiveDataQue.Count > 0)
            {
                string sFrame = Define.ReceiveDataQue.Dequeue();
                // A good packet skips the error line through continue. A frame that throws, or
                // isn't a packet, is logged as an error, and the exception also goes to the system
                // log.
                try
                {
                    Packet pk = new Packet(sFrame);
                    if (pk.IsPacket)
                    {
                        Define.RpkQue.Enqueue(pk);
                        continue;
                    }
                }
                catch (Exception e)
                {
                    SystemLog.ExceptionLog(e);
                }
                LogError("RX not a packet: " + sFrame);
            }

            // Both queues are drained within this call, so packets are handled in the order they
            // were received.
            while (Define.RpkQue.Count > 0)
            {
                HandlePacket(Define.RpkQue.Dequeue());
            }
        }

        private void HandlePacket(Packet pk)
        {
            string sInfo;

            // Only the log summary depends on the kind; any kind not listed shows its raw Data.
            switch (pk.Kind)
            {
                case Packet.Kinds.RegReadBaseInfo:
                case Packet.Kinds.JigReadEeprom:
                case Packet.Kinds.RegRead:
                    sInfo = $"RCount={pk.RCount} Succ={pk.Succ}";
                    break;
                case Packet.Kinds.RegMonTouch:
                    sInfo = "Touch=" + pk.Touch;
                    break;
                case Packet.Kinds.RegMonPercentOneCh:
                case Packet.Kinds.RegMonPercent:
                    sInfo = $"Channel={pk.Channel} Percent={pk.Percent}";
                    break;
                case Packet.Kinds.RegReadChipId:
                case Packet.Kinds.RegWriteChipId:
                    sInfo = "ChipID=" + pk.ChipID;
                    break;
                case Packet.Kinds.RegSingleRead:
                case Packet.Kinds.JigWriteEeprom:
                case Packet.Kinds.RegWrite:
                case Packet.Kinds.IcWriteEeprom:
                case Packet.Kinds.IcVerifyEeprom:
                case Packet.Kinds.IcClearEeprom:
                    sInfo = "Succ=" + pk.Succ;
                    break;
                case Packet.Kinds.HwReadJigFwVer:
                    sInfo = $"FWVersion={pk.FWVersion} FWMakeDate={pk.FWMakeDate} FWTargetIC={pk.FWTargetIC}";
                    break;
                case Packet.Kinds.HwReadJigLibVer:
                    sInfo = "JigLibVer=" + pk.JigLibVer;
                    break;
                case Packet.Kinds.HwReadRelayStatus:
                    sInfo = $"12V={Define.GV.Relay.H12V} 5V={Define.GV.Relay.H5V} I2C={Define.GV.Relay.HI2C} Reset={Define.GV.Relay.HReset}";
                    break;
                default:
                    sInfo = "Data=" + pk.Data;
                    break;
            }
            AddLog($"RX {pk.Kind} {sInfo}");

            // Only a RegRead reply carrying registers loads values into RegControl before
            // redrawing. A RegSingleRead reply just redraws.
            if (pk.Kind == Packet.Kinds.RegRead && pk.RCount > 0)
            {
                Define.RegControl.SetVals(pk.RCount, pk.RegData);
                ShowRegisters();
            }
            else if (pk.Kind == Packet.Kinds.RegSingleRead)
            {
                ShowRegisters();
            }
        }

        /// <summary>
        /// Fills the grid with the first RegCnt registers of the table.
        /// </summary>
        private void ShowRegisters()
        {
            m_bShowing = true;
            dgvReg.Rows.Clear();
            // Take(RegCnt) keeps the first RegCnt entries in Datas' enumeration order. Each row is
            // Addr, Value, then the BitName entries filling Bit7 to Bit0.
            foreach (CRegister reg in Define.RegControl.Datas.Values.Take(Define.RegControl.RegCnt))
            {
                dgvReg.Rows.Add(new object[] { reg.Addr, reg.Value }.Concat(reg.BitName).ToArray());
            }
            m_bShowing = false;
        }

        private void AddLog(string sMsg)
        {
            lstLog.Items.Add(sMsg);
            // Scrolls so the newest line stays visible.
            lstLog.TopIndex = lstLog.Items.Count - 1;
        }

        private void LogError(string sMsg)
        {
            AddLog(sMsg);
            SystemLog.ERROUT("[FormMain] " + sMsg);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (m_port != null && m_port.IsOpen)
            {
                // The timer stops first so that no tick reads the port while it closes.
                tmrRecv.Stop();
                m_port.Close();
                btnOpen.Text = "Open";
                AddLog("Closed " + Define.ComPort);
                return;
            }

            Define.ComPort = cboPort.Text;
            try
            {
                // Uses 115200 baud, no parity, 8 data bits and one stop bit. If Open throws,
                // m_port keeps the unopened port, the timer stays off and the button still reads
                // Open.
                m_port = new SerialPort(Define.ComPort, 115200, Parity.None, 8, StopBits.One);
                m_port.Open();
                tmrRecv.Start();
                btnOpen.Text = "Close";
                AddLog("Opened " + Define.ComPort);
            }
            catch (Exception ex)
            {
                LogError($"Can't open {Define.ComPort}: {ex.Message}");
                SystemLog.ExceptionLog(ex);
            }
        }

        // Mono raises no DataReceived, so the port is read here.
        private void tmrRecv_Tick(object sender, EventArgs e)
        {
            // Only runs while the port is open, since the timer is started after Open and stopped
            // before Close.
            if (m_port.BytesToRead > 0)
            {
                ReceiveText(m_port.ReadExisting());
            }
        }

        private void dgvReg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips cells the code itself fills, and any column other than Value.
            if (m_bShowing || e.ColumnIndex != colValue.Index)
            {
                return;
            }

            DataGridViewRow row = dgvReg.Rows[e.RowIndex];
            string sAddr = (string)row.Cells[colAddr.Index].Value;
            Define.RegControl.SetVal(sAddr, Convert.ToString(row.Cells[colValue.Index].Value));

            // 마스크가 막은 비트나 잘못된 입력은 레지스터 값으로 되돌려 보여준다.
            m_bShowing = true;
            // Writing the cell raises CellValueChanged again, and m_bShowing makes that nested
            // call return at once.
            row.Cells[colValue.Index].Value = Define.RegControl.GetData(sAddr).Value;
            m_bShowing = false;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            SendPacket(Packet.Kinds.RegRead, Define.RegControl.GetReadStr());
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // The Preserve box's state is passed to GetWriteStr.
            SendPacket(Packet.Kinds.RegWrite, Define.RegControl.GetWriteStr(chkPreserve.Checked));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllText(dlg.FileName, Define.RegControl.GetFileSaveStr());
                }
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    string sText = File.ReadAllText(dlg.FileName);
                    // The register count is the text length divided by four, rounded down: a
                    // 40-character file gives 10, and so does a 42-character one.
                    Define.RegControl.SetVals(sText.Length / 4, sText);
                    ShowRegisters();
                }
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Monitoring kinds send the Enable box as a bool; every other kind sends the text box
            // exactly as typed.
            Packet.Kinds kind = (Packet.Kinds)cboKind.SelectedItem;

            switch (kind)
            {
                case Packet.Kinds.RegMonPercentOneCh:
                case Packet.Kinds.RegMonPercent:
                case Packet.Kinds.RegMonTouch:
                    SendPacket(kind, chkEnable.Checked);
                    break;
                default:
                    SendPacket(kind, txtData.Text);
                    break;
            }
        }

        private void btnI2cSpeed_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. The dialog's own Load and FormClosed
            // handlers register it in Define and clear it again, and using disposes it afterwards.
            using (FormChangeI2cSpeed frm = new FormChangeI2cSpeed())
            {
                frm.ShowDialog(this);
            }
        }

        private void btnMonInterval_Click(object sender, EventArgs e)
        {
            using (FormChangeMonInterval frm = new FormChangeMonInterval())
            {
                frm.ShowDialog(this);
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null check covers a window closed before any port was opened.
            m_port?.Close();
        }
    }
}
