/*
 * Serves the page and three JSON lists for cascading boxes: all categories, one category's
 * products and one product's orders, each narrowed by the typed text.
 */
using CascadingComboBox_Demo.Models;
using Microsoft.AspNetCore.Mvc;

namespace CascadingComboBox_Demo.Controllers
{
    public class HomeController : Controller
    {
        public IActionResult Index() => View(new StoreViewModel());

        public JsonResult GetCategories() => Json(Store.Categories);

        /// <summary>
        /// A null id matches nothing, since comparing an int with null gives false.
        /// </summary>
        public JsonResult GetCascadeProducts(int? categories, string productFilter) =>
            Json(Store.Products.Where(p => p.CategoryID == categories && Matches(p.ProductName, productFilter)));

        public JsonResult GetCascadeOrders(int? products, string orderFilter) =>
            Json(Store.Orders.Where(o => o.ProductID == products && Matches(o.ShipCity, orderFilter)));

        /// <summary>
        /// An empty or null filter keeps every item; otherwise the match ignores case.
        /// </summary>
        static bool Matches(string text, string filter) =>
            string.IsNullOrEmpty(filter) || text.Contains(filter, StringComparison.OrdinalIgnoreCase);
    }
}
