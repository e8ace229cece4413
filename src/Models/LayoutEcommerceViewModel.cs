/*
 * Carries what the e-commerce layout views read: the portal setting, one partner entity and two
 * lists of system parameters.
 */
using GALREVAN.BaseService.Entities;
using GALREVAN.Dictionary.Models;
using GALREVAN.PortalMng.Business.Models;
using System.Collections.Generic;

namespace GALREVAN.PortalModules.LayoutEcommerce.Models
{
    public class LayoutEcommerceViewModel
    {
        /// <summary>
        /// This constructor leaves AppUrl and TraceabilityInformation null, so views built from it
        /// must not enumerate those lists.
        /// </summary>
        public LayoutEcommerceViewModel(WebPortalSetting portalSetting, ResPartnerEntity resPartnerEntity)
        {
            PortalSetting = portalSetting;
            ResPartnerEntity = resPartnerEntity;
        }

        public LayoutEcommerceViewModel(WebPortalSetting portalSetting, ResPartnerEntity resPartnerEntity, IEnumerable<SysParamModel> appUrl, IEnumerable<SysParamModel> traceabilityInformation)
        {
            PortalSetting = portalSetting;
            ResPartnerEntity = resPartnerEntity;
            AppUrl = appUrl;
            TraceabilityInformation = traceabilityInformation;
        }

        public WebPortalSetting PortalSetting { get; set; }
        public ResPartnerEntity ResPartnerEntity { get; set; }
        /// <summary>
        /// The layout component fills this from the "portal-config" parameter category.
        /// </summary>
        public IEnumerable<SysParamModel> AppUrl { get; set; }
        /// <summary>
        /// Filled from the "traceability-config" category.
        /// </summary>
        public IEnumerable<SysParamModel> TraceabilityInformation { get; set; }
    }
}
