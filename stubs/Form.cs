// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc.UI.Bootstrap form attributes.
// The views fill each select from the list that SelectItems names.
#pragma warning disable CS9113 // the arguments only mark the property
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public class SelectItemsAttribute(string itemsListPropertyName) : Attribute;

public class FormControlSizeAttribute(AbpFormControlSize size) : Attribute;

public enum AbpFormControlSize
{
    Small
}
