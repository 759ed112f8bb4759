/*
 * Prints a sale receipt. PrintTicket reads the shop settings and checks that the configured
 * printer is installed. It then loads from the database whichever of the sale header, items and
 * payments were not passed in. One PrintPage handler draws the whole ticket top to bottom: logo,
 * shop data, item table, total in figures and in Spanish words, payments, change and user.
 * GetTotalLetter produces the words by splitting the integer part into three-digit groups and
 * spelling each with local functions that share the current digit and group. The font is shared
 * between PrintTicket and the handler: the handler swaps it, and PrintTicket disposes the last one
 * after Print returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace PuntoVenta
{
    /// <summary>
    /// Static helpers only; the class keeps no state between calls.
    /// </summary>
    class CPrint
    {
        /// <summary>
        /// Spells the integer part of total in Spanish and appends the cents as two digits. For
        /// example, 1234.5 gives "un mil doscientos treinta y cuatro pesos 50/100 M.N.". Each group
        /// (millions, thousands, units) is spelled in turn by digitsToText, which appends to
        /// totalLetter. For a total below 1 no group adds words, so the result starts with "
        /// pesos".
        /// </summary>
        private static string GetTotalLetter(double total)
        {
            // Truncate drops the cents; the length of this digit string decides which groups
            // exist.
            string t = Math.Truncate(total).ToString();
            // digit and threeDigits are shared with the local functions: digitsToText sets digit
            // before each get call, and getTen and getHundred also read threeDigits to look at the
            // neighbouring digits.
            byte digit;
            string threeDigits;
            string totalLetter = "";

            // Units 1 to 9; the word is "un", not "uno", and in the result it is always followed
            // by "mil", "millon" or "pesos".
            string getUnit()
            {
                switch (digit)
                {
                    case 1: return "un";
                    case 2: return "dos";
                    case 3: return "tres";
                    case 4: return "cuatro";
                    case 5: return "cinco";
                    case 6: return "seis";
                    case 7: return "siete";
                    case 8: return "ocho";
                    case 9: return "nueve";
                    default: return "";
                }
            }

            // Words for 11 to 19, picked by the unit digit. Used only when the tens digit is 1 and
            // the unit digit is not 0.
            string getUnitTen()
            {
                switch (digit)
                {
                    case 1: return "once";
                    case 2: return "doce";
                    case 3: return "trece";
                    case 4: return "catorce";
                    case 5: return "quince";
                    case 6: return "dieciseis";
                    case 7: return "diecisiete";
                    case 8: return "dieciocho";
                    case 9: return "diecinueve";
                    default: return "";
                }
            }

            // For 2 it checks the unit digit: "veinti" when a unit follows, so 25 joins into
            // "veinticinco", and "veinte" for 20. "diez" is reached only for exactly 10, because
            // 11 to 19 skip the tens step.
            string getTen()
            {
                switch (digit)
                {
                    case 1: return "diez";
                    case 2: return (threeDigits[2] != '0')? "veinti": "veinte";
                    case 3: return "treinta";
                    case 4: return "cuarenta";
                    case 5: return "cincuenta";
                    case 6: return "sesenta";
                    case 7: return "setenta";
                    case 8: return "ochenta";
                    case 9: return "noventa";
                    default: return "";
                }
            }

            // For 1 it returns "cien" only when both lower digits are 0 (exactly 100); otherwise
            // "ciento", so 101 gives "ciento un".
            string getHundred()
            {
                switch (digit)
                {
                    case 1: return (threeDigits[1] != '0' || threeDigits[2] != '0')? "ciento": "cien";
                    case 2: return "doscientos";
                    case 3: return "trescientos";
                    case 4: return "cuatrocientos";
                    case 5: return "quinientos";
                    case 6: return "seiscientos";
                    case 7: return "setecientos";
                    case 8: return "ochocientos";
                    case 9: return "novecientos";
                    default: return "";
                }
            }

            // Appends one three-digit group, hundreds first, skipping zero digits and putting a
            // space before each word. Example "234": "doscientos", then "treinta", then "y
            // cuatro", giving "doscientos treinta y cuatro".
            void digitsToText()
            {
                for (byte i = 0; i < 3; i++)
                {
                    digit = byte.Parse(threeDigits[i].ToString());

                    if (digit > 0)
                    {
                        switch (i)
                        {
                            case 0: // centenas
                                if (totalLetter.Length > 0) totalLetter += " ";
                                totalLetter += getHundred();
                                break;
                            case 1: // decenas
                                // 11 to 19 are spelled as one word in the unit step, so the tens
                                // word is skipped.
                                if (threeDigits[1] == '1' && threeDigits[2] != '0') break;
                                if (totalLetter.Length > 0) totalLetter += " ";
                                totalLetter += getTen();
                                break;
                            case 2: // unidades
                                // No space after "veinti", so 21 to 29 form one word.
                                if (totalLetter.Length > 0 && threeDigits[1] != '2') totalLetter += " ";
                                // "y" goes between tens and units only for 31 to 99 with a
                                // non-zero unit; 1 to 9 and 11 to 29 get none.
                                if (threeDigits[1] != '0' && threeDigits[1] != '2' && threeDigits[2] != '0' && threeDigits[1] != '1') totalLetter += "y ";
                                // A teen uses getUnitTen; every other case uses the plain unit
                                // word.
                                if (threeDigits[1] != '1' || threeDigits[2] == '0') totalLetter += getUnit(); else totalLetter += getUnitTen();
                                break;
                        }
                    }
                }
            }

            // More than six digits: the leading digits form the millions group, and t keeps the
            // last six. Example 2000000: "002" gives "dos", plus "es" because the group is above
            // 1, giving "dos millones". The remaining "000000" adds nothing.
            if (t.Length > 6)
            {
                // Millones
                threeDigits = t.Substring(0, t.Length - 6).PadLeft(3, '0');
                digitsToText();
                totalLetter += " millon";

                if (int.Parse(threeDigits) > 1) totalLetter += "es";

                t = t.Substring(t.Length - 6, 6);
            }

            // The thousands group, padded to three digits; t keeps the last three for the units
            // group. Example "1234": "001" gives "un", then " mil".
            if (t.Length > 3)
            {
                // Miles
                threeDigits = t.Substring(0, t.Length - 3).PadLeft(3, '0');
                t = t.Substring(t.Length - 3, 3);
                digitsToText();

                // Adds " mil" only when the thousands group is not zero, as after 1,000,000.
                if (int.Parse(threeDigits) > 0) totalLetter += " mil";
            }

            // Reached for any non-empty t; a group of "000" adds no words.
            if (t.Length > 0)
            {
                // Unidades, decenas y centenas
                threeDigits = t.Substring(0, t.Length).PadLeft(3, '0');
                digitsToText();
            }

            // Cents are the fractional part times 100, and the "00" format rounds them to two
            // digits. For example, 12.05 gives "05" even though the product is slightly above 5.
            return string.Format("{0} pesos {1:00}/100 M.N.", totalLetter, (total - (int)total) * 100);
        }

        /// <summary>
        /// Prints the ticket for sale id on the printer named in the config. Any of sale, itemsList
        /// and paymentsList left null is read from the database by id. The "N°" line always prints
        /// id, not sale.Id. If no printer name is set, or that name is not installed, nothing is
        /// printed and an error message is shown instead.
        /// </summary>
        public static void PrintTicket(int id, CSaleHeader sale = null, List<CSaleItem> itemsList = null, List<CSalePayment> paymentsList = null)
        {
            // COALESCE gives each setting a default when its column is NULL: empty text, Arial,
            // size 8, Regular style and 0 left adjustment. The Length checks below test for these
            // empty defaults.
            var cnf = CConfig.FromArrayDynamic(CDatabase.ExecuteOneRowQuery("SELECT COALESCE(nameBusiness, ''), COALESCE(rfc, ''), COALESCE(streetAndNumber, ''), COALESCE(suburb, ''), COALESCE(town, ''), COALESCE(phone, ''), COALESCE(pathLogo, ''), COALESCE(namePc, ''), COALESCE(namePrinter, ''), COALESCE(fontFamilyPrinter, 'Arial'), COALESCE(fontSizePrinter, 8), COALESCE(fontStylePrinter, 'Regular'), COALESCE(adjustLeftTicket, '0') FROM config LIMIT 1"));

            if (cnf.NamePrinter.Length > 0)
            {
                // The == comparison is exact and case-sensitive against the installed printer
                // names.
                if (PrinterSettings.InstalledPrinters.Cast<string>().Any(printer => printer == cnf.NamePrinter))
                {
                    PrintDocument pd = new PrintDocument();

                    var FONT_FAMILY = cnf.FontFamilyPrinter;
                    var FONT_SIZE = cnf.FontSizePrinter;
                    // The style name is parsed ignoring case; a name that is not a FontStyle
                    // member makes Enum.Parse throw.
                    var FONT_STYLE = (FontStyle)Enum.Parse(typeof(FontStyle), cnf.FontStylePrinter, true);
                    // The PrintPage handler captures this variable and disposes and replaces it
                    // several times. Whichever instance is current when Print returns is the one
                    // disposed after it.
                    var font = new Font(FONT_FAMILY, FONT_SIZE, FONT_STYLE);

                    pd.PrinterSettings.PrinterName = cnf.NamePrinter;

                    Image img;

                    // Uses the configured logo when the path is set and the file exists, otherwise
                    // the built-in resource image.
                    if (cnf.PathLogo.Length > 0 && File.Exists(cnf.PathLogo))
                    {
                        using (FileStream fs = new FileStream(cnf.PathLogo, FileMode.Open, FileAccess.Read))
                        {
                            // Copied, because an image read from a stream needs that stream open for its
                            // whole life.
                            using (Image logo = Image.FromStream(fs)) img = new Bitmap(logo);

                            fs.Close();
                        }
                    }
                    else img = Properties.Resources.logo400x219;

                    if (sale == null)
                    {
                        // Only the printed columns are read; the header fields the ticket does not
                        // use are passed as null.
                        var row = CDatabase.ExecuteOneRowQuery("SELECT created, nameCustomer, total, sumPayments, change, nameUser FROM sales_headers WHERE id = @id", new Dictionary<string, object> { { "@id", id } });
                        sale = new CSaleHeader(id, (DateTime)row[0], null, (string)row[1], (double)row[2], null, (double)row[3], (double)row[4], null, (string)row[5]);
                    }

                    if (itemsList == null)
                    {
                        var itemsRows = CDatabase.ExecuteQuery("SELECT qty, nameArticle, price, amount FROM sales_items WHERE id_sale_header = @id", new Dictionary<string, object> { { "@id", id } });

                        itemsList = new List<CSaleItem>();

                        // Ids are -1, code is empty and article and cost are null, because the
                        // ticket prints only quantity, description, price and amount.
                        itemsRows.ForEach(item => itemsList.Add(new CSaleItem(-1, -1, null, "", (float)item[0], (string)item[1], null, (float)item[2], (float)item[3])));
                    }

                    if (paymentsList == null)
                    {
                        var paymentsRows = CDatabase.ExecuteQuery("SELECT namePaymethod, amount FROM sales_payments WHERE id_sale_header = @id", new Dictionary<string, object> { { "@id", id } });

                        paymentsList = new List<CSalePayment>();

                        // Only the method name and amount are filled; the ids are -1.
                        paymentsRows.ForEach(payment => paymentsList.Add(new CSalePayment(-1, -1, null, (string)payment[0], (float)payment[1])));
                    }

                    // Runs inside pd.Print() and draws everything on one page, since HasMorePages
                    // is never set. y is the top of the current line and grows by lineHeight per
                    // line; x and txt are set before each draw.
                    pd.PrintPage += delegate (object sender, PrintPageEventArgs e)
                    {
                        double PRINT_PAGE_MARGIN_L;
                        double PRINT_PAGE_MARGIN_R;
                        double xAdjustL;

                        var txt = "";
                        double x = 0;
                        double y = 0;
                        double lineHeight = 1;

                        double xDescriptionR;
                        double xPriceR;
                        double xCantR;
                        double xDescriptionL;

                        float textWidth(string text) { return e.Graphics.MeasureString(text, font).Width; }
                        float textHeight() { return e.Graphics.MeasureString("I", font).Height; }

                        // Draws txt at (x, y). xAdjustL is added here, so the configured left
                        // adjustment shifts every element, including right-aligned ones.
                        // GenericTypographic draws without the default format's extra padding.
                        void drawString() { e.Graphics.DrawString(txt, font, Brushes.Black, (float)(x + xAdjustL), (float)y, StringFormat.GenericTypographic); }

                        // Hundredths of an inch per millimetre (100 / 25.4). Print page
                        // coordinates are in hundredths of an inch, so the 7 mm margin is about
                        // 27.6 units.
                        var mmToPageUnits = 3.937007874015748;

                        PRINT_PAGE_MARGIN_L = 7 * mmToPageUnits;
                        PRINT_PAGE_MARGIN_R = e.PageBounds.Width - PRINT_PAGE_MARGIN_L;
                        // PageBounds.Width is an int, so this is integer division and an odd width
                        // rounds down: 315 gives 157.
                        double center = e.PageBounds.Width / 2;
                        xAdjustL = cnf.AdjustLeftTicket * mmToPageUnits;

                        // The line height is the measured height of "I" in the current font; it is
                        // re-measured after each size change.
                        lineHeight = textHeight();

                        txt = "";
                        x = 0;
                        y = 0;

                        drawString();

                        x = center;
                        drawString();

                        x = e.PageBounds.Width - textWidth(txt);
                        drawString();

                        // "Logotipo del negocio"
                        x = PRINT_PAGE_MARGIN_L;
                        y += lineHeight;

                        drawString();

                        x = center;
                        drawString();

                        x = PRINT_PAGE_MARGIN_R - textWidth(txt);
                        drawString();

                        // The logo is 80% of the width between the margins, and its height keeps
                        // the aspect ratio. On a 315-unit page the margins are 27.6 and 287.4, the
                        // width is 207.9, and a 400x219 image is drawn 113.8 high.
                        float imgWidth = (float)((PRINT_PAGE_MARGIN_R - PRINT_PAGE_MARGIN_L) * 0.8);
                        float imgHeight = imgWidth * img.Height / img.Width;

                        // The logo is centred; its top is two line heights below the page top, and
                        // y then moves past its height.
                        x = center - (imgWidth / 2);
                        y += lineHeight;

                        e.Graphics.DrawImage(img, (float)(x + xAdjustL), (float)y, imgWidth, imgHeight);

                        y += imgHeight;

                        // "Nombre del negocio"
                        if (cnf.NameBusiness.Length > 0)
                        {
                            // The name is printed two points larger. That font's lineHeight is
                            // added before and after the name, then the base font and its line
                            // height are restored.
                            font.Dispose();
                            font = new Font(FONT_FAMILY, FONT_SIZE + 2, FONT_STYLE);

                            lineHeight = textHeight();
                            txt = cnf.NameBusiness;

                            x = center - (textWidth(txt) / 2);
                            y += lineHeight;
                            drawString();

                            y += lineHeight;

                            font.Dispose();
                            font = new Font(FONT_FAMILY, FONT_SIZE, FONT_STYLE);

                            lineHeight = textHeight();
                        }

                        // RFC
                        if (cnf.Rfc.Length > 0)
                        {
                            // Each shop line is printed only when its setting is non-empty, at the
                            // left margin, so empty settings leave no blank lines.
                            txt = "RFC: " + cnf.Rfc;
                            x = PRINT_PAGE_MARGIN_L;
                            y += lineHeight;

                            drawString();
                        }

                        // Calle y número
                        if (cnf.StreetAndNumber.Length > 0)
                        {
                            txt = cnf.StreetAndNumber;
                            x = PRINT_PAGE_MARGIN_L;
                            y += lineHeight;

                            drawString();
                        }

                        // Colonia
                        if (cnf.Suburb.Length > 0)
                        {
                            txt = cnf.Suburb;
                            x = PRINT_PAGE_MARGIN_L;
                            y += lineHeight;

                            drawString();
                        }

                        // Ciudad
                        if (cnf.Town.Length > 0)
                        {
                            txt = cnf.Town;
                            x = PRINT_PAGE_MARGIN_L;
                            y += lineHeight;

                            drawString();
                        }

                        // Teléfono
                        if (cnf.Phone.Length > 0)
                        {
                            txt = "Tel: " + cnf.Phone;
                            x = PRINT_PAGE_MARGIN_L;
                            y += lineHeight;

                            drawString();
                        }

                        // Id venta
                        txt = string.Format("N° {0}", id);
                        // Sale number and date share one line, two line heights lower: the number
                        // on the left, the date right-aligned.
                        x = PRINT_PAGE_MARGIN_L;
                        y += lineHeight * 2;

                        drawString();

                        //Fecha
                        txt = sale.Created.ToString().Trim();
                        // The date uses the current culture's default date and time format.
                        x = PRINT_PAGE_MARGIN_R - textWidth(txt);
                        drawString();

                        txt = "cant";
                        // Right edge of the quantity column: the width of "9,999" past the left
                        // margin. Quantities and the "cant" heading are right-aligned to it.
                        xCantR = (PRINT_PAGE_MARGIN_L + textWidth("9,999"));
                        x = xCantR - textWidth(txt);
                        y += lineHeight * 2;

                        drawString();

                        txt = "descripción";
                        // The description starts one space to the right of the quantity column.
                        xDescriptionL = xCantR + textWidth(" ");
                        x = xDescriptionL;

                        drawString();

                        txt = "importe";
                        x = PRINT_PAGE_MARGIN_R - textWidth(txt);

                        drawString();

                        txt = "precio";
                        // Right edge of the price column leaves room for " 999,999.99" before the
                        // right margin, where amounts are right-aligned.
                        xPriceR = PRINT_PAGE_MARGIN_R - textWidth(" 999,999.99");
                        x = xPriceR - textWidth(txt);

                        drawString();

                        // Línea
                        txt = "-";
                        x = PRINT_PAGE_MARGIN_L;
                        y += lineHeight;

                        // Draws dashes side by side until another dash would pass the right
                        // margin; the do-while always draws at least one.
                        do
                        {
                            drawString();
                            x += textWidth(txt);
                        }
                        while (x <= PRINT_PAGE_MARGIN_R - textWidth(txt));

                        // Starts at the price column's right edge; the next pass moves it left by
                        // the width of the widest formatted price.
                        xDescriptionR = xPriceR;

                        // Each item can only move the limit further left, so no description
                        // reaches any price on the ticket.
                        itemsList.ForEach(delegate (CSaleItem item) { if (xDescriptionR > xPriceR - textWidth(item.Price.ToString("###,###,##0.00"))) xDescriptionR = xPriceR - textWidth(item.Price.ToString("###,###,##0.00")); });

                        itemsList.ForEach(delegate (CSaleItem item)
                        {
                            // Up to three decimals with trailing zeros dropped: 2 prints "2" and
                            // 1.5 prints "1.5". Separators follow the current culture.
                            txt = item.Qty.ToString("###,###,##0.###");
                            x = xCantR - textWidth(txt);
                            y += lineHeight;
                            drawString();

                            txt = "";

                            // The description is cut at the first character that would overflow
                            // the column; long text is truncated, not wrapped.
                            foreach (char c in item.Description)
                            {
                                if (textWidth(txt + c) > xDescriptionR - xDescriptionL) break;

                                txt += c;
                            }

                            x = xDescriptionL;
                            drawString();

                            txt = item.Price.ToString("###,###,##0.00");
                            x = xPriceR - textWidth(txt);
                            drawString();

                            txt = item.Amount.ToString("###,###,##0.00");
                            x = PRINT_PAGE_MARGIN_R - textWidth(txt);

                            drawString();
                        });

                        // Línea
                        txt = "-";
                        x = PRINT_PAGE_MARGIN_L;
                        y += lineHeight;

                        do
                        {
                            drawString();
                            x += textWidth(txt);
                        }
                        while (x <= PRINT_PAGE_MARGIN_R - textWidth(txt));

                        // TOTAL uses a font two points larger. lineHeight is re-measured here and
                        // not again, so every later line keeps this larger spacing.
                        font.Dispose();
                        font = new Font(FONT_FAMILY, FONT_SIZE + 2, FONT_STYLE);

                        lineHeight = textHeight();

                        // Total
                        txt = "TOTAL";
                        x = center;
                        y += lineHeight;

                        drawString();

                        txt = sale.Total.ToString("###,###,##0.00");
                        x = PRINT_PAGE_MARGIN_R - textWidth(txt);
                        drawString();

                        font.Dispose();
                        // The total in words is printed one point below the base size, at the left
                        // margin.
                        font = new Font(FONT_FAMILY, FONT_SIZE - 1, FONT_STYLE);

                        txt = GetTotalLetter(sale.Total);
                        x = PRINT_PAGE_MARGIN_L;
                        y += lineHeight;
                        drawString();

                        font.Dispose();
                        font = new Font(FONT_FAMILY, FONT_SIZE, FONT_STYLE);

                        // "Formas de pago"
                        txt = "FORMA DE PAGO";
                        x = PRINT_PAGE_MARGIN_L;
                        y += lineHeight;

                        drawString();

                        // "Impresión de la cadena de cada forma y pago y su monto."
                        paymentsList.ForEach(delegate (CSalePayment payment)
                        {
                            txt = payment.NamePaymethod;
                            x = PRINT_PAGE_MARGIN_L;
                            y += lineHeight;
                            drawString();

                            txt = payment.Amount.ToString("###,###,##0.00");
                            x = PRINT_PAGE_MARGIN_R - textWidth(txt);
                            drawString();
                        });

                        // Change is labelled from the centre like TOTAL, with its amount
                        // right-aligned.
                        txt = "Cambio";
                        x = center;
                        y += lineHeight;

                        drawString();

                        txt = sale.Change.ToString("###,###,##0.00");
                        x = PRINT_PAGE_MARGIN_R - textWidth(txt);
                        drawString();

                        // The last line names the user who made the sale.
                        txt = "Atendio: " + sale.NameUser;
                        x = PRINT_PAGE_MARGIN_L;
                        y += lineHeight;

                        drawString();
                    };

                    // Print runs the handler before returning. font then holds the last instance
                    // the handler created, and it is disposed here along with the document.
                    pd.Print();
                    font.Dispose();
                    pd.Dispose();
                }
                else CMessages.ShowError("La impresora configurada no se encuentra");
            }
            else CMessages.ShowError("No está configurada la impresora de tickets");
        }
    }
    /// <summary>
    /// Sale header as used for printing; nullable fields stay null when only the printed columns
    /// are loaded.
    /// </summary>
    internal class CSaleHeader
    {
        public int Id { get; set; }

        public DateTime Created { get; set; }

        public short? IdCustomer { get; set; }

        public string NameCustomer { get; set; }

        public double Total { get; set; }

        public float? TotalGain { get; set; }

        public double SumPayments { get; set; }

        public double Change { get; set; }

        public short? IdUser { get; set; }

        public string NameUser { get; set; }

        public CSaleHeader(int id, DateTime created, short? idCustomer, string nameCustomer, double total, float? totalGain, double sumPayments, double change, short? idUser, string nameUser)
        {
            Id = id;
            Created = created;
            IdCustomer = idCustomer;
            NameCustomer = nameCustomer;
            Total = total;
            TotalGain = totalGain;
            SumPayments = sumPayments;
            Change = change;
            IdUser = idUser;
            NameUser = nameUser;
        }

        /// <summary>
        /// Debug text of every field; the final doubled brace writes a literal "}".
        /// </summary>
        public override string ToString()
        {
            return "SaleHeader: { "
                + $"id: {Id}, "
                + $"created: {Created}, "
                + $"idClient: {IdCustomer}, "
                + $"nameClient: \"{NameCustomer}\", "
                + $"total: {Total}, "
                + $"totalGain: {TotalGain}, "
                + $"sumPayments: {SumPayments}, "
                + $"change: {Change}, "
                + $"idUser: {IdUser}, "
                + $"nameUser: \"{NameUser}\" }}";
        }
    }
    /// <summary>
    /// One sale line; Amount is stored as given, not computed from Qty and Price.
    /// </summary>
    internal class CSaleItem
    {
        public int Id { get; set; }

        public int IdSaleHeader { get; set; }

        public int? IdArticle { get; set; }

        public string Code { get; set; }

        public float Qty { get; set; }

        public string Description { get; set; }

        public float? Cost { get; set; }

        public float Price { get; set; }

        public float Amount { get; set; }

        public CSaleItem(int id, int idSaleHeader, int? idArticle, string code, float qty, string description, float? cost, float price, float amount)
        {
            Id = id;
            IdSaleHeader = idSaleHeader;
            IdArticle = idArticle;
            Code = code;
            Qty = qty;
            Description = description;
            Cost = cost;
            Price = price;
            Amount = amount;
        }

        /// <summary>
        /// Debug text in the same style as the header; "}}}" writes Amount followed by a literal
        /// brace.
        /// </summary>
        public override string ToString() {
            return "SaleItem: {"
                + $"id: {Id}, "
                + $"idSaleHeader: {IdSaleHeader}, "
                + $"idArticle: {IdArticle}, "
                + $"code: {Code}, "
                + $"qty: {Qty}, "
                + $"description: \"{Description}\", "
                + $"cost: {Cost}, "
                + $"price: {Price}, "
                + $"amount: {Amount}}}";
        }
    }
}
