/*
 * Prepares the temperature record list page's filter. OnGetAsync loads all clients and nodes into
 * dropdown lists and presets a date range that runs from one month ago through the end of today.
 * TemperatureRecordFilterInput holds that range and a client choice drawn from ClientList.
 */
using Zalvotia.Ics.Temperature.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Records.TemperatureRecord
{
    public class IndexModel : TemperaturePageModel
    {
        public List<SelectListItem> ClientList { get; set; }

        public List<SelectListItem> NodeList { get; set; }

        public TemperatureRecordFilterInput TemperatureRecordFilter { get; set; }

        private readonly ITemperatureClientAppService _clientService;
        private readonly ITemperatureNodeAppService _nodeService;
        public IndexModel(
            ITemperatureClientAppService clientService,
            ITemperatureNodeAppService nodeService)
        {
            _clientService = clientService;
            _nodeService = nodeService;
        }

        public virtual async Task OnGetAsync()
        {
            var clientResult = await _clientService.GetAllListAsync();
            ClientList = clientResult.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();

            var nodeResult = await _nodeService.GetAllListAsync();
            NodeList = nodeResult.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            NodeList.Insert(0, new SelectListItem("", ""));

            // Example: with today at 00:00, StartDate is the same day one month earlier at 00:00,
            // and EndDate is tomorrow at 00:00 minus one second, which is today at 23:59:59. From
            // the 31st, AddMonths clamps to the last day of a shorter month.
            TemperatureRecordFilter = new TemperatureRecordFilterInput
            {
                StartDate = DateTime.Today.AddMonths(-1),
                EndDate = DateTime.Today.AddDays(1).AddSeconds(-1)
            };
        }

        public class TemperatureRecordFilterInput
        {
            [Display(Name = "TemperatureRecordRecordTime")]
            public DateTime? StartDate { get; set; }

            [Display(Name = "TemperatureRecordRecordTime")]
            public DateTime? EndDate { get; set; }

            /// <summary>
            /// Non-nullable, and ClientList has no blank option, so the form opens on the first
            /// client.
            /// </summary>
            [SelectItems(nameof(ClientList))]
            [Display(Name ="TemperatureRecordClientId")]
            public Guid ClientId { get; set; }
        }
    }
}
