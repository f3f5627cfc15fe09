/*
 * Supplies the node list page with a client filter. OnGetAsync loads every client into ClientList,
 * and TemperatureNodeFilterInput describes the filter form, whose ClientId select draws its
 * options from that list.
 */
using Zalvotia.Ics.Temperature.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureNode
{
    public class IndexModel : TemperaturePageModel
    {
        public List<SelectListItem> ClientList { get; set; }
        public class TemperatureNodeFilterInput
        {
            /// <summary>
            /// SelectItems names the page property that holds the options, and nameof keeps that
            /// link compile-checked if ClientList is renamed; ClientId is nullable so the blank
            /// first option can leave it empty.
            /// </summary>
            [SelectItems(nameof(ClientList))]
            [FormControlSize(AbpFormControlSize.Small)]
            [Display(Name ="TemperatureNodeClientId")]
            public Guid? ClientId { get; set; }
        }
        public TemperatureNodeFilterInput TemperatureNodeFilter { get; set; }
        private readonly ITemperatureClientAppService _clientService;
        public IndexModel(
            ITemperatureClientAppService clientService
        )
        {
            _clientService = clientService;
        }

        public virtual async Task OnGetAsync()
        {
            var result = await _clientService.GetAllListAsync();
            ClientList = result.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            ClientList.Insert(0, new SelectListItem("", ""));
        }
    }
}
