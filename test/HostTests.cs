/*
 * Integration tests that run the whole host in memory over HTTP: each test instance gets its own
 * server and a fresh temporary SQLite file, seeds rows straight through the DbContext, then checks
 * rendered HTML and the JSON API. Modal posts first GET the page for its antiforgery token; the
 * client keeps the matching cookie.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Temperature.Infos.Dtos;
using Zalvotia.Ics.Temperature.Records.Dtos;
using Xunit;

namespace Zalvotia.Ics.Temperature.Tests;

public class HostTests
{
    private readonly WebApplicationFactory<Program> _host = Start();
    private readonly HttpClient _client;

    public HostTests() => _client = _host.CreateClient();

    /// <summary>
    /// Points the Default connection string at a new empty temp file; the optional pair lets one
    /// test override one more setting.
    /// </summary>
    private static WebApplicationFactory<Program> Start(string setting = "", string value = "") => new WebApplicationFactory<Program>()
        .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()).UseSetting(setting, value));

    /// <summary>
    /// The id is made first so callers can build entities around it; entity(id) runs inside this
    /// call, so lambdas capturing a loop variable see its current value.
    /// </summary>
    private Guid Add(Func<Guid, object> entity)
    {
        using var scope = _host.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<TemperatureDbContext>();
        var id = Guid.NewGuid();
        db.Add(entity(id));
        db.SaveChanges();
        return id;
    }

    private Guid AddClient(string name) => Add(id => new TemperatureClient { Id = id, Name = name });

    private async Task<IReadOnlyList<T>> Get<T>(string url) => (await _client.GetFromJsonAsync<ListResultDto<T>>(url)).Items;

    /// <summary>
    /// The fields alternate name and value; after the token pair is appended, Chunk(2) pairs them,
    /// so ("ViewModel.Name", "A") posts ViewModel.Name=A plus the token. Any status but 204 fails.
    /// </summary>
    private async Task PostModal(string url, params string[] fields)
    {
        var token = Regex.Match(await _client.GetStringAsync(url), "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        var form = fields.Append("__RequestVerificationToken").Append(token).Chunk(2).Select(f => KeyValuePair.Create(f[0], f[1]));
        Assert.Equal(HttpStatusCode.NoContent, (await _client.PostAsync(url, new FormUrlEncodedContent(form))).StatusCode);
    }

    [Fact]
    public async Task HomeShowsMenuAndClientCard()
    {
        // Angle brackets in the name check that the card HTML-encodes it.
        var id = AddClient("Boiler <1>");
        var html = await _client.GetStringAsync("/");
        Assert.All(new[] { "Temperature clients", "Temperature nodes", "Temperature records", "Temperature chart" }, m => Assert.Contains(m, html));
        Assert.Matches($"<section style=\"height:300px\" data-clientid=\"{id}\">\\s*<h3>Boiler &lt;1&gt;</h3>\\s*<div>\\s*<div [^>]*class=\"my-chart\">", html);
    }

    [Fact]
    public async Task PageIsRefusedWithoutItsPermission()
    {
        // Overrides the first StandInUser:Permissions entry; the client page must then answer 403
        // while the node and chart pages still open.
        var client = Start("StandInUser:Permissions:0").CreateClient();
        Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync("/Temperature/Infos/TemperatureClient")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Temperature/Infos/TemperatureNode")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Temperature/Records/DataChart")).StatusCode);
    }

    [Fact]
    public async Task ClientsAreCreatedAndEdited()
    {
        const string pages = "/Temperature/Infos/TemperatureClient/";
        await PostModal(pages + "CreateModal", "ViewModel.Name", "A");
        await PostModal(pages + "CreateModal", "ViewModel.Name", "B");
        // The API sorts by name, so index 1 is B.
        var url = pages + "EditModal?id=" + (await Get<TemperatureClientDto>("/api/temperature/clients"))[1].Id;
        Assert.Contains("value=\"B\"", await _client.GetStringAsync(url));
        await PostModal(url, "ViewModel.Name", "C");
        // A then C: the rename kept B's row, and the order now follows the new name.
        Assert.Equal(["A", "C"], (await Get<TemperatureClientDto>("/api/temperature/clients")).Select(c => c.Name));
    }

    [Fact]
    public async Task NodesAreCreatedForTheirClientAndEdited()
    {
        const string pages = "/Temperature/Infos/TemperatureNode/";
        var a = AddClient("A");
        Assert.Contains($"<option value=\"{a}\">A</option>", await _client.GetStringAsync(pages + "CreateModal"));
        await PostModal(pages + "CreateModal", "ViewModel.ClientId", a.ToString(), "ViewModel.Name", "N1");
        var url = pages + "EditModal?id=" + Add(id => new TemperatureNode { Id = id, ClientId = a, Name = "N2" });
        Assert.Contains("value=\"N2\"", await _client.GetStringAsync(url));
        await PostModal(url, "ViewModel.Name", "N3");
        // Both nodes stay on client a: N1 comes from the form, and N3 was renamed without its
        // ClientId changing.
        Assert.Equal([$"{a} N1", $"{a} N3"], (await Get<TemperatureNodeDto>("/api/temperature/nodes")).Select(x => $"{x.ClientId} {x.Name}"));
    }

    [Fact]
    public async Task RecordsAreTheClientsInTheRangeOldestFirst()
    {
        var (a, b) = (AddClient("A"), AddClient("B"));
        var nodes = new[] { a, a, b }.Select((c, i) => Add(id => new TemperatureNode { Id = id, ClientId = c, Name = "N" + i })).ToArray();
        // Record i takes node i/3, client a when i<6, day 3 - i%3 and hour 8 + i/3, so client a
        // has N0 at 08:00 and N1 at 09:00 on days 1 to 3.
        for (var i = 0; i < 9; i++)
            Add(id => new TemperatureRecord { Id = id, ClientId = i < 6 ? a : b, NodeId = nodes[i / 3], RecordTime = new DateTime(2026, 12, 3 - i % 3, 8 + i / 3, 0, 0) });
        // The end bound is inclusive: day 3 at 08:00 counts but 09:00 does not, and day 1 falls
        // before the start, leaving three readings in time order.
        async Task<string> Records(string query) => string.Join(",", (await Get<TemperatureRecordDto>(
            $"/api/temperature/records?{query}&clientId={a}&startDate=2026-12-02&endDate=2026-12-03T08:00:00")).Select(r => $"{r.NodeName} {r.RecordTime:dd HH}"));
        Assert.Equal("N0 02 08,N1 02 09,N0 03 08", await Records(""));
        Assert.Equal("N1 02 09", await Records("nodeId=" + nodes[1]));
        // startDate now appears twice; binding takes the first, a start after the end, so nothing
        // matches.
        Assert.Equal("", await Records("startDate=2026-12-05"));
    }

    [Fact]
    public async Task ListModalOffersOnlyTheClientsNodes()
    {
        var a = AddClient("A");
        Add(id => new TemperatureNode { Id = id, ClientId = a, Name = "NA" });
        Add(id => new TemperatureNode { Id = id, ClientId = AddClient("B"), Name = "NB" });
        Assert.Matches($"<option value=\"{a}\">A</option>(?s:.*)NA(?s:.*)NB", await _client.GetStringAsync("/Temperature/Records/DataChart"));
        var url = "/Temperature/Records/DataChart/ListModal?startDate=2026-12-01&endDate=2026-12-01T23:59:59&clientId=";
        // For client a the hidden field carries its id and the select offers only NA; an unknown
        // client gets an empty select.
        Assert.Matches($"type=\"hidden\"[^>]* value=\"{a}\"(?s:.*)<select[^>]*>\\s*<option[^>]*>NA</option>\\s*</select>", await _client.GetStringAsync(url + a));
        Assert.Matches("<select[^>]*></select>", await _client.GetStringAsync(url + Guid.NewGuid()));
    }
}
