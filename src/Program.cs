/*
 * Shows the login form modally, keeping it in Define.FrmLogin; only an OK result creates the main
 * form, stores it in Define.FrmMain and runs the message loop on it.
 */
using System;
using System.Windows.Forms;

namespace UnitedUI
{
    static class Program
    {
        /// <summary>
        /// 로그인 후 메인 화면 실행
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Define.FrmLogin = new FormLogin();
            if (Define.FrmLogin.ShowDialog() == DialogResult.OK)
            {
                Define.FrmMain = new FormMain();
                Application.Run(Define.FrmMain);
            }
        }
    }
}
