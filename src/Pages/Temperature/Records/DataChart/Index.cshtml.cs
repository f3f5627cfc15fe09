/*
 * Prepares the data chart page's filter form. OnGetAsync loads all clients and all nodes into
 * dropdown lists and presets the record date to today. TemperatureRecordFilterInput defines the
 * form fields and takes its client options from ClientList by name. Only the node list gets a
 * blank leading entry.
 */
using Zalvotia.Ics.Temperature.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Records.DataChart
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

            // DateTime.Today is the server's local date at midnight, so the date field opens on
            // the current day.
            TemperatureRecordFilter = new TemperatureRecordFilterInput
            {
                RecordTime = DateTime.Today,
            };
        }

        public class TemperatureRecordFilterInput
        {
            [DataType(DataType.Date)]
            [Display(Name = "TemperatureRecordRecordTime")]
            public DateTime? RecordTime { get; set; }

            /// <summary>
            /// ClientId is a non-nullable Guid that defaults to Guid.Empty, and ClientList has no
            /// blank entry, so no option matches and the browser shows the first client as chosen.
            /// </summary>
            [SelectItems(nameof(ClientList))]
            [Display(Name = "TemperatureNodeClientId")]
            public Guid ClientId { get; set; }
        }
    }
}
