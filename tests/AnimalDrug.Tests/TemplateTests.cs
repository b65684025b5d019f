/*
 * Drives the template settings screen through its named controls and checks the results in the
 * controls, the database and the printer output. Each test first calls Host.Reset and seeds
 * products, codes or templates, then opens the screen through OpenTemplate. The Save helper and
 * the tests capture message boxes by wrapping steps in a Dialogs scope and reading its Last text.
 * The printing tests point the configured printer at a Pty and read back the ZPL that the screen
 * writes there.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Editors;
using Xunit;

namespace AnimalDrug.Tests
{
    public class TemplateTests
    {
        static template OpenTemplate()
        {
            // The screen is opened from the main form of this user, so the user row has to exist
            // before Host.Main is called.
            Host.Exec("INSERT INTO base_user (userid,tags) VALUES ('op','')");
            template screen = Host.Open<template>(Host.Main("op"), "模板设置");
            // This is the same button SearchProductsByName clicks after typing a name. With the
            // name box left empty it fills the product grid, which the tests' SelectRow calls then
            // rely on.
            Host.Click(screen, "buttonX3");
            return screen;
        }

        /// <summary>Picks a level (which loads its template, or says there is none) and saves the editor's fields.</summary>
        static string Save(template screen, int levelIndex, string msg1, int codeSize, int printNum)
        {
            // Picking a level can itself raise a message, so the level is set inside the dialog
            // scope, before the fields. Otherwise loading that level's template would overwrite
            // the values typed next.
            using (var dialogs = new Dialogs())
            {
                // The fixed values set here (visible line, top "30,40", font 36, code position
                // "0,20") are the ones SaveGeneralTemplateThenLoadItBack expects to reload.
                Host.Get<ComboBox>(screen, "Ctl_CodeLevel").SelectedIndex = levelIndex;
                Host.Get<TextBox>(screen, "Ctl_Msg1Txt").Text = msg1;
                Host.Get<CheckBox>(screen, "Ctl_Msg1Vis").Checked = true;
                Host.Get<TextBox>(screen, "Ctl_PTtop").Text = "30,40";
                Host.Get<IntegerInput>(screen, "Ctl_Msg1Font").Value = 36;
                Host.Get<TextBox>(screen, "Ctl_PTcode").Text = "0,20";
                Host.Get<IntegerInput>(screen, "Ctl_CodeSize").Value = codeSize;
                Host.Get<IntegerInput>(screen, "Ctl_PrintNum").Value = printNum;
                Host.Click(screen, "buttonX2");
                return dialogs.Last;
            }
        }

        [Fact]
        public void SearchProductsByName()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            Host.Product(2, "502", "1:5");
            template screen = OpenTemplate();
            Host.Get<TextBox>(screen, "textBox6").Text = "药品1";
            Host.Click(screen, "buttonX3");
            // Single() fails if the name filter returns zero rows or more than one, so this also
            // checks that product 502 is excluded.
            Assert.Equal("501", Host.Get<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().Single().Cells["drugid"].Value);
        }

        [Fact]
        public void PreviewFollowsEditedFields()
        {
            Host.Reset();
            template screen = OpenTemplate();
            Host.Get<TextBox>(screen, "Ctl_PTcode").Text = "50,60";
            Host.Get<IntegerInput>(screen, "Ctl_CodeSize").Value = 3;
            var code = Host.Get<PictureBox>(screen, "pictureBox1");
            // The code size scales the box at 40 pixels per step: size 3 gives 120 by 120, and
            // size 2 gives 80 by 80 below.
            Assert.Equal(new Rectangle(50, 60, 120, 120), code.Bounds);
            // "70," has no second number, so the position is expected to stay at 50,60 while the
            // size change still applies.
            Host.Get<TextBox>(screen, "Ctl_PTcode").Text = "70,";
            Host.Get<IntegerInput>(screen, "Ctl_CodeSize").Value = 2;
            Assert.Equal(new Rectangle(50, 60, 80, 80), code.Bounds);

            Host.Get<TextBox>(screen, "Ctl_PTtop").Text = "30,40";
            Host.Get<TextBox>(screen, "Ctl_Msg1Txt").Text = " 第一行 ";
            Host.Get<CheckBox>(screen, "Ctl_Msg1Vis").Checked = true;
            var label = Host.Get<Label>(screen, "Ctl_Msg1Lab");
            // The surrounding spaces are trimmed in the label.
            Assert.Equal("第一行", label.Text);
            Assert.Equal(new Point(30, 40), label.Location);
            Host.Get<TextBox>(screen, "Ctl_PTtop").Text = "0,5";
            Host.Get<CheckBox>(screen, "Ctl_Msg1Vis").Checked = false;
            // After the position changes to "0,5" and the line is hidden, the label is expected to
            // keep 30,40 and only disappear.
            Assert.Equal(new Point(30, 40), label.Location);
            Assert.False(label.Visible);
        }

        [Fact]
        public void SaveGeneralTemplateThenLoadItBack()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2:10");
            Host.Product(2, "502", "1:20");
            template screen = OpenTemplate();
            Host.SelectRow(screen, 0, false);
            Assert.Equal("模版保存成功", Save(screen, 1, "监管码", 4, 2));
            // Level index 1 is stored as codeLevel 2. The row is saved under productid 99999, the
            // product id the tests use for the template that is not tied to a product.
            Assert.Equal(2, Host.Scalar("SELECT printNum FROM base_print WHERE productid=99999 AND codeLevel=2"));

            // These edits are not saved. Reloading level index 1 below must overwrite them with
            // the stored values.
            Host.Get<TextBox>(screen, "Ctl_Msg1Txt").Text = "changed";
            Host.Get<IntegerInput>(screen, "Ctl_CodeSize").Value = 1;
            Host.Get<IntegerInput>(screen, "Ctl_PrintNum").Value = 9;
            using (var dialogs = new Dialogs())
            {
                Host.Get<ComboBox>(screen, "Ctl_CodeLevel").SelectedIndex = 2;
                // No template is stored at this level, so choosing it shows a message instead of
                // loading fields.
                Assert.Equal("无 (通用模板) 的 三级码 模板", dialogs.Last);
            }
            Host.Get<ComboBox>(screen, "Ctl_CodeLevel").SelectedIndex = 1;
            Assert.Equal("监管码", Host.Get<TextBox>(screen, "Ctl_Msg1Txt").Text);
            Assert.True(Host.Get<CheckBox>(screen, "Ctl_Msg1Vis").Checked);
            Assert.Equal("30,40", Host.Get<TextBox>(screen, "Ctl_PTtop").Text);
            Assert.Equal(36, Host.Get<IntegerInput>(screen, "Ctl_Msg1Font").Value);
            Assert.Equal("0,20", Host.Get<TextBox>(screen, "Ctl_PTcode").Text);
            Assert.Equal(4, Host.Get<IntegerInput>(screen, "Ctl_CodeSize").Value);
            Assert.Equal(2, Host.Get<IntegerInput>(screen, "Ctl_PrintNum").Value);

            // The discarded Dialogs scope swallows the "no template" message, so the test does not
            // stop on it.
            using (new Dialogs()) Host.Get<ComboBox>(screen, "Ctl_CodeLevel").SelectedIndex = 2;
            Host.SelectRow(screen, 1, true);
            // Product 502's packaging spec "1:20" has only two parts, and the test expects the
            // third-level entry to leave the list when that row is picked.
            Assert.DoesNotContain("三级码", Host.Get<ComboBox>(screen, "Ctl_CodeLevel").Items.Cast<string>());
        }

        [Fact]
        public void SavingOneLevelKeepsTheProductsOtherLevel()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2:10");
            template screen = OpenTemplate();
            Host.SelectRow(screen, 0, true);
            Assert.Equal("模版保存成功", Save(screen, 2, "三级", 3, 1));
            Assert.Equal("模版保存成功", Save(screen, 1, "二级", 5, 2));
            Assert.Equal("模版保存成功", Save(screen, 1, "二级改", 5, 3));
            // Three saves leave two rows. Saving level index 1 again replaced printNum 2 with 3,
            // and codeLevel 3 kept printNum 1.
            Assert.Equal(new[] { "2:3", "3:1" }, Host.Column("SELECT CAST(codeLevel AS varchar) + ':' + CAST(printNum AS varchar) FROM base_print WHERE productid=1 ORDER BY codeLevel"));
        }

        [Fact]
        public void TestPrintSendsZplToPrinterPort()
        {
            Host.Reset();
            using (var printer = new Pty())
            {
                Host.Ini("system.printer=" + printer.Port);
                template screen = OpenTemplate();
                Host.Get<CheckBox>(screen, "Ctl_Msg1Vis").Checked = true;
                Host.Get<TextBox>(screen, "Ctl_Msg1Txt").Text = "兽药";
                Host.Click(screen, "buttonX1");
                string zpl = printer.ReadText();
                // ^XA starts the label and ^CI28 selects UTF-8, which lets the Chinese field text
                // pass through.
                Assert.StartsWith("^XA^CI28^FO", zpl);
                Assert.Contains("^FD兽药^FS", zpl);
                // The label must end with the screen's codeTxt value as its final field, followed
                // by ^XZ.
                Assert.EndsWith("^FDQM,B0600," + Host.Get<string>(screen, "codeTxt") + "^FS^XZ", zpl);
            }
        }

        [Fact]
        public void PrintCodesMarksEachPrinted()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            // Three level-1 codes and one level-2 code are seeded, so a batch of 2 has one level-1
            // code left over.
            Host.Exec("INSERT INTO rescode501 (code,codelevel) VALUES ('" + Host.Code(1) + "',1),('" + Host.Code(2) + "',1),('" + Host.Code(3) + "',1),('" + Host.Code(9) + "',2)");
            // Only the general template under productid 99999 exists, so this print must fall back
            // to it for product 1.
            Host.Exec("INSERT INTO base_print VALUES (99999,1,1,'','1','0','0','0','0','^MD10')");
            using (var printer = new Pty())
            {
                Host.Ini("system.printer=" + printer.Port);
                template screen = OpenTemplate();
                Host.SelectRow(screen, 0, true);
                Host.Get<ComboBox>(screen, "Ctl_GetLevel").SelectedIndex = 0;
                Host.Get<RadioButton>(screen, "radioButton1").Checked = true;
                Host.Get<NumericUpDown>(screen, "Ctl_GetPrintTotal").Value = 2;
                Host.Click(screen, "buttonX4");
                string zpl = printer.ReadText();
                Assert.Contains(Host.Code(1) + "，品名1，兽药字1，说明^FS^XZ", zpl);
                Assert.Contains(Host.Code(2), zpl);
                // Only the two codes that were printed get printStatus 1. Code 3 stays unmarked.
                Assert.Equal(new[] { Host.Code(1), Host.Code(2) }, Host.Column("SELECT code FROM rescode501 WHERE printStatus=1 ORDER BY code"));

                // The second radio button prints one typed code instead of a batch. It marks that
                // code too, even though it was seeded at level 2.
                Host.Get<RadioButton>(screen, "radioButton2").Checked = true;
                Host.Get<TextBox>(screen, "Ctl_getCode").Text = Host.Code(9);
                Host.Get<ComboBox>(screen, "Ctl_GetLevel").SelectedIndex = 0;
                Host.Click(screen, "buttonX4");
                Assert.Contains(Host.Code(9), printer.ReadText());
                Assert.Equal(1, Host.Scalar("SELECT printStatus FROM rescode501 WHERE code='" + Host.Code(9) + "'"));
            }
        }

        [Fact]
        public void PrintCodesRefusals()
        {
            Host.Reset();
            Host.Product(1, "501", "1:2");
            template screen = OpenTemplate();
            Host.SelectRow(screen, 0, true);
            Host.Get<RadioButton>(screen, "radioButton2").Checked = true;
            Host.Get<TextBox>(screen, "Ctl_getCode").Text = "123";
            using (var dialogs = new Dialogs())
            {
                // The refusals are checked in order: missing level first, then missing template,
                // then a code that fails validation. Each later check is reached only after the
                // earlier cause is removed.
                Host.Click(screen, "buttonX4");
                Assert.Equal("必须选择包装层级", dialogs.Last);
                Host.Get<ComboBox>(screen, "Ctl_GetLevel").SelectedIndex = 0;
                Host.Click(screen, "buttonX4");
                Assert.Equal("无模板，请先设定模板！", dialogs.Last);
                // A template for product 1 itself now exists, so the next click gets past the
                // template check and fails on "123".
                Host.Exec("INSERT INTO base_print VALUES (1,1,1,'','1','0','0','0','0','^MD10')");
                Host.Click(screen, "buttonX4");
                Assert.Equal("输入的码不符合规则", dialogs.Last);
            }
        }
    }
}
