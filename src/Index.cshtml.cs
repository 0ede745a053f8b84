/*
 * Renders a page with three chained Kendo combo boxes for categories, products and orders, bound
 * to the StoreViewModel fields CategoryID, ProductID and OrderID. Products cascade from CategoryID
 * and orders cascade from ProductID. Both child boxes start disabled and read their items from
 * Home controller actions with server filtering. Each read carries extra values from the
 * filterProducts and filterOrders script functions written at the end of the page.
 */
namespace AspNetCore
{
    #line 1 "/Views/Home/Index.cshtml"
    using System.Threading.Tasks;
    
    #line default
    #line hidden
    
    #line 2 "/Views/Home/Index.cshtml"
    using Microsoft.AspNetCore.Mvc;
    
    #line default
    #line hidden
    
    #line 3 "/Views/Home/Index.cshtml"
    using Kendo.Mvc.UI;
    
    #line default
    #line hidden
    
    #line 4 "/Views/Home/Index.cshtml"
    using CascadingComboBox_Demo.Models;
    
    #line default
    #line hidden
    
    #line 5 "/Views/Home/Index.cshtml"
    using Kendo.Mvc.UI.Fluent;
    
    #line default
    #line hidden
    using System;
    using System.Linq;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/_ViewImports.cshtml"
using CascadingComboBox_Demo;

#line default
#line hidden
#line 2 "/Views/_ViewImports.cshtml"
using CascadingComboBox_Demo.Models;

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
    /// <summary>
    /// Each attribute pairs a view path with a SHA1 checksum of that view's source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"6897024593f9aed57414e6136f0d68a8b6c8be79", @"/Views/Home/Index.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1440daed17137555426921a8e4bab46137be09fc", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<CascadingComboBox_Demo.Models.StoreViewModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the markup strictly in order: each heading, then its combo box, and the script
        /// block last. The method awaits nothing, so warning 1998 is disabled around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            ViewData["Title"] = "Home Page";

WriteLiteral("\r\n<h3>Categories</h3>\r\n");

// The category box reads its full list from GetCategories with no extra data. Because server
// filtering is not enabled, the Contains filter runs on the items already loaded.
Write(Html.Kendo().ComboBoxFor(m => m.CategoryID)
        .HtmlAttributes(new { style = "width:100%;" })
        .Placeholder("Select category...")
        .DataTextField("CategoryName")
        .DataValueField("CategoryID")
        .Filter(FilterType.Contains)
        .DataSource(source =>
        {
            source.Read(read =>
            {
                read.Action("GetCategories", "Home");
            });
        })
        );

            WriteLiteral("\r\n");


WriteLiteral("<h3>Products</h3>\r\n");

#line 53 "/Views/Home/Index.cshtml"
// Starts disabled and is enabled by the category box it cascades from. CascadeFrom("CategoryID")
// refers to the element id that ComboBoxFor gives to m.CategoryID.
Write(Html.Kendo().ComboBoxFor(m => m.ProductID)
          .Placeholder("Select product...")
        .HtmlAttributes(new { style = "width:100%;" })
        .DataValueField("ProductID")
        .DataTextField("ProductName")
        .Filter(FilterType.Contains)
        .Enable(false)
        .DataSource(source =>
        {
            source.Read(read =>
            {
                // The object returned by filterProducts is sent with every read. With
                // ServerFiltering, typing in the box triggers a new request instead of filtering
                // locally.
                read.Action("GetCascadeProducts", "Home")
                    .Data("filterProducts");
            })
            .ServerFiltering(true);
        })
        .CascadeFrom("CategoryID")
        );

#line default
#line hidden
WriteLiteral("\r\n \r\n<h3>Orders</h3>\r\n");

#line 76 "/Views/Home/Index.cshtml"
// AutoBind(false) stops any read when the page loads, so orders are requested only after a product
// is chosen.
Write(Html.Kendo().ComboBoxFor(m => m.OrderID)
          .HtmlAttributes(new { style = "width:100%;" })
          .Placeholder("Select order...")
          .DataTextField("ShipCity")
          .DataValueField("OrderID")
          .Filter(FilterType.Contains)
          .Enable(false)
          .DataSource(source =>
          {
              source.Read(read =>
              {
                  // Sends the selected product and the typed order text from filterOrders.
                  read.Action("GetCascadeOrders", "Home")
                      .Data("filterOrders");
              })
              .ServerFiltering(true);
          })
          .AutoBind(false)
          .CascadeFrom("ProductID")
          );

#line default
#line hidden
// These function names must match the strings passed to Data. Each function returns the parent
// box's selected value and the child's typed text, read through its kendoComboBox widget's input.
WriteLiteral(@"
<script>
    function filterProducts() {
        return {
            categories: $(""#CategoryID"").val(),
            productFilter: $(""#ProductID"").data(""kendoComboBox"").input.val()
        };
    }
    function filterOrders() {
        return {
            products: $(""#ProductID"").val(),
            orderFilter: $(""#OrderID"").data(""kendoComboBox"").input.val()
        };
    }
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor runtime sets these injected helpers before the page runs. Html is typed to
        /// StoreViewModel, so the ComboBoxFor lambdas can bind to its fields.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<CascadingComboBox_Demo.Models.StoreViewModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
