/*
 * Declares the AutoMapper maps the web pages use between application DTOs and form view models.
 * Each direction is declared on its own, with no reverse maps. Node editing therefore needs one
 * map to load the DTO into the view model and another to turn the view model into the update DTO.
 */
using AutoMapper;
using Zalvotia.Ics.Temperature.Infos.Dtos;
using Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureClient.ViewModels;
using Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureNode.ViewModels;

namespace Zalvotia.Ics.Temperature.Web;

public class TemperatureWebAutoMapperProfile : Profile
{
    public TemperatureWebAutoMapperProfile()
    {
        CreateMap<TemperatureClientDto, CreateEditTemperatureClientViewModel>();
        CreateMap<CreateEditTemperatureClientViewModel, CreateUpdateTemperatureClientDto>();
        
        CreateMap<TemperatureNodeDto, EditTemperatureNodeViewModel>();
        CreateMap<CreateTemperatureNodeViewModel, CreateTemperatureNodeDto>();
        CreateMap<EditTemperatureNodeViewModel, UpdateTemperatureNodeDto>();
    }
}
