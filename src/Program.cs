/*
 * Starts the Windows Forms application in three steps: a registration check against the MACENCODE
 * registry value, a login dialog that accepts only a user id found in base_user, then an MDI main
 * window that runs until it is closed. Leaving either of the first two steps ends the program
 * without opening the main window. The main window keeps the user id in its Tag and opens at most
 * one child form of each type from its menu. When the user switches back to a related or query
 * child, it calls ScanGan_Open or query_Load on that child again.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace AnimalDrug
{
    static class Program
    {
        /// <summary>
        /// 程序入口：注册检查、登录、主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            regeditHelp regedit = new regeditHelp("SOFTWARE", "AnimalDrug");
            object regCode = regedit.getKeyValue("MACENCODE");
            // The registration dialog opens only when the stored value is missing or differs from
            // getMacCode_Event. The program stops only when that dialog returns false.
            if ((regCode == null || regCode.ToString() != regedit.getMacCode_Event()) && !regedit.ShowMacFrm_Event())
                return;
            string userid = new loginHelp().ShowLoginFrm_Event();
            if (userid == null) return;
            Application.Run(new mainForm(userid));
        }
    }

    /// <summary>
    /// 登录窗口：只接受base_user中存在的用户
    /// </summary>
    class loginHelp
    {
        Form LoginFrm = new Form();
        TextBox UserTXT = new TextBox();
        Button LoginBtn = new Button();

        public string ShowLoginFrm_Event()
        {
            // Starting at No makes closing the dialog by its title bar return null; only
            // LoginButton_Click sets OK.
            LoginFrm.DialogResult = DialogResult.No;
            LoginFrm.Size = new Size(300, 130);
            LoginFrm.Text = "用户登录";
            LoginFrm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            LoginFrm.BackColor = Color.AliceBlue;

            Label UserLabel = new Label();
            UserLabel.Location = new Point(20, 33);
            UserLabel.AutoSize = true;
            UserLabel.Text = "用户名";

            UserTXT.Location = new Point(70, 30);
            UserTXT.Size = new Size(120, 21);

            LoginBtn.Location = new Point(205, 28);
            LoginBtn.Size = new Size(65, 25);
            LoginBtn.Text = "登录";
            LoginBtn.UseVisualStyleBackColor = true;

            LoginFrm.Controls.Add(UserLabel);
            LoginFrm.Controls.Add(UserTXT);
            LoginFrm.Controls.Add(LoginBtn);
            LoginFrm.AcceptButton = LoginBtn;
            LoginBtn.Click += new EventHandler(LoginButton_Click);

            LoginFrm.StartPosition = FormStartPosition.CenterScreen;
            LoginFrm.ShowDialog();
            return LoginFrm.DialogResult == DialogResult.OK ? UserTXT.Text.Trim() : null;
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            // Uses the same trimmed text that ShowLoginFrm_Event returns, so the id checked here
            // is the one passed to mainForm.
            SqlCommand command = new SqlCommand("SELECT COUNT(userid) FROM base_user WHERE userid=@userid", SqlHelper.ConnectionOpen);
            command.Parameters.AddWithValue("@userid", UserTXT.Text.Trim());
            int found = Convert.ToInt32(command.ExecuteScalar());
            command.Dispose();
            // An unknown id keeps the dialog open for another attempt.
            if (found < 1)
            {
                MessageBox.Show("用户不存在！");
                return;
            }
            LoginFrm.DialogResult = DialogResult.OK;
            LoginFrm.Close();
        }
    }

    /// <summary>
    /// 主窗体：菜单打开各子窗体，Tag为登录用户
    /// </summary>
    class mainForm : Form
    {
        private Form lastChild;

        public mainForm(string userid)
        {
            Tag = userid;
            Text = "兽药追溯码关联系统";
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("生产关联", null, delegate { ShowChild<related>(); });
            menu.Items.Add("查询", null, delegate { ShowChild<query>(); });
            menu.Items.Add("任务管理", null, delegate { ShowChild<task>(); });
            menu.Items.Add("模板设置", null, delegate { ShowChild<template>(); });
            MainMenuStrip = menu;
            Controls.Add(menu);
            MdiChildActivate += new EventHandler(mainForm_MdiChildActivate);
            FormClosing += new FormClosingEventHandler(mainForm_FormClosing);
        }

        /// <summary>
        /// 打开子窗体，已打开则激活
        /// </summary>
        private void ShowChild<T>() where T : Form, new()
        {
            // An open child of type T is activated instead of creating a second one.
            foreach (Form child in MdiChildren)
            {
                if (child is T)
                {
                    child.Activate();
                    return;
                }
            }
            T form = new T();
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }

        //生产、查询界面再次激活时重新打开掌贝
        private void mainForm_MdiChildActivate(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null) return;
            // Nothing runs on a child's first activation (lastChild is null) or when the same
            // child is activated again. A null ActiveMdiChild, which happens after the last child
            // closes, returns early and leaves lastChild unchanged.
            if (lastChild != null && lastChild != ActiveMdiChild)
            {
                if (ActiveMdiChild is related) ((related)ActiveMdiChild).ScanGan_Open();
                if (ActiveMdiChild is query) ((query)ActiveMdiChild).query_Load(null, EventArgs.Empty);
            }
            lastChild = ActiveMdiChild;
        }

        //运行中关闭则先停止生产线
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                related production = child as related;
                // Each related child with G_RunStatus 1 gets buttonX2_Click with null arguments
                // before the window closes; closing is never cancelled here.
                if (production != null && production.G_RunStatus == 1)
                    production.buttonX2_Click(null, null);
            }
        }
    }
}
