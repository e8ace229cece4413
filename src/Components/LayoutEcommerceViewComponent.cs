/*
 * Builds and renders the e-commerce layout for one application. The application id comes from
 * configuration and drives four sequential lookups: the portal setting, a single partner record,
 * and two system-parameter categories. All four results go into a LayoutEcommerceViewModel, and
 * the caller's string picks the view that renders it.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using GALREVAN.BaseContact.Business.ResPartners;
using GALREVAN.Dictionary.SystemParameters.Business;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalModules.LayoutEcommerce.Models;
using GALREVAN.ResContacts.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using Weikio.PluginFramework.Abstractions;

namespace GALREVAN.PortalModules.LayoutEcommerce.Components
{
    public class LayoutEcommerceViewComponent : BaseMvcComponent
    {
        private readonly IPortalSettingService _portalSettingService;
        private readonly IConfiguration _configuration;
        private readonly IResPartnerService _resPartnerService;
        private readonly ISysParamService _sysParamService;

        public LayoutEcommerceViewComponent(IServiceProvider serviceProvider,
                                       IPluginCatalog pluginCatalog,
                                       IPortalSettingService portalSettingService,
                                       TenantSettings tenantSetting,
                                       IConfiguration configuration,
                                       IResPartnerService resPartnerService,
                                       ISysParamService sysParamService) : base(tenantSetting)
        {
            _portalSettingService = portalSettingService;
            _configuration = configuration;
            _resPartnerService = resPartnerService;
            _sysParamService = sysParamService;
        }

        public async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            // Guid.Parse throws if the configuration key is missing or not a valid GUID, so
            // nothing is fetched in that case.
            var appId = Guid.Parse(_configuration["ApiSettings:ApplicationId"]);

            // The "as" cast yields null rather than throwing for any other setting type, so
            // PortalSetting may be null.
            var portalSetting = (await _portalSettingService.GetPortalSetting(appId)) as GALREVAN.PortalMng.Business.Models.WebPortalSetting;

            // A page size of one limits the query to a single partner, chosen by the Sort string.
            var queryResPartnerModel = new ResPartnerQueryModel
            {
                PageSize = 1,
                Sort = "-createdOnDate",
            };

            var resPartnerEntities = await _resPartnerService.GetAllAsync(appId, queryResPartnerModel);



            var appUrl = await _sysParamService.ListSysParamsByCategoryAsync(appId, "portal-config");

            var traceabilityInformation = await _sysParamService.ListSysParamsByCategoryAsync(appId, "traceability-config");

            // FirstOrDefault gives null when no partner exists, so the view must handle a missing
            // partner.
            var layoutEcommerceViewModel = new LayoutEcommerceViewModel(portalSetting, resPartnerEntities.Content.FirstOrDefault(), appUrl, traceabilityInformation);

            // moduleViewModel is the view name, not model data.
            return View(moduleViewModel, layoutEcommerceViewModel);
        }
    }
}
