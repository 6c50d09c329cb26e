/*
 * Drives FormMain, the speed and interval dialogs and FormLogin directly, and checks that received
 * text, grid edits and dialog actions reach the shared Define state. Each test puts back the
 * registers or statics it changed.
 */
using System.Linq;
using System.Windows.Forms;
using UnitedUI;
using Xunit;

namespace UnitedUI.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Finds the grid row whose first cell holds the given address; First throws if no row
        /// matches.
        /// </summary>
        private static DataGridViewRow GridRow(FormMain frm, string sAddr)
        {
            return frm.dgvReg.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == sAddr);
        }

        private static string GridValue(FormMain frm, string sAddr)
        {
            return (string)GridRow(frm, sAddr).Cells[frm.colValue.Index].Value;
        }

        [Fact]
        public void ReadReplySplitOverTwoReadsLandsInTableAndGrid()
        {
            using (FormMain frm = new FormMain())
            {
                // Leading junk and an unfinished frame change nothing yet. The second read
                // completes @RR0201A50533#, which sets 01 to A5 and 05 to 33 in both the table and
                // the grid.
                frm.ReceiveText("xx@RR0201A5");
                Assert.Equal("00", Define.RegControl.GetData("01").Value);
                frm.ReceiveText("0533#");
                Assert.Equal("A5", Define.RegControl.GetData("01").Value);
                Assert.Equal("33", Define.RegControl.GetData("05").Value);
                Assert.Equal("A5", GridValue(frm, "01"));
            }
            Define.RegControl.Datas["01"].SetVal2("00");
            Define.RegControl.Datas["05"].SetVal2("00");
        }

        [Fact]
        public void GridEditGoesThroughMasks()
        {
            using (FormMain frm = new FormMain())
            {
                // Editing the grid cell reaches the table through its mask, so FF becomes 0F
                // (LoginID is None here), and the grid shows the masked value back.
                GridRow(frm, "4A").Cells[frm.colValue.Index].Value = "FF";
                Assert.Equal("0F", Define.RegControl.GetData("4A").Value);
                Assert.Equal("0F", GridValue(frm, "4A"));
            }
            Define.RegControl.Datas["4A"].SetVal2("00");
        }

        [Fact]
        public void ChangeWindowsShowParsedReplies()
        {
            // Both dialogs are built while Define.FrmMain holds a main form, which the finally
            // block disposes and clears.
            Define.FrmMain = new FormMain();
            try
            {
                using (FormChangeI2cSpeed frm = new FormChangeI2cSpeed())
                {
                    frm.Show();
                    new Packet("@HD0190#");
                    // The reply data is hex: 0190 is 400, and 0064 below is 100.
                    Assert.Equal(400, frm.nudSpeed.Value);
                    frm.Close();
                }
                // Closing the dialog is expected to clear its static reference in Define.
                Assert.Null(Define.FrmChangeI2cSpeed);

                using (FormChangeMonInterval frm = new FormChangeMonInterval())
                {
                    frm.Show();
                    new Packet("@MW0064#");
                    Assert.Equal(100, frm.nudInterval.Value);
                    frm.Close();
                }
                Assert.Null(Define.FrmChangeMonInterval);
            }
            finally
            {
                Define.FrmMain.Dispose();
                Define.FrmMain = null;
            }
        }

        [Fact]
        public void LoginWithAdminSetsLoginId()
        {
            using (FormLogin frm = new FormLogin())
            {
                frm.Show();
                frm.cboLoginId.SelectedItem = Define.ELoginIds.Admin;
                // Choosing Admin and clicking OK sets the static LoginID, which is reset to None
                // afterwards.
                frm.btnOk.PerformClick();
                Assert.Equal(Define.ELoginIds.Admin, Define.LoginID);
            }
            Define.LoginID = Define.ELoginIds.None;
        }
    }
}
