// Stand-in for the Kendo.Mvc server wrappers, which no registry here serves: only the members that
// Views/Home/Index.cshtml calls. Each combo box writes its input and a script that hands the options
// the view set on to kendo-ui-core's kendoComboBox once the page is ready.
using System.Linq.Expressions;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Only Contains is defined here, while the Kendo library's FilterType also offers StartsWith
    /// and EndsWith.
    /// </summary>
    public enum FilterType { Contains }

    public static class HtmlHelperExtensions
    {
        public static WidgetFactory<TModel> Kendo<TModel>(this IHtmlHelper<TModel> html) => new(html);
    }

    public class WidgetFactory<TModel>(IHtmlHelper<TModel> html)
    {
        public ComboBoxBuilder ComboBoxFor<TValue>(Expression<Func<TModel, TValue>> expression) =>
            new(html.IdFor(expression), attributes => html.TextBoxFor(expression, attributes),
                html.ViewContext.HttpContext.RequestServices.GetRequiredService<IUrlHelperFactory>().GetUrlHelper(html.ViewContext));
    }
}

namespace Kendo.Mvc.UI.Fluent
{
    public class ComboBoxBuilder(string id, Func<object, IHtmlContent> input, IUrlHelper url) : IHtmlContent
    {
        readonly Dictionary<string, object> options = new();
        object attributes;

        public ComboBoxBuilder HtmlAttributes(object value) { attributes = value; return this; }
        public ComboBoxBuilder Placeholder(string value) => Set("placeholder", value);
        public ComboBoxBuilder DataTextField(string value) => Set("dataTextField", value);
        public ComboBoxBuilder DataValueField(string value) => Set("dataValueField", value);
        public ComboBoxBuilder Filter(FilterType value) => Set("filter", value.ToString().ToLowerInvariant());
        public ComboBoxBuilder Enable(bool value) => Set("enable", value);
        public ComboBoxBuilder AutoBind(bool value) => Set("autoBind", value);
        public ComboBoxBuilder CascadeFrom(string value) => Set("cascadeFrom", value);

        public ComboBoxBuilder DataSource(Action<DataSourceBuilder> configure)
        {
            var source = new DataSourceBuilder(url);
            configure(source);
            return Set("dataSource", source.Options);
        }

        ComboBoxBuilder Set(string name, object value) { options[name] = value; return this; }

        public void WriteTo(TextWriter writer, HtmlEncoder encoder)
        {
            input(attributes).WriteTo(writer, encoder);
            writer.Write($"<script>$(function () {{ $(\"#{id}\").kendoComboBox({JsonSerializer.Serialize(options)}); }});</script>");
        }
    }

    public class DataSourceBuilder(IUrlHelper url)
    {
        internal readonly Dictionary<string, object> Options = new();

        public DataSourceBuilder Read(Action<ReadBuilder> configure)
        {
            var read = new ReadBuilder(url);
            configure(read);
            Options["transport"] = new { read = read.Options };
            return this;
        }

        public DataSourceBuilder ServerFiltering(bool value) { Options["serverFiltering"] = value; return this; }
    }

    public class ReadBuilder(IUrlHelper url)
    {
        internal readonly Dictionary<string, object> Options = new();

        public ReadBuilder Action(string action, string controller) { Options["url"] = url.Action(action, controller); return this; }
        public ReadBuilder Data(string handler) { Options["data"] = new Function(handler); return this; }
    }

    // A global function named in the view, written into the options as the function itself.
    [JsonConverter(typeof(FunctionConverter))]
    record Function(string Name);

    class FunctionConverter : JsonConverter<Function>
    {
        public override Function Read(ref Utf8JsonReader reader, Type type, JsonSerializerOptions options) => throw new NotSupportedException();
        public override void Write(Utf8JsonWriter writer, Function value, JsonSerializerOptions options) => writer.WriteRawValue(value.Name, true);
    }
}
