// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc.UI.Bootstrap form attributes (no registry serves them).
// The views fill each select from the list that SelectItems names.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public class SelectItemsAttribute(string itemsListPropertyName) : Attribute
{
    public string ItemsListPropertyName { get; } = itemsListPropertyName;
}

public class FormControlSizeAttribute(AbpFormControlSize size) : Attribute
{
    public AbpFormControlSize Size { get; } = size;
}

public enum AbpFormControlSize
{
    Small
}
