/*
 * Builds a web host with MVC, an empty plugin catalog, tenant settings and ConfigurationServices
 * behind three service interfaces, then serves one route that renders the LayoutEcommerce view
 * component.
 */
using GALREVAN.BaseContact.Business.ResPartners;
using GALREVAN.Dictionary.SystemParameters.Business;
using GALREVAN.Framework.MvcModules;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Stubs;
using Weikio.PluginFramework.Abstractions;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddSingleton<IPluginCatalog, EmptyPluginCatalog>();
builder.Services.AddSingleton<TenantSettings>();
// Each AddSingleton<TService, TImplementation> line creates its own ConfigurationServices
// instance, so these three interfaces resolve to three separate objects, not one shared object.
builder.Services.AddSingleton<IPortalSettingService, ConfigurationServices>();
builder.Services.AddSingleton<IResPartnerService, ConfigurationServices>();
builder.Services.AddSingleton<ISysParamService, ConfigurationServices>();
var app = builder.Build();
// MapControllers only maps attribute routes, so the HttpGet("/") on HomeController.Index is the
// sole route served.
app.MapControllers();
app.Run();

namespace Example
{
    public class HomeController : Controller
    {
        [HttpGet("/")]
        public IActionResult Index()
        {
            // The anonymous object's property is matched by name to a moduleViewModel parameter of
            // the component's Invoke or InvokeAsync method.
            return ViewComponent("LayoutEcommerce", new { moduleViewModel = "Default" });
        }
    }
}
