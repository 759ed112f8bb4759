/*
 * Checks ticket printing end to end through CUPS. One test fills the config and sales tables,
 * calls CPrint.PrintTicket, waits for a new PDF in the cups-pdf output folder and searches the
 * text that pdftotext extracts from it. A second test checks that a missing or unknown printer
 * name gives an error box and adds no print job, comparing lpstat's job list before and after. A
 * third calls the private GetTotalLetter by reflection to check how totals are spelled in Spanish
 * words.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PuntoVenta.Tests
{
    /// <summary>
    /// Prints on "Tickets", the CUPS PDF printer that setup.sh adds as the ticket printer's
    /// stand-in. Under Mono the ticket's right-hand column falls past the page, so only the
    /// left-hand column is read.
    /// </summary>
    public class TicketTests
    {
        private const string FolderPdfs = "/var/spool/cups-pdf/tickets";

        /// <summary>
        /// Resets all tables and writes a single config row. A null printer name is stored as SQL
        /// NULL, and the cast to object lets ?? combine a string with DBNull.
        /// </summary>
        private static void SetConfig(string namePrinter)
        {
            Helpers.ResetDatabase();
            CDatabase.ExecuteNonQuery(
                "INSERT INTO config (nameBusiness, rfc, streetAndNumber, namePrinter) VALUES (@nameBusiness, @rfc, @streetAndNumber, @namePrinter)",
                new Dictionary<string, object> {{"@nameBusiness", "Abarrotes La Esperanza"}, {"@rfc", "XAXX010101000"}, {"@streetAndNumber", "Av. Juárez 123"}, {"@namePrinter", (object) namePrinter ?? DBNull.Value}});
        }

        private static string[] Pdfs() => Directory.GetFiles(FolderPdfs, "*.pdf");

        private static string Run(string fileName, string arguments)
        {
            // Standard output is read to the end before WaitForExit, because waiting first can
            // block once the buffer of the redirected pipe fills.
            using (var process = Process.Start(new ProcessStartInfo(fileName, arguments) {RedirectStandardOutput = true, UseShellExecute = false}))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// lpstat -W all -o prints one line per job, completed jobs included, so the count rises
        /// only when a job is submitted.
        /// </summary>
        private static int JobsSent() => Run("lpstat", "-W all -o").Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries).Length;

        [Fact]
        public void PrintsASaleTicketAsAPdf()
        {
            SetConfig("Tickets");
            // A total of 2350.5 and a payment of 2400.0 give a change of 49.5. Below, the total is
            // expected as "dos mil trescientos cincuenta pesos 50/100 M.N.": the integer part in
            // words and the fraction as cents.
            var id = (int) CDatabase.ExecuteOneRowQuery(
                "INSERT INTO sales_headers (total, sumPayments, change, nameUser) VALUES (@total, @sumPayments, @change, @nameUser) RETURNING id",
                new Dictionary<string, object> {{"@total", 2350.5}, {"@sumPayments", 2400.0}, {"@change", 49.5}, {"@nameUser", "María"}})[0];
            foreach (var item in new[] {(2f, "Refresco de cola 600ml", 25.25f), (3f, "Queso fresco kg", 766.67f)})
            {
                CDatabase.ExecuteNonQuery(
                    "INSERT INTO sales_items (id_sale_header, qty, nameArticle, price, amount) VALUES (@id, @qty, @nameArticle, @price, @amount)",
                    new Dictionary<string, object> {{"@id", id}, {"@qty", item.Item1}, {"@nameArticle", item.Item2}, {"@price", item.Item3}, {"@amount", item.Item1 * item.Item3}});
            }
            CDatabase.ExecuteNonQuery(
                "INSERT INTO sales_payments (id_sale_header, namePaymethod, amount) VALUES (@id, @namePaymethod, @amount)",
                new Dictionary<string, object> {{"@id", id}, {"@namePaymethod", "Efectivo"}, {"@amount", 2400.0}});
            // The existing PDFs are listed before printing, so the loop below picks out only the
            // new file.
            var before = Pdfs();

            CPrint.PrintTicket(id);

            var deadline = DateTime.Now.AddSeconds(60);
            string pdf;
            while ((pdf = Pdfs().Except(before).FirstOrDefault()) == null && DateTime.Now < deadline) Thread.Sleep(250);
            Assert.NotNull(pdf);
            // The short pause gives cups-pdf time to finish writing the file before pdftotext
            // reads it.
            Thread.Sleep(500);
            var text = Run("pdftotext", $"-layout \"{pdf}\" -");
            foreach (var expected in new[] {"Abarrotes La Esperanza", "RFC: XAXX010101000", "Av. Juárez 123", $"N° {id}",
                "2 Refresco de cola 600ml", "3 Queso fresco kg", "dos mil trescientos cincuenta pesos 50/100 M.N.", "Efectivo", "Atendio: María"})
            {
                Assert.Contains(expected, text);
            }
        }

        [Fact]
        public void PrintTicketShowsAnErrorWithoutAnInstalledPrinter()
        {
            var jobs = JobsSent();
            // Each pair is a configured printer name and the error it must produce: first no
            // printer configured, then a name that is not installed.
            foreach (var (namePrinter, error) in new[] {((string) null, "No está configurada la impresora de tickets"), ("No instalada", "La impresora configurada no se encuentra")})
            {
                SetConfig(namePrinter);
                var box = Helpers.Answering(() => CPrint.PrintTicket(1), f => f.DialogResult = DialogResult.OK).Single();
                Assert.Equal(error, Helpers.MessageText(box));
            }
            Assert.Equal(jobs, JobsSent());
        }

        [Fact]
        public void SpellsTheTotalInSpanishWords()
        {
            var getTotalLetter = typeof(CPrint).GetMethod("GetTotalLetter", BindingFlags.NonPublic | BindingFlags.Static);
            var cases = new Dictionary<double, string>
            {
                {7, "siete"}, {15, "quince"}, {20, "veinte"}, {26, "veintiseis"}, {45, "cuarenta y cinco"}, {90, "noventa"},
                {100, "cien"}, {118, "ciento dieciocho"}, {350, "trescientos cincuenta"}, {2500, "dos mil quinientos"},
                {1234567, "un millon doscientos treinta y cuatro mil quinientos sesenta y siete"},
                {1000000, "un millon"}, {2000500, "dos millones quinientos"}, {12.5, "doce"},
            };
            foreach (var total in cases)
            {
                // Only 12.5 has a fraction, so it alone expects 50 cents; the words cover only the
                // integer part, as in 12.5 giving "doce pesos 50/100 M.N.".
                var cents = total.Key == 12.5 ? "50" : "00";
                Assert.Equal($"{total.Value} pesos {cents}/100 M.N.", getTotalLetter.Invoke(null, new object[] {total.Key}));
            }
        }
    }
}
