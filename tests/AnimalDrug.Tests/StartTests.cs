/*
 * Checks the main window and login. The main window opens each screen as an MDI child tagged with
 * the user id. The production and query screens reopen their handheld-scanner port when activated
 * again. The login helper accepts only users present in base_user. Login drives the login dialog
 * through a Dialogs callback and returns the helper's result together with the last dialog text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AnimalDrug.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensEachScreenAsMdiChild()
        {
            Host.Reset();
            Form main = Host.Main("admin");
            using (new Dialogs())
            {
                Assert.IsType<related>(Host.Open<related>(main, "生产关联"));
                Assert.IsType<query>(Host.Open<query>(main, "查询"));
                Assert.IsType<task>(Host.Open<task>(main, "任务管理"));
                Assert.IsType<template>(Host.Open<template>(main, "模板设置"));
            }
            // The Dialogs scope has closed, but the four screens remain children of the main
            // window.
            Assert.Equal(4, main.MdiChildren.Length);
            Assert.All(main.MdiChildren, child => Assert.Equal("admin", child.MdiParent.Tag));
            main.Close();
        }

        [Fact]
        public void ProductionScreenReopensHandheldScannerWhenActiveAgain()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            Host.Task("RW2401", 1, "501");
            using (var scanner = new Pty())
            {
                // The ini points the handheld-scanner key at a real pty, so serialPort7 can be
                // open as soon as the production screen appears.
                Host.Ini("system.ScanGan=" + scanner.Port);
                Form main = Host.Main("admin");
                related production = Host.Open<related>(main, "生产关联");
                var port = Host.Get<System.IO.Ports.SerialPort>(production, "serialPort7");
                Assert.True(port.IsOpen);
                Host.Get<ComboBox>(production, "comboBox1").Text = "RW2401";
                Host.Click(production, "buttonX1");
                Host.Click(production, "buttonX2");
                Host.Open<task>(main, "任务管理");
                // The port is closed by hand while the task screen is in front. Opening the
                // production screen again must reopen it and keep the line running, with
                // G_RunStatus still 1.
                port.Close();
                Host.Open<related>(main, "生产关联");
                Assert.True(port.IsOpen);
                Assert.Equal(1, production.G_RunStatus);
                main.Close();
            }
        }

        [Fact]
        public void QueryScreenReopensHandheldScannerWhenActiveAgain()
        {
            Host.Reset();
            using (var scanner = new Pty())
            {
                Host.Ini("system.ScanGan=" + scanner.Port);
                Form main = Host.Main("admin");
                Host.Open<task>(main, "任务管理");
                // The query screen uses serialPort1 for the handheld scanner and reopens it the
                // same way.
                var port = Host.Get<System.IO.Ports.SerialPort>(Host.Open<query>(main, "查询"), "serialPort1");
                Assert.True(port.IsOpen);
                Host.Open<task>(main, "任务管理");
                port.Close();
                Host.Open<query>(main, "查询");
                Assert.True(port.IsOpen);
                main.Close();
            }
        }

        [Fact]
        public void LoginAcceptsOnlyUserInBaseUser()
        {
            Host.Reset();
            Host.Exec("INSERT INTO base_user (userid,tags) VALUES ('op1','')");
            string message;
            Assert.Equal("op1", Login("op1", out message));
            Assert.Null(message);
            Assert.Null(Login("nobody", out message));
            Assert.Equal("用户不存在！", message);
        }

        static string Login(string userid, out string message)
        {
            // The login helper is created through reflection with nonPublic set to true.
            object login = System.Activator.CreateInstance(Host.App.GetType("AnimalDrug.loginHelp"), true);
            using (var dialogs = new Dialogs())
            {
                dialogs.OnDialog = form =>
                {
                    form.Controls.OfType<TextBox>().Single().Text = userid;
                    form.Controls.OfType<Button>().Single().PerformClick();
                    // If the form is still visible after the click, it is cancelled so
                    // ShowLoginFrm_Event returns instead of waiting. A failed login then yields
                    // null and the last dialog text.
                    if (form.Visible) form.DialogResult = DialogResult.Cancel;
                };
                string result = (string)Host.Call(login, "ShowLoginFrm_Event");
                message = dialogs.Last;
                return result;
            }
        }
    }
}
