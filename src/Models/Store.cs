/*
 * Holds fixed in-memory data of three categories, nine products and their generated orders, plus a
 * view model whose three nullable ids the page's combo boxes bind to.
 */
namespace CascadingComboBox_Demo.Models
{
    public class StoreViewModel
    {
        public int? CategoryID { get; set; }
        public int? ProductID { get; set; }
        public int? OrderID { get; set; }
    }

    public record Category(int CategoryID, string CategoryName);

    public record Product(int ProductID, string ProductName, int CategoryID);

    public record Order(int OrderID, int ProductID, string ShipCity);

    // The shop's data, kept in memory: each product has four orders shipped to cities taken in turn.
    public static class Store
    {
        public static readonly Category[] Categories = [new(1, "Fruit"), new(2, "Vegetables"), new(3, "Bakery")];

        public static readonly Product[] Products =
        [
            new(1, "Apple", 1), new(2, "Banana", 1), new(3, "Pineapple", 1),
            new(4, "Carrot", 2), new(5, "Potato", 2), new(6, "Sweet Potato", 2),
            new(7, "Bread", 3), new(8, "Apple Pie", 3), new(9, "Bagel", 3)
        ];

        static readonly string[] Cities = ["Berlin", "London", "Lyon", "Madrid", "Paris", "Lisbon"];

        /// <summary>
        /// OrderID is ProductID times ten plus i, and the city index is (ProductID + i) mod 6, so
        /// product 1 gets orders 10 to 13 shipped to London, Lyon, Madrid and Paris.
        /// </summary>
        public static readonly Order[] Orders = Products
            .SelectMany(p => Enumerable.Range(0, 4).Select(i => new Order(p.ProductID * 10 + i, p.ProductID, Cities[(p.ProductID + i) % Cities.Length])))
            .ToArray();
    }
}
