/*
 * Fills a BarTender label format's named substrings with product values and prints it on the
 * chosen printer. The copy count comes from the printNum column of the table's first row. The
 * caller passes an already opened format, and print failures are reported in a message box rather
 * than thrown.
 */
using Seagull.BarTender.Print;
using System;
using System.Data;

namespace AnimalDrug
{
    public class BartenderHelp
    {


        /// <summary>
        /// 打印
        /// </summary>
        public static void print(string productName, LabelFormatDocument format, string G_printer, DataTable GetTable, string GetCode, string GetProduceDate, string GetValidDate, string getBatch, string GetIndex)
        {
            if (format == null)
            {
                return;
            }

            // Every copy is the same filled label, so a printNum of 3 prints this label three
            // times.
            format.PrintSetup.IdenticalCopiesOfLabel = Convert.ToInt32(GetTable.Rows[0]["printNum"]);

            foreach (SubString sub in format.SubStrings)
            {
                // Only substrings whose names match a case get a value. Any other substring keeps
                // the value stored in the template.
                switch (sub.Name)
                {
                    case "productName":
                        format.SubStrings["productName"].Value = productName;
                        break;
                    case "productCode":
                        format.SubStrings["productCode"].Value = GetCode;
                        break;
                    case "productBatch":
                        format.SubStrings["productBatch"].Value = getBatch;
                        break;
                    case "productDate":
                        format.SubStrings["productDate"].Value = GetProduceDate;
                        break;
                    case "productDateTo":
                        format.SubStrings["productDateTo"].Value =GetValidDate;
                        break;
                    case "productBox":
                        format.SubStrings["productBox"].Value = GetIndex;
                        break;
                    default:
                        break;
                }
            }

            format.PrintSetup.PrinterName = G_printer;
            try
            {
                format.Print();
            }
            catch (Exception)
            {
                // The exception is swallowed after the message, so callers cannot tell whether
                // printing succeeded.
                System.Windows.Forms.MessageBox.Show("未能发送至打印机,请检查打印机驱动或线缆");
            }

        }
    }
}
