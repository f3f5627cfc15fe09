/*
 * Client form model; the Display name is a localization key for the label.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureClient.ViewModels;

public class CreateEditTemperatureClientViewModel
{
    [Display(Name = "TemperatureClientName")]
    public string Name { get; set; }
}
