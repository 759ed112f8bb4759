/*
 * Carries the business identity, address and phone, a logo path, and the printer name, font and
 * ticket offset. It can be built from explicit arguments or from a positional row of dynamic
 * values. ToString flattens every field into one brace-delimited line.
 */
namespace PuntoVenta {
  class CConfig {
    public string NameBusiness { get; set; }
    public string Rfc { get; set; }
    public string StreetAndNumber { get; set; }
    public string Suburb { get; set; }
    public string Town { get; set; }
    public string Phone { get; set; }
    public string PathLogo { get; set; }
    public string NamePc { get; set; }
    public string NamePrinter { get; set; }
    public string FontFamilyPrinter { get; set; }
    /// <summary>
    /// A byte, so the font size is limited to 0 through 255.
    /// </summary>
    public byte FontSizePrinter { get; set; }
    public string FontStylePrinter { get; set; }
    /// <summary>
    /// A signed byte, so the left adjustment can be negative, from -128 to 127.
    /// </summary>
    public sbyte AdjustLeftTicket { get; set; }

    public CConfig(
        string nameBusiness,
        string rfc,
        string streetAndNumber,
        string suburb,
        string town,
        string phone,
        string pathLogo,
        string namePc,
        string namePrinter,
        string fontFamilyPrinter,
        byte fontSizePrinter,
        string fontStylePrinter,
        sbyte adjustLeftTicket) {
      NameBusiness = nameBusiness;
      Rfc = rfc;
      StreetAndNumber = streetAndNumber;
      Suburb = suburb;
      Town = town;
      Phone = phone;
      PathLogo = pathLogo;
      NamePc = namePc;
      NamePrinter = namePrinter;
      FontFamilyPrinter = fontFamilyPrinter;
      FontSizePrinter = fontSizePrinter;
      FontStylePrinter = fontStylePrinter;
      AdjustLeftTicket = adjustLeftTicket;
    }

    /// <summary>
    /// Maps the row by position in constructor order: indexes 0 to 9 fill the string fields, 10 is
    /// cast to byte for the font size, 11 is the font style, and 12 is cast to sbyte for the
    /// adjustment. The row needs at least 13 elements or indexing throws. Because the elements are
    /// dynamic, conversion is resolved at run time, so a value of the wrong type fails only when
    /// this runs.
    /// </summary>
    public static CConfig FromArrayDynamic(dynamic[] row) => new CConfig(
        row[0],
        row[1],
        row[2],
        row[3],
        row[4],
        row[5],
        row[6],
        row[7],
        row[8],
        row[9],
        (byte)row[10],
        row[11],
        (sbyte)row[12]);

    public override string ToString() => "Config: { " +
        $"NameBusiness: \"{NameBusiness}\", " +
        $"Rfc: \"{Rfc}\", " +
        $"StreetAndNumber: \"{StreetAndNumber}\", " +
        $"Suburb: \"{Suburb}\", " +
        $"Town: \"{Town}\", " +
        $"Phone: \"{Phone}\", " +
        $"PathLogo: \"{PathLogo}\", " +
        $"NamePc: \"{NamePc}\", " +
        $"NamePrinter: \"{NamePrinter}\", " +
        $"FontFamilyPrinter: \"{FontFamilyPrinter}\", " +
        $"FontSizePrinter: {FontSizePrinter}, " +
        $"FontStylePrinter: \"{FontStylePrinter}\", " +
        $"AdjustLeftTicket: {AdjustLeftTicket} }}";
  }
}
