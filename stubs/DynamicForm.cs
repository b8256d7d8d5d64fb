// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc.UI.Bootstrap form tag helpers: <abp-dynamic-form abp-model="..." />.
using System.Text.Encodings.Web;
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

// Shown read-only, and still posted.
[AttributeUsage(AttributeTargets.Property)]
public class ReadOnlyInputAttribute : Attribute;

// A form posting back to the current path and query, with a labelled field per property of the model.
[HtmlTargetElement("abp-dynamic-form", TagStructure = TagStructure.WithoutEndTag)]
public class AbpDynamicFormTagHelper(IHtmlGenerator htmlGenerator) : TagHelper
{
    [HtmlAttributeName("abp-model")]
    public ModelExpression Model { get; set; }
    [ViewContext]
    [HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        var request = ViewContext.HttpContext.Request;
        output.TagName = "form";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("method", "post");
        output.Attributes.SetAttribute("action", $"{request.PathBase}{request.Path}{request.QueryString}");
        output.Content.AppendHtml(htmlGenerator.GenerateAntiforgery(ViewContext));
        foreach (var property in Model.ModelExplorer.Properties)
        {
            var metadata = (DefaultModelMetadata)property.Metadata;
            var attributes = metadata.Attributes.PropertyAttributes;
            var type = metadata.UnderlyingOrModelType;
            var name = Attribute("name", $"{Model.Name}.{metadata.PropertyName}");
            var value = property.Model switch
            {
                DateTime time => time.ToString("yyyy-MM-ddTHH:mm"),
                Guid id when id == Guid.Empty => "",
                var model => model?.ToString(),
            };
            var hidden = attributes.OfType<HiddenInputAttribute>().Any();
            var readOnly = attributes.OfType<ReadOnlyInputAttribute>().Any() ? " readonly" : "";
            var selector = attributes.OfType<EasySelectorAttribute>().FirstOrDefault();
            // EasyAbp's selector loads its options from Url; this one renders only an empty option
            // and the data-* attributes, so no choices are listed here.
            var field = selector != null
                ? $"<select{name}{readOnly}{Attribute("data-url", selector.Url)}{Attribute("data-value-key", selector.ValueKey)}"
                  + $"{Attribute("data-name-key", selector.NameKeys)}{Attribute("data-value", value)}><option value=\"\"></option></select>"
                : type.IsEnum
                ? $"<select{name}{readOnly}>{string.Concat(Enum.GetNames(type).Select(n => $"<option{(n == value ? " selected" : "")}>{n}</option>"))}</select>"
                : $"<input type=\"{(hidden ? "hidden" : InputType(type))}\"{name}{readOnly}{Attribute("value", value)}>";
            output.Content.AppendHtml(hidden ? field : $"<label>{HtmlEncoder.Default.Encode(metadata.GetDisplayName())} {field}</label>");
        }
        output.Content.AppendHtml("<button type=\"submit\">Save</button>");
    }

    private static string InputType(Type type) => type == typeof(DateTime) ? "datetime-local"
        : Type.GetTypeCode(type) is >= TypeCode.SByte and <= TypeCode.Decimal ? "number" : "text";

    private static string Attribute(string name, string value)
        => value == null ? "" : $" {name}=\"{HtmlEncoder.Default.Encode(value)}\"";
}
