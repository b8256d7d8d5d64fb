// The example host: starts the Warehouse module on the in-memory database, with a sign-in stand-in.
using System.Net;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Volo.Abp.MemoryDb;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Warehouse;
using Zalvotia.Ics.Warehouse.Web;

var builder = WebApplication.CreateBuilder(args);
// Loads WarehouseHostModule and, through its DependsOn chain, every module it needs, dependencies
// first.
builder.Services.AddApplication<WarehouseHostModule>();
// The cookie handler's default login path is /Account/Login, so a challenged request that is not
// signed in lands on the endpoint below with ReturnUrl in the query.
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
var app = builder.Build();
app.MapGet("/", () => Results.Redirect("/Warehouse"));
// Sign-in stand-in: no password, no user store; the name given is signed in.
app.MapGet("/Account/Login", async (HttpContext context, string userName, string returnUrl) =>
{
    // Without a name, answers a form that submits by GET back to this URL, carrying ReturnUrl in a
    // hidden field.
    if (string.IsNullOrEmpty(userName))
    {
        return Results.Content($"<form><input name=\"userName\"><input type=\"hidden\" name=\"ReturnUrl\" " +
            $"value=\"{WebUtility.HtmlEncode(returnUrl)}\"><button>Sign in</button></form>", "text/html");
    }
    var identity = new ClaimsIdentity([new Claim(ClaimTypes.Name, userName)], CookieAuthenticationDefaults.AuthenticationScheme);
    await context.SignInAsync(new ClaimsPrincipal(identity));
    // LocalRedirect throws for a non-local URL, so ReturnUrl cannot send the browser to another
    // host.
    return Results.LocalRedirect(string.IsNullOrEmpty(returnUrl) ? "/" : returnUrl);
});
app.MapRazorPages();
app.MapControllers();
app.Run();

[DependsOn(typeof(WarehouseWebModule), typeof(WarehouseApplicationModule), typeof(AbpMemoryDbModule))]
public class WarehouseHostModule : AbpModule
{
}

public partial class Program
{
}
