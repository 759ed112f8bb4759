/*
 * Describes a payment method by id and name, plus a change flag.
 */
namespace PuntoVenta {
  public class CPaymethod {
    public short Id { get; set; }
    public string NamePaymethod { get; set; }
    public bool IsReturnChange { get; set; }

    public CPaymethod(
        short id,
        string namePaymethod,
        bool isReturnChange) {

      Id = id;
      NamePaymethod = namePaymethod;
      IsReturnChange = isReturnChange;
    }

    /// <summary>
    /// Unlike the other fields here, the name is printed without surrounding quotes.
    /// </summary>
    public override string ToString() => "Paymethod: { " +
        $"id: {Id}, " +
        $"namePaymethod: {NamePaymethod}, " +
        $"isReturnChange: {IsReturnChange} }}";
  }
}
