/*
 * Boots the whole app in memory and checks the rendered combo box markup and scripts and the JSON
 * each cascade endpoint returns.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class HomeTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    readonly HttpClient client = factory.CreateClient();

    [Fact]
    public async Task PageRendersTheThreeCascadingComboBoxes()
    {
        var page = await client.GetStringAsync("/");

        Assert.Contains("<title>Home Page</title>", page);
        Assert.Contains("<input id=\"CategoryID\" name=\"CategoryID\" style=\"width:100%;\" type=\"text\" value=\"\" />", page);
        // The handler appears unquoted as filterProducts because the function converter writes its
        // name raw.
        Assert.Contains("\"enable\":false,\"dataSource\":{\"transport\":{\"read\":{\"url\":\"/Home/GetCascadeProducts\",\"data\":filterProducts}},\"serverFiltering\":true},\"cascadeFrom\":\"CategoryID\"", page);
        Assert.Contains("\"autoBind\":false,\"cascadeFrom\":\"ProductID\"", page);
    }

    [Fact]
    public async Task CategoriesComeBackWithTheNamesTheViewReads() =>
        Assert.StartsWith("[{\"CategoryID\":1,\"CategoryName\":\"Fruit\"},", await client.GetStringAsync("/Home/GetCategories"));

    [Fact]
    public async Task ListsNarrowToTheChosenItemAndTheTypedText()
    {
        // "APP" matches Apple and Pineapple regardless of case but not Banana; Apple Pie also
        // matches, yet it belongs to category 3.
        Assert.Equal("[{\"ProductID\":1,\"ProductName\":\"Apple\",\"CategoryID\":1},{\"ProductID\":3,\"ProductName\":\"Pineapple\",\"CategoryID\":1}]",
            await client.GetStringAsync("/Home/GetCascadeProducts?categories=1&productFilter=APP"));
        // Product 1's orders go to London, Lyon, Madrid and Paris, and only London and Lyon
        // contain "on".
        Assert.Equal("[{\"OrderID\":10,\"ProductID\":1,\"ShipCity\":\"London\"},{\"OrderID\":11,\"ProductID\":1,\"ShipCity\":\"Lyon\"}]",
            await client.GetStringAsync("/Home/GetCascadeOrders?products=1&orderFilter=ON"));
        // Category 2 has products, but none contains "zzz", so the list comes back empty.
        Assert.Equal("[]", await client.GetStringAsync("/Home/GetCascadeProducts?categories=2&productFilter=zzz"));
    }
}
