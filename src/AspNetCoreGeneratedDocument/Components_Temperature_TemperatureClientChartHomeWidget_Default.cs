/*
 * Renders a home-page card for a temperature chart: an outer card whose inline height comes from
 * Model.Height and whose data-clientid attribute comes from Model.ClientId, holding a header
 * titled with Model.Name and a body with an empty chart div. ExecuteAsync passes
 * RenderCardContentAsync as the card's child content, so the header and body render inside the
 * card's scope. Every element goes through RenderTagHelperAsync, which opens a scope, lets the
 * caller register helpers and attributes, runs them, writes the result and closes the scope.
 * Nested calls depend on each Begin being matched by its End in that order.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Threading.Tasks;
    using Zalvotia.Ics.Temperature.Localization;
    using Zalvotia.Ics.Temperature.Web.Components.Temperature.TemperatureClientChartHomeWidget;
    using Zalvotia.Ics.Theme.Home.TagHelpers;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    internal sealed class Components_Temperature_TemperatureClientChartHomeWidget_Default : RazorPage<TemperatureClientChartHomeWidgetViewModel>
    {
        /// <summary>
        /// One runner is shared by every tag helper element rendered by this page.
        /// </summary>
        private readonly TagHelperRunner _tagHelperRunner = new TagHelperRunner();
        private TagHelperScopeManager _scopeManager;

        /// <summary>
        /// Created on first use because it wraps this page's own writing-scope methods, then reused
        /// for every later element.
        /// </summary>
        private TagHelperScopeManager ScopeManager
        {
            get
            {
                if (_scopeManager == null)
                {
                    _scopeManager = new TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return _scopeManager;
            }
        }

        [RazorInject]
        public IHtmlLocalizer<TemperatureResource> L { get; private set; }

        [RazorInject]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }

        [RazorInject]
        public IUrlHelper Url { get; private set; }

        [RazorInject]
        public IViewComponentHelper Component { get; private set; }

        [RazorInject]
        public IJsonHelper Json { get; private set; }

        [RazorInject]
        public IHtmlHelper<TemperatureClientChartHomeWidgetViewModel> Html { get; private set; }

        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            await RenderTagHelperAsync(
                "eui-home-card",
                "08808778d1fe7371d1fa275f2a03aac295ac696d357f379934f0d663ffa5051d4911",
                RenderCardContentAsync,
                context =>
                {
                    // Registering the helper on the context is what makes the runner execute it
                    // for this element.
                    var card = CreateTagHelper<EuiHomeCardTagHelper>();
                    context.Add(card);

                    // The 2 is the count of value parts added next; a Height of "200px" yields
                    // style="height:200px", with the literal flag true for "height:" and false for
                    // the model value.
                    BeginAddHtmlAttributeValues(context, "style", 2, HtmlAttributeValueStyle.DoubleQuotes);
                    AddHtmlAttributeValue("", 364, "height:", 364, 7, true);
                    AddHtmlAttributeValue("", 371, Model.Height, 371, 13, false);
                    EndAddHtmlAttributeValues(context);

                    // Model.ClientId is written into a capture buffer, so it is encoded once
                    // there; Html.Raw keeps it from being encoded again as the attribute value.
                    BeginWriteTagHelperAttribute();
                    Write(Model.ClientId);
                    var clientId = EndWriteTagHelperAttribute();
                    context.AddHtmlAttribute("data-clientid", Html.Raw(clientId), HtmlAttributeValueStyle.DoubleQuotes);
                });
        }

        private async Task RenderCardContentAsync()
        {
            WriteLiteral("\r\n    ");
            await RenderTagHelperAsync(
                "eui-home-card-header",
                "08808778d1fe7371d1fa275f2a03aac295ac696d357f379934f0d663ffa5051d5206",
                () => Task.CompletedTask,
                context =>
                {
                    var header = CreateTagHelper<EuiHomeCardHeaderTagHelper>();
                    context.Add(header);

                    BeginWriteTagHelperAttribute();
                    Write(Model.Name);
                    // The title is both set on the helper and recorded on the context, so the
                    // helper reads it and it also appears in the element's attribute list.
                    header.Title = EndWriteTagHelperAttribute();
                    context.AddTagHelperAttribute("title", header.Title, HtmlAttributeValueStyle.DoubleQuotes);
                });

            WriteLiteral("\r\n    ");
            await RenderTagHelperAsync(
                "eui-home-card-body",
                "08808778d1fe7371d1fa275f2a03aac295ac696d357f379934f0d663ffa5051d7013",
                () =>
                {
                    // The div is written empty; nothing in this page fills it.
                    WriteLiteral("\n        <div b-gnh7srh896 class=\"my-chart\"></div>\r\n    ");
                    return Task.CompletedTask;
                },
                context => context.Add(CreateTagHelper<EuiHomeCardBodyTagHelper>()));

            WriteLiteral("\r\n");
        }

        private async Task RenderTagHelperAsync(string tagName, string uniqueId, Func<Task> childContent, Action<TagHelperExecutionContext> configure)
        {
            // Begin pushes a new execution context; child content run later by this context
            // renders nested elements inside it.
            var context = ScopeManager.Begin(tagName, TagMode.StartTagAndEndTag, uniqueId, childContent);
            configure(context);

            await _tagHelperRunner.RunAsync(context);
            // When no helper has replaced the content, the element's own child markup is rendered
            // to fill it.
            if (!context.Output.IsContentModified)
            {
                await context.SetOutputContentAsync();
            }

            // The output is written while this context is still open; End then pops it so the
            // enclosing element becomes current again.
            Write(context.Output);
            ScopeManager.End();
        }
    }
}
#pragma warning restore 1591
