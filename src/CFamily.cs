/*
 * Pairs a family id with its name and prints both as one brace-delimited line.
 */
namespace PuntoVenta {
  public class CFamily {
    public int Id { get; set; }
    public string NameFamily { get; set; }

    public CFamily(int id, string nameFamily) {
      Id = id;
      NameFamily = nameFamily;
    }

    public override string ToString() => $"Family: {{ id: {Id}, nameFamily: \"{NameFamily}\" }}";
  }
}
