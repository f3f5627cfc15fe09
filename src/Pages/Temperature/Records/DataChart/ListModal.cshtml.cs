/*
 * Backs a modal that lists records for one client's nodes. OnGetAsync receives the client and the
 * date range from the request, fetches every node, and keeps those whose ClientId matches. It then
 * echoes the inputs into Filter so the modal form starts with them.
 */
using Zalvotia.Ics.Temperature.Infos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Records.DataChart
{
    public class ListModalModel : TemperaturePageModel
    {
        public List<SelectListItem> NodeList { get; set; }

        public TemperatureRecordFilterInput Filter { get; set; }

        private readonly ITemperatureNodeAppService _nodeService;

        public ListModalModel(ITemperatureNodeAppService nodeService)
        {
            _nodeService = nodeService;
        }

        public virtual async Task OnGetAsync(Guid clientId, DateTime startDate, DateTime endDate)
        {
            // All nodes are fetched and then filtered in memory by client. A clientId missing from
            // the request binds as Guid.Empty, and missing dates bind as DateTime.MinValue.
            var nodeResult = await _nodeService.GetAllListAsync();
            NodeList = nodeResult.Items
                .Where(x => x.ClientId == clientId)
                .Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            
            Filter = new TemperatureRecordFilterInput
            {
                StartDate = startDate,
                EndDate = endDate,
                ClientId = clientId,
            };
        }

        public class TemperatureRecordFilterInput
        {
            [Display(Name = "TemperatureRecordRecordTime")]
            public DateTime? StartDate { get; set; }

            [Display(Name = "TemperatureRecordRecordTime")]
            public DateTime? EndDate { get; set; }

            /// <summary>
            /// NodeList has no blank entry, so the node select opens on the first matching node.
            /// </summary>
            [SelectItems(nameof(NodeList))]
            [Display(Name = "TemperatureRecordNodeId")]
            public Guid? NodeId { get; set; }

            /// <summary>
            /// Hidden so the client passed in stays in the form without being editable.
            /// </summary>
            [HiddenInput]
            [Display(Name = "TemperatureRecordClientId")]
            public Guid ClientId { get; set; }
        }
    }
}
