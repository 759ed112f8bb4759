/*
 * Holds one article record: its family as both an id and a name, an optional cost, a required
 * price and two code strings. ToString renders all of it as one brace-delimited text line.
 */
namespace PuntoVenta
{
    public class CArticle
    {
        public int Id { get; set; }
        public string NameArticle { get; set; }
        public int IdFamily { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// Cost is nullable while Price is not, so an article can exist without a cost. When Cost
        /// is null, ToString prints nothing after "cost:".
        /// </summary>
        public float? Cost { get; set; }
        public float Price { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }

        public CArticle(int id, string nameArticle, int idFamily, string family, float? cost, float price, string code1, string code2)
        {
            Id = id;
            NameArticle = nameArticle;
            IdFamily = idFamily;
            Family = family;
            Cost = cost;
            Price = price;
            Code1 = code1;
            Code2 = code2;
        }

        /// <summary>
        /// The doubled closing brace in the last fragment emits a single literal brace. String
        /// values are wrapped in quotes but not escaped, so a quote inside a name appears as-is.
        /// </summary>
        public override string ToString() => "Article: { " +
            $"id: {Id}, " +
            $"nameArticle: \"{NameArticle}\", " +
            $"idFamily: {IdFamily}, " +
            $"family: \"{Family}\", " +
            $"cost: {Cost}, " +
            $"price: {Price}, " +
            $"code1: \"{Code1}\", " +
            $"code2: \"{Code2}\" }}";
    }
}
