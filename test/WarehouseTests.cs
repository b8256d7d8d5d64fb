using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.Warehouse.Tests;

public class WarehouseTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    private HttpClient Anonymous => factory.CreateClient(new() { AllowAutoRedirect = false });

    private async Task<HttpClient> SignInAsync()
    {
        var client = Anonymous;
        await client.GetAsync("/Account/Login?userName=admin");
        return client;
    }

    // Posts a modal's form as the layout's script does: with the token of its GET, to the same url.
    private static async Task<HttpStatusCode> PostAsync(HttpClient client, string url, params string[] fields)
    {
        var token = Regex.Match(await client.GetStringAsync(url), "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        var form = fields.Select(f => f.Split('=')).Select(f => KeyValuePair.Create("ViewModel." + f[0], f[1]))
            .Append(KeyValuePair.Create("__RequestVerificationToken", token));
        return (await client.PostAsync(url, new FormUrlEncodedContent(form))).StatusCode;
    }

    // Creates through CreateModal; returns the id of the Index row that shows the last field's value.
    private static async Task<string> CreateAsync(HttpClient client, string page, params string[] fields)
    {
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, $"/Warehouse/{page}/CreateModal", fields));
        var list = await client.GetStringAsync($"/Warehouse/{page}");
        return Regex.Match(list, $"{fields[^1].Split('=')[1]}</td>.*EditModal\\?Id=([^\"]+)").Groups[1].Value;
    }

    [Fact]
    public async Task Menu_shows_the_warehouse_group_to_a_signed_in_user_only()
    {
        Assert.DoesNotContain("href=\"/Warehouse", await Anonymous.GetStringAsync("/Warehouse"));
        Assert.Matches("<a href=\"/Warehouse\">Menu:Warehouse</a>\\s*<ul> <li><a href=\"/Warehouse/Areas/WarehouseArea\">.*"
            + "<a href=\"/Warehouse/Resources/WarehouseResourceType\">.*<a href=\"/Warehouse/Resources/WarehouseResource\">",
            await (await SignInAsync()).GetStringAsync("/Warehouse"));
    }

    [Fact]
    public async Task Authorized_page_sends_an_anonymous_visitor_to_sign_in()
    {
        Assert.Equal("/Account/Login", (await Anonymous.GetAsync("/Warehouse/Home")).Headers.Location.AbsolutePath);
        Assert.Equal(HttpStatusCode.OK, (await (await SignInAsync()).GetAsync("/Warehouse/Home")).StatusCode);
    }

    [Fact]
    public async Task Area_is_created_listed_shown_and_edited()
    {
        var client = await SignInAsync();
        var edit = "/Warehouse/Areas/WarehouseArea/EditModal?Id=" + await CreateAsync(client, "Areas/WarehouseArea", "Name=North");
        Assert.Contains("value=\"North\"", await client.GetStringAsync(edit));
        await PostAsync(client, edit, "Name=South");
        Assert.Contains("<td>South</td>", await client.GetStringAsync("/Warehouse/Areas/WarehouseArea"));
        Assert.DoesNotContain("North", await client.GetStringAsync("/Warehouse/Areas/WarehouseArea"));
    }

    [Fact]
    public async Task Resource_type_is_served_by_the_api_and_a_resource_of_it_is_listed()
    {
        var client = await SignInAsync();
        var id = await CreateAsync(client, "Resources/WarehouseResourceType", "Name=Pallet");
        var api = "/api/ics/warehouse/warehouse-resource-type";
        Assert.Matches($"\"totalCount\":\\d+,\"items\":.*\"name\":\"Pallet\",.*\"id\":\"{id}\"", await client.GetStringAsync(api));
        Assert.Matches($"^{{.*\"name\":\"Pallet\",.*\"id\":\"{id}\"}}$", await client.GetStringAsync($"{api}/{id}"));
        await CreateAsync(client, "Resources/WarehouseResource", $"ResourceTypeId={id}", "Name=Pallet 7");
        Assert.Contains($"<td>{id}</td><td></td><td>Pallet 7</td>", await client.GetStringAsync("/Warehouse/Resources/WarehouseResource"));
    }

    [Fact]
    public async Task Invalid_post_is_refused_and_unknown_id_is_not_found()
    {
        var client = await SignInAsync();
        var page = "/Warehouse/Resources/WarehouseResource";
        Assert.Equal(HttpStatusCode.BadRequest, await PostAsync(client, page + "/CreateModal", "ResourceTypeId=", "Name=Orphan"));
        Assert.DoesNotContain("Orphan", await client.GetStringAsync(page));
        var unknown = await client.GetAsync($"/Warehouse/Areas/WarehouseArea/EditModal?Id={Guid.NewGuid()}");
        Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
    }
}
