/*
 * Picks a supported online printer, opens it and sends one label job. The drawing calls are
 * chained with && so the first refusal skips the rest and aborts the job. The printer is closed
 * once opened, and the exit code is 0 when the label prints and 1 otherwise.
 */
using System;
using RalveRia.LabelPrintAPI;

namespace PrintLabel
{
    /// <summary>
    /// Prints one 40 x 30 mm label on the printer that the first argument names, or else on the
    /// first supported printer that is online.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            LabelPrintAPI api = new LabelPrintAPI();

            string printers = api.GetSupportedPrinters(true);
            Console.WriteLine("Supported printers online: " + printers);
            // An empty list splits into one empty name, which the check below rejects.
            string printer = args.Length > 0 ? args[0] : printers.Split(',')[0];
            if (printer.Length == 0)
            {
                return Fail("there is no printer");
            }
            if (!api.OpenPrinter(printer))
            {
                return Fail("could not open the printer " + printer);
            }

            // The frame at 1, 1 sized 38 x 28 leaves 1 mm free on each edge of the 40 x 30 label.
            bool printed = api.StartJob(40, 30, 0, "PrintLabel")
                && api.StartPage()
                && api.DrawRectangle(1, 1, 38, 28)
                && api.DrawText("RalveRia", 3, 3, 34, 5, "Arial", 3.5,
                                LabelPrintAPI.LPA_FontStyle.LPA_FS_Bold)
                && api.Draw1DBarcode("0123456789", LabelPrintAPI.LPA_BarcodeType.LPA_1DBT_CODE128, 3, 10, 20, 12)
                && api.Draw2DQRCode("https://example.com/label", 25, 10, 12, 12)
                && api.CommitJob();
            if (!printed)
            {
                api.AbortJob();
            }
            api.ClosePrinter();
            return printed ? 0 : Fail("the printer refused the label");
        }

        private static int Fail(string message)
        {
            Console.Error.WriteLine("PrintLabel: " + message);
            return 1;
        }
    }
}
