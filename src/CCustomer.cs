/*
 * Holds one customer's id, name, tax code, address, phone and email, and renders them as a single
 * brace-delimited text line.
 */
namespace PuntoVenta {
  class CCustomer {
    /// <summary>
    /// A short, so ids cannot exceed 32767.
    /// </summary>
    public short Id { get; set; }
    public string NameCustomer { get; set; }
    public string Rfc { get; set; }
    public string Address { get; set; }
    public string Phone { get; set; }
    public string Email { get; set; }

    public CCustomer(
        short id,
        string nameCustomer,
        string rfc,
        string address,
        string phone,
        string email) {
      Id = id;
      NameCustomer = nameCustomer;
      Rfc = rfc;
      Address = address;
      Phone = phone;
      Email = email;
    }

    public override string ToString() => "Customer: {" +
        $"id: {Id}, " +
        $"nameCustomer: \"{NameCustomer}\", " +
        $"rfc: \"{Rfc}\", " +
        $"address: \"{Address}\", " +
        $"phone: \"{Phone}\", " +
        $"email: \"{Email}\"}}";
  }
}
