/*
 * Fixed login dialog listing four login IDs with the first preselected. OK stores the chosen ID in
 * Define.LoginID, and the button's DialogResult closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// 로그인 화면
    /// </summary>
    partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();

            cboLoginId.Items.AddRange(new object[] { Define.ELoginIds.Engineer, Define.ELoginIds.Test, Define.ELoginIds.Work, Define.ELoginIds.Admin });
            cboLoginId.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Define.LoginID = (Define.ELoginIds)cboLoginId.SelectedItem;
        }
    }
}
