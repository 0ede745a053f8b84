/*
 * Hosts the MVC app with its compiled Index view, JSON kept in declared property names, and
 * node_modules files served under /lib.
 */
using Microsoft.AspNetCore.Razor.Hosting;
using Microsoft.Extensions.FileProviders;

[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_Index), "mvc.1.0.view", "/Views/Home/Index.cshtml")]

var builder = WebApplication.CreateBuilder(args);
// A null naming policy writes "CategoryID" rather than "categoryID", which the tests and the
// view's field names expect.
builder.Services.AddControllersWithViews()
    .AddJsonOptions(options => options.JsonSerializerOptions.PropertyNamingPolicy = null);

var app = builder.Build();
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
app.MapDefaultControllerRoute();
app.Run();
