/*
 * Runs the web app in-process and drives it over HTTP. A client signs in through the login URL,
 * fetches each modal form for its antiforgery token and posts it back with fields prefixed
 * "ViewModel.". Results are checked by regex over page HTML and the JSON API. The class fixture
 * shares one factory across the tests, so stored data carries over between them, and each test
 * uses its own names or fresh Guids.
 */
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.Warehouse.Tests;

public class WarehouseTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    private const string Areas = "/Warehouse/Areas/", Resources = "/Warehouse/Resources/";

    /// <summary>
    /// Each read builds a new client with its own cookies. Redirects are not followed, so a test
    /// sees the 302, 204 or 400 itself.
    /// </summary>
    private HttpClient Anonymous => factory.CreateClient(new() { AllowAutoRedirect = false });

    private async Task<HttpClient> SignInAsync()
    {
        var client = Anonymous;
        // The response is discarded; the sign-in cookie it sets stays in this client for later
        // requests.
        await client.GetAsync("/Account/Login?userName=admin");
        return client;
    }

    // Posts a modal's form as the layout's script does: with the token of its GET, to the same url.
    private static async Task<HttpStatusCode> PostAsync(HttpClient client, string url, params string[] fields)
    {
        // If the page has no matching hidden input, the group is empty and an empty token is
        // posted.
        var token = Regex.Match(await client.GetStringAsync(url), "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        // Each "Key=Value" is split on '=', so "ResourceTypeId=" posts an empty
        // ViewModel.ResourceTypeId.
        var form = fields.Select(f => f.Split('=')).Select(f => KeyValuePair.Create("ViewModel." + f[0], f[1]));
        return (await client.PostAsync(url, new FormUrlEncodedContent(form.Append(new("__RequestVerificationToken", token))))).StatusCode;
    }

    // Creates through CreateModal; returns the id of the Index row whose last cell is the last field's value.
    private static async Task<string> CreateAsync(HttpClient client, string page, params string[] fields)
    {
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, page + "/CreateModal", fields));
        // For "Name=North" the pattern is "North</td>.*Id=([^\"]+)". The value is not escaped, '.'
        // stops at a newline, and the greedy ".*" takes the last Id= on that line.
        return Regex.Match(await client.GetStringAsync(page), fields[^1].Split('=')[1] + "</td>.*Id=([^\"]+)").Groups[1].Value;
    }

    [Fact]
    public async Task Menu_shows_the_warehouse_group_to_a_signed_in_user_only()
    {
        Assert.DoesNotContain("Menu:Warehouse</a>", await Anonymous.GetStringAsync("/Warehouse"));
        // The three links must appear in this order inside the group's list.
        Assert.Matches("href=\"/Warehouse\">Menu:Warehouse</a>\\s*<ul> <li><a href=\"/Warehouse/Areas/WarehouseArea\">.*"
            + "href=\"/Warehouse/Resources/WarehouseResourceType\">.*href=\"/Warehouse/Resources/WarehouseResource\"",
            await (await SignInAsync()).GetStringAsync("/Warehouse"));
    }

    [Fact]
    public async Task Authorized_page_sends_an_anonymous_visitor_to_sign_in()
    {
        // Location is readable only because redirects are not followed.
        Assert.Equal("/Account/Login", (await Anonymous.GetAsync("/Warehouse/Home")).Headers.Location.AbsolutePath);
        Assert.Equal(HttpStatusCode.OK, (await (await SignInAsync()).GetAsync("/Warehouse/Home")).StatusCode);
    }

    [Fact]
    public async Task Area_is_created_listed_shown_and_edited()
    {
        var client = await SignInAsync();
        var edit = Areas + "WarehouseArea/EditModal?Id=" + await CreateAsync(client, Areas + "WarehouseArea", "Name=North");
        Assert.Contains("value=\"North\"", await client.GetStringAsync(edit));
        await PostAsync(client, edit, "Name=South");
        // The lookahead checks that no "North" follows "South" on the same line.
        Assert.Matches("<td>South</td>(?!.*North)", await client.GetStringAsync(Areas + "WarehouseArea"));
    }

    [Fact]
    public async Task Resource_type_is_served_by_the_api_and_a_resource_of_it_is_listed()
    {
        var client = await SignInAsync();
        var id = await CreateAsync(client, Resources + "WarehouseResourceType", "Name=Pallet");
        var api = "/api/ics/warehouse/warehouse-resource-type";
        Assert.Matches($"\"totalCount\":\\d+,\"items\":.*\"name\":\"Pallet\",.*\"id\":\"{id}\"", await client.GetStringAsync(api));
        // A single item is served as one bare JSON object.
        Assert.Matches($"^{{.*\"name\":\"Pallet\",.*\"id\":\"{id}\"}}$", await client.GetStringAsync($"{api}/{id}"));
        await CreateAsync(client, Resources + "WarehouseResource", $"ResourceTypeId={id}", "Name=Pallet 7");
        // The cells are the type id, an empty cell, then the name.
        Assert.Contains($"<td>{id}</td><td></td><td>Pallet 7</td>", await client.GetStringAsync(Resources + "WarehouseResource"));
    }

    [Fact]
    public async Task Invalid_post_is_refused_and_unknown_id_is_not_found()
    {
        var client = await SignInAsync();
        var page = Resources + "WarehouseResource";
        // An empty required id is refused with 400, and nothing is listed after it.
        Assert.Equal(HttpStatusCode.BadRequest, await PostAsync(client, page + "/CreateModal", "ResourceTypeId=", "Name=Orphan"));
        Assert.DoesNotContain("Orphan", await client.GetStringAsync(page));
        page = Areas + "WarehouseAreaResourceRecord";
        // A fresh Guid makes the DoesNotContain check independent of other tests' rows.
        var resource = Guid.NewGuid().ToString();
        Assert.Equal(HttpStatusCode.BadRequest, await PostAsync(client, page + "/CreateModal", "AreaId=", "ResourceId=" + resource));
        Assert.DoesNotContain(resource, await client.GetStringAsync(page));
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"{page}/EditModal?Id={Guid.NewGuid()}")).StatusCode);
    }

    [Fact]
    public async Task Resource_types_of_an_area_are_listed_on_its_page_only_and_edited_by_their_key()
    {
        var client = await SignInAsync();
        var a = await CreateAsync(client, Areas + "WarehouseArea", "Name=Dock A");
        var type = await CreateAsync(client, Resources + "WarehouseResourceType", "Name=Crate");
        var page = Areas + "WarehouseAreaResourceType";
        // The AreaId query pre-fills the area's name in the form.
        Assert.Contains("value=\"Dock A\"", await client.GetStringAsync($"{page}/CreateModal?AreaId={a}"));
        await PostAsync(client, $"{page}/CreateModal?AreaId={a}", $"AreaId={a}", $"ResourceTypeId={type}", "MaxCount=5");
        // The link is keyed by both AreaId and ResourceTypeId rather than one Id.
        var edit = $"{page}/EditModal?AreaId={a}&ResourceTypeId={type}";
        Assert.Matches("value=\"Dock A\".*value=\"5\"", await client.GetStringAsync(edit));
        await PostAsync(client, edit, $"AreaId={a}", $"ResourceTypeId={type}", "MaxCount=9");
        Assert.Contains($"<td>{type}</td><td>9</td>", await client.GetStringAsync($"{page}?AreaId={a}"));
        var b = await CreateAsync(client, Areas + "WarehouseArea", "Name=Dock B");
        // The list is filtered by AreaId, so area b does not show a type linked only to area a.
        Assert.DoesNotContain(type, await client.GetStringAsync($"{page}?AreaId={b}"));
    }

    [Fact]
    public async Task Area_resource_record_is_created_listed_and_its_status_edited()
    {
        var client = await SignInAsync();
        // The area and type ids are fresh Guids, not created rows. Status=In comes last, so
        // CreateAsync finds the row by "In</td>".
        string[] fields = ["AreaId=" + Guid.NewGuid(), "ResourceTypeId=" + Guid.NewGuid(), "InTime=2026-12-11T08:30", "OutTime=2026-12-11T17:00", "Status=In"];
        var page = Areas + "WarehouseAreaResourceRecord";
        var edit = page + "/EditModal?Id=" + await CreateAsync(client, page, fields);
        Assert.Matches("value=\"2026-12-11T08:30\".*\"2026-12-11T17:00\".*<option selected>In<", await client.GetStringAsync(edit));
        // Reposts every field except the last, with Status changed to Out.
        await PostAsync(client, edit, [.. fields[..^1], "Status=Out"]);
        Assert.Contains("<td>Out</td>", await client.GetStringAsync(page));
    }
}
