/*
 * Records one payment amount tied to a sale header id, with the payment method given by an
 * optional id and a name. ToString prints the fields on one line.
 */
namespace PuntoVenta {
  public class CSalePayment {
    public int Id { get; set; }
    public int IdSaleHeader { get; set; }
    /// <summary>
    /// The method id may be null, in which case ToString prints nothing after "idPaymethod:".
    /// </summary>
    public short? IdPaymethod { get; set; }
    public string NamePaymethod { get; set; }
    /// <summary>
    /// Amount is a double, while article prices elsewhere are float.
    /// </summary>
    public double Amount { get; set; }

    public CSalePayment(
        int id,
        int idSaleHeader,
        short? idPaymethod,
        string namePaymethod,
        double amount) {

      Id = id;
      IdSaleHeader = idSaleHeader;
      IdPaymethod = idPaymethod;
      NamePaymethod = namePaymethod;
      Amount = amount;
    }

    public override string ToString() => "Payment: { " +
        $"id: {Id}, " +
        $"idSaleHeader: {IdSaleHeader}, " +
        $"idPaymethod: {IdPaymethod}, " +
        $"namePaymethod: \"{NamePaymethod}\", " +
        $"amount: {Amount} }}";
  }
}
