/*
 * Checks the label API through its public methods. Printers are listed from LPA_PRINTERS, and each
 * committed job is read back as text from the file that LPA_OUTPUT names. xUnit builds a new
 * instance for each test, so every test gets its own output file. The constructor and Dispose
 * abort any job and close the printer because that state outlives the instance. The printouts show
 * millimetre values multiplied by 100, so 1 prints as 100 and 3.5 as 350.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Xunit;

namespace RalveRia.LabelPrintAPI.Tests
{
    /// <summary>
    /// One test for each job of the library, through its public methods and the native stand-in
    /// in stubs/, which keeps one global state: every test starts with no printer open.
    /// </summary>
    public class LabelPrintAPITests : IDisposable
    {
        private readonly LabelPrintAPI api = new LabelPrintAPI();
        private readonly string output = Path.GetTempFileName();

        public LabelPrintAPITests()
        {
            // Each entry is a name with an optional :offline or :unsupported flag; FindPrinters
            // shows how the lists filter them.
            Environment.SetEnvironmentVariable("LPA_PRINTERS", "LP-40,LP-60:offline,Office Jet:unsupported");
            Environment.SetEnvironmentVariable("LPA_OUTPUT", output);
            api.AbortJob();
            api.ClosePrinter();
        }

        public void Dispose()
        {
            api.AbortJob();
            api.ClosePrinter();
            File.Delete(output);
        }

        /// <summary>
        /// Opens LP-40, starts a 40 x 30 mm job and a page, draws, commits and gives the printout.
        /// </summary>
        private string Print(Action draw)
        {
            Assert.True(api.OpenPrinter("LP-40"));
            Assert.True(api.StartJob(40, 30));
            Assert.True(api.StartPage());
            draw();
            Assert.True(api.CommitJob());
            // The file holds the text of the last committed job only, as PrintJobAndPages shows
            // after its abort.
            return File.ReadAllText(output);
        }

        [Fact]
        public void FindPrinters()
        {
            // When the argument is true, offline LP-60 drops out, and the supported lists always
            // leave out Office Jet.
            Assert.Equal("LP-40,LP-60,Office Jet", api.GetAllPrinters(false));
            Assert.Equal("LP-40,Office Jet", api.GetAllPrinters(true));
            Assert.Equal("LP-40,LP-60", api.GetSupportedPrinters(false));
            Assert.Equal("LP-40", api.GetSupportedPrinters(true));
            Environment.SetEnvironmentVariable("LPA_PRINTERS", null);
            // With the variable unset there are no printers, and the list is the empty string
            // rather than null.
            Assert.Equal("", api.GetAllPrinters(false));
        }

        [Fact]
        public void ConnectToAPrinter()
        {
            Assert.False(api.OpenPrinter("Office Jet"));
            // Names must match whole, so LP-4 does not open LP-40.
            Assert.False(api.OpenPrinter("LP-4"));
            Assert.False(api.IsPrinterOpened());
            // An offline printer still opens, but it reports itself offline.
            Assert.True(api.OpenPrinter("LP-60"));
            Assert.Equal("LP-60", api.GetPrinterName());
            Assert.True(api.IsPrinterOpened());
            Assert.False(api.IsPrinterOnline());
            // Opening a second printer while one is open replaces it without a close.
            Assert.True(api.OpenPrinter("LP-40"));
            Assert.True(api.IsPrinterOnline());
            api.ClosePrinter();
            Assert.False(api.IsPrinterOpened());
            Assert.Equal("", api.GetPrinterName());
        }

        [Fact]
        public void PrinterParameters()
        {
            api.SetParam(7, 42);
            // The later value for a key wins, and a key never set reads as 0.
            api.SetParam(7, 43);
            Assert.Equal(43, api.GetParam(7));
            Assert.Equal(0, api.GetParam(-7));
        }

        [Fact]
        public void PrintJobAndPages()
        {
            // No printer is open yet, so the job cannot start, and after opening a zero width is
            // refused.
            Assert.False(api.StartJob(40, 30));
            Assert.True(api.OpenPrinter("LP-40"));
            Assert.False(api.StartJob(0, 30));
            Assert.True(api.StartJob(40, 30, 1, "first"));
            Assert.True(api.StartPage());
            api.EndPage();
            // A job whose only page has nothing drawn is expected to fail to commit, yet it stays
            // open so another page can start.
            Assert.False(api.CommitJob());
            Assert.True(api.StartPage());
            Assert.True(api.FillRectangle(1, 2, 3, 4));
            api.EndPage();
            // Drawing after EndPage fails because no page is open.
            Assert.False(api.FillRectangle(1, 2, 3, 4));
            Assert.True(api.CommitJob());
            Assert.True(api.StartJob(50, 30));
            Assert.True(api.StartPage());
            Assert.True(api.FillRectangle(1, 2, 3, 4));
            // The aborted job writes nothing, so the file still holds only the first job: 40 x 30
            // shows as 4000 x 3000, and the third StartJob value shows as orientation 1.
            api.AbortJob();
            Assert.False(api.CommitJob());
            Assert.Equal("job \"first\" printer \"LP-40\" width 4000 height 3000 gap 0 orientation 1 scale 1\n"
                         + "page 1\npage 2\nfillrectangle 100 200 300 400 orientation 0 halign 0 valign 0\n",
                         File.ReadAllText(output));
        }

        [Fact]
        public void ItemOrientationAndAlignment()
        {
            try
            {
                api.SetItemOrientation(1);
                // 4 is expected to be ignored, leaving orientation 1 for the assertion below.
                api.SetItemOrientation(4);
                api.SetItemHorizontalAlignment(LabelPrintAPI.LPA_ItemAlignment.LPA_IA_Center);
                api.SetItemVerticalAlignment(LabelPrintAPI.LPA_ItemAlignment.LPA_IA_Bottom);
                Assert.Equal(1, api.GetItemOrientation());
                Assert.Equal(LabelPrintAPI.LPA_ItemAlignment.LPA_IA_Center, api.GetItemHorizontalAlignment());
                // Bottom is set but Far reads back, so the two names share a value, which prints
                // as valign 2, while Center prints as halign 1.
                Assert.Equal(LabelPrintAPI.LPA_ItemAlignment.LPA_IA_Far, api.GetItemVerticalAlignment());
                // An ellipse drawn without its fifth value prints 50 there.
                Assert.Contains("ellipse 0 0 100 100 50 orientation 1 halign 1 valign 2\n",
                                Print(() => Assert.True(api.DrawEllipse(0, 0, 1, 1))));
            }
            finally
            {
                // The reset is needed because this state outlives the test, and other printouts
                // expect orientation 0, halign 0 and valign 0.
                api.SetItemOrientation(0);
                api.SetItemHorizontalAlignment(LabelPrintAPI.LPA_ItemAlignment.LPA_IA_Near);
                api.SetItemVerticalAlignment(LabelPrintAPI.LPA_ItemAlignment.LPA_IA_Near);
            }
        }

        [Fact]
        public void Text()
        {
            string printout = Print(() =>
            {
                // Empty text is refused, and the bold style prints as 1 after the size 350.
                Assert.False(api.DrawText("", 1, 1, 10, 5, "Arial", 3.5, LabelPrintAPI.LPA_FontStyle.LPA_FS_Bold));
                Assert.True(api.DrawText("Hello", 1, 2, 30, 5, "Arial", 3.5, LabelPrintAPI.LPA_FontStyle.LPA_FS_Bold));
            });
            Assert.Contains("\ntext \"Hello\" 100 200 3000 500 \"Arial\" 350 1 orientation", printout);
        }

        [Fact]
        public void Barcodes()
        {
            string printout = Print(() =>
            {
                Assert.True(api.Draw1DBarcode("12345", LabelPrintAPI.LPA_BarcodeType.LPA_1DBT_CODE128, 1, 2, 30, 10));
                // A type value outside the enum is refused; CODE128 prints as 28, and the value
                // not passed prints as 300.
                Assert.False(api.Draw1DBarcode("12345", (LabelPrintAPI.LPA_BarcodeType)31, 1, 2, 30, 10));
                Assert.True(api.Draw2DQRCode("qr", 1, 2, 10, 10));
                Assert.True(api.Draw2DPdf417("pdf", 1, 2, 20, 5));
            });
            Assert.Contains("\nbarcode1d \"12345\" 28 100 200 3000 1000 300 orientation", printout);
            Assert.Contains("\nqrcode \"qr\" 100 200 1000 1000 orientation", printout);
            Assert.Contains("\npdf417 \"pdf\" 100 200 2000 500 orientation", printout);
        }

        [Fact]
        public void Shapes()
        {
            string printout = Print(() =>
            {
                // Without its fifth value a rectangle prints 50 there.
                Assert.True(api.DrawRectangle(1, 2, 3, 4));
                Assert.True(api.FillRectangle(1, 2, 3, 4));
                Assert.True(api.DrawRoundRectangle(1, 2, 3, 4, 0.5, 0.6, 0.7));
                // The two-value overload repeats its first value, so 0.5, 0.7 prints as 50 50 70,
                // and the one-value fill below prints 0.5 as 50 50.
                Assert.True(api.DrawRoundRectangle(1, 2, 3, 4, 0.5, 0.7));
                Assert.True(api.FillRoundRectangle(1, 2, 3, 4, 0.5, 0.6));
                Assert.True(api.FillRoundRectangle(1, 2, 3, 4, 0.5));
                Assert.True(api.DrawEllipse(1, 2, 3, 4, 0.2));
                Assert.True(api.FillEllipse(1, 2, 3, 4));
            });
            Assert.Contains("\nrectangle 100 200 300 400 50 orientation", printout);
            Assert.Contains("\nfillrectangle 100 200 300 400 orientation", printout);
            Assert.Contains("\nroundrectangle 100 200 300 400 50 60 70 orientation", printout);
            Assert.Contains("\nroundrectangle 100 200 300 400 50 50 70 orientation", printout);
            Assert.Contains("\nfillroundrectangle 100 200 300 400 50 60 orientation", printout);
            Assert.Contains("\nfillroundrectangle 100 200 300 400 50 50 orientation", printout);
            Assert.Contains("\nellipse 100 200 300 400 20 orientation", printout);
            Assert.Contains("\nfillellipse 100 200 300 400 orientation", printout);
        }

        [Fact]
        public void Lines()
        {
            string printout = Print(() =>
            {
                Assert.True(api.DrawLine(1, 2, 3, 4, 0.29));
                // With only coordinates the line prints as dashline2 followed by 50 50 25.
                Assert.True(api.DrawDashLine(1, 2, 3, 4));
                Assert.True(api.DrawDashLine(1, 2, 3, 4, 0.3, new[] { 1.0, 0.5, 0.2 }, 3));
                // The count must match the array: one value with a count of 2 fails, and so does
                // an empty array with a count of 0.
                Assert.False(api.DrawDashLine(1, 2, 3, 4, 0.3, new[] { 1.0 }, 2));
                Assert.False(api.DrawDashLine(1, 2, 3, 4, 0.3, new double[0], 0));
                Assert.True(api.DrawDashLine4(1, 2, 3, 4, 0.3, 1, 0.5, 0.2, 0.1));
            });
            Assert.Contains("\nline 100 200 300 400 29 orientation", printout);
            Assert.Contains("\ndashline2 100 200 300 400 50 50 25 orientation", printout);
            Assert.Contains("\ndashline 100 200 300 400 30 100 50 20 orientation", printout);
            Assert.Contains("\ndashline4 100 200 300 400 30 100 50 20 10 orientation", printout);
        }

        [Fact]
        public void Images()
        {
            string image = Path.GetTempFileName();
            try
            {
                string printout = Print(() =>
                {
                    // A path with no file behind it fails, while the empty temporary file is
                    // accepted and prints 192 for the value not passed.
                    Assert.False(api.DrawImage(image + ".missing", 1, 2, 3, 4));
                    Assert.True(api.DrawImage(image, 1, 2, 3, 4));
                    using (Bitmap bitmap = new Bitmap(8, 8))
                    {
                        Assert.True(api.DrawBitmap(bitmap, 1, 2, 3, 4, 100));
                    }
                    // The handle that DrawBitmap makes of a 2000 x 2000 image holds 16 MB until it
                    // is deleted, so 20 draws that leaked it would hold 320 MB more.
                    using (Bitmap bitmap = new Bitmap(2000, 2000))
                    {
                        long before = Process.GetCurrentProcess().WorkingSet64;
                        for (int i = 0; i < 20; i++)
                        {
                            Assert.True(api.DrawBitmap(bitmap, 1, 2, 3, 4));
                        }
                        // 100L << 20 is 100 MB, well below the 320 MB that the leak described
                        // above would add.
                        Assert.InRange(Process.GetCurrentProcess().WorkingSet64 - before, long.MinValue, 100L << 20);
                    }
                    // Zero bitmap and palette handles are refused; the real bitmap above prints as
                    // handle yes palette no.
                    Assert.False(api.DrawBitmap(IntPtr.Zero, IntPtr.Zero, 1, 2, 3, 4));
                });
                Assert.Contains("\nimage \"" + image + "\" 100 200 300 400 192 orientation", printout);
                Assert.Contains("\nbitmap handle yes palette no 100 200 300 400 100 orientation", printout);
            }
            finally
            {
                // The temporary image is deleted even when an assertion fails.
                File.Delete(image);
            }
        }
    }
}
