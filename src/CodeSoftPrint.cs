/*
 * Prints a CodeSoft label through LabelManager2 automation. It opens the template named in the
 * first table row, fills the form variables with the code, dates, batch and box index, and hides
 * the optional text objects that are not switched on. It then prints printNum copies on the given
 * printer. Each call creates and quits its own application instance, and any error shows a message
 * box instead of reaching the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AnimalDrug
{
    /// <summary>
    /// CodeSoft 标签打印
    /// </summary>
    class CodeSoftPrint
    {
        public static void ToPrint(string G_printer, DataTable GetTable, string GetCode, string GetProduceDate, string GetValidDate, string getBatch,string GetIndex)
        {
            GC.Collect();

            var ls = new LabelManager2.ApplicationClass();
            LabelManager2.Document doc = null;


            try
            {
                // The template path comes from codeZPL; a bad path or an empty table shows the
                // message box like any other failure.
                ls.Documents.Open(GetTable.Rows[0]["codeZPL"].ToString(), false);
                doc = ls.ActiveDocument;

                // Convert.ToInt16 throws for a value above 32767 or for text that is not a number,
                // so the catch handles it.
                Int16 iNum = Convert.ToInt16(GetTable.Rows[0]["printNum"]);

                doc.Variables.FormVariables.Item("VarCode").Value = GetCode;
                doc.Variables.FormVariables.Item("VarProduceDate").Value = GetProduceDate;
                doc.Variables.FormVariables.Item("VarValidDate").Value = GetValidDate;
                doc.Variables.FormVariables.Item("VarBatchNo").Value = getBatch;
                doc.Variables.FormVariables.Item("VarBoxIndex").Value = GetIndex;
                // Each flag leaves its text object printable only when the cell reads TRUE in any
                // letter case. "true" or "True" keeps Txtbox, while an empty cell or "1" hides it.
                if (GetTable.Rows[0]["msg2ZPL"].ToString().ToUpper() != "TRUE")
                {
                    doc.DocObjects.Item("Txtbox").Printable=0;

                }
                if (GetTable.Rows[0]["prdateZPL"].ToString().ToUpper() != "TRUE")
                { 
                    doc.DocObjects.Item("TxtPro").Printable = 0;
                }

                if (GetTable.Rows[0]["vadateZPL"].ToString().ToUpper() != "TRUE")
                {
                    doc.DocObjects.Item("TxtVal").Printable = 0;
                }

                if (GetTable.Rows[0]["btdateZPL"].ToString().ToUpper() != "TRUE")
                {
                    doc.DocObjects.Item("TxtBat").Printable = 0;
                }
                // The printer is switched after the variables and visibility are set, so the
                // copies go to G_printer.
                doc.Printer.SwitchTo(G_printer, "UBS001", true);
                doc.PrintDocument(iNum);//打印份数
            }
            catch (Exception err)
            {
                MessageBox.Show("错误信息：" + err.Message);
                return;
            }
            finally
            {
                // The document is closed and the LabelManager2 instance quit, printed or not.
                if (doc != null) doc.Close();
                ls.Quit();
            }
        }

    }
}
