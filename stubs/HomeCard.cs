// Stand-in for the maker's home theme card tag helpers: a card, its
// header showing the title and its body, as plain HTML.
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Zalvotia.Ics.Theme.Home.TagHelpers;

public class EuiHomeCardTagHelper : TagHelper
{
    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "section";
    }
}

public class EuiHomeCardHeaderTagHelper : TagHelper
{
    public string Title { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "h3";
        // Title arrives HTML-encoded already.
        output.Content.SetHtmlContent(Title);
    }
}

public class EuiHomeCardBodyTagHelper : TagHelper
{
    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "div";
    }
}
