/*
 * Node form models: create picks a client and a name, and edit only renames; Display names are
 * keys resolved through the data-annotation localizer.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureNode.ViewModels;

public class CreateTemperatureNodeViewModel
{
    [Display(Name = "TemperatureNodeClientId")]
    public Guid ClientId { get; set; }

    [Display(Name = "TemperatureNodeName")]
    public string Name { get; set; }
}

public class EditTemperatureNodeViewModel
{
    [Display(Name = "TemperatureNodeName")]
    public string Name { get; set; }
}
