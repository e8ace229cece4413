// Stand-ins for what the portal host and its framework hand the module; none is served here.
using GALREVAN.BaseContact.Business.ResPartners;
using GALREVAN.BaseService.Entities;
using GALREVAN.Dictionary.Models;
using GALREVAN.Dictionary.SystemParameters.Business;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalMng.Business.Models;
using GALREVAN.ResContacts.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Weikio.PluginFramework.Abstractions
{
    public interface IPluginCatalog
    {
    }

    public class EmptyPluginCatalog : IPluginCatalog
    {
    }
}

namespace GALREVAN.Framework.MvcModules
{
    public class TenantSettings
    {
    }

    public abstract class BaseMvcComponent : ViewComponent
    {
        protected BaseMvcComponent(TenantSettings tenantSettings)
        {
        }
    }

    public interface IPortalSettingService
    {
        Task<WebPortalSetting> GetPortalSetting(Guid applicationId);
    }
}

namespace GALREVAN.PortalMng.Business.Models
{
    public class WebPortalSetting
    {
        public string Title { get; set; }
    }
}

namespace GALREVAN.BaseService.Entities
{
    public class ResPartnerEntity
    {
        public string Name { get; set; }
        public DateTime CreatedOnDate { get; set; }
    }
}

namespace GALREVAN.Dictionary.Models
{
    public class SysParamModel
    {
        public string Code { get; set; }
        public string Value { get; set; }
    }
}

namespace GALREVAN.ResContacts.Models
{
    public class ResPartnerQueryModel
    {
        public int PageSize { get; set; }
        public string Sort { get; set; }
    }

    public class Pagination<T>
    {
        public List<T> Content { get; set; }
    }
}

namespace GALREVAN.BaseContact.Business.ResPartners
{
    public interface IResPartnerService
    {
        Task<Pagination<ResPartnerEntity>> GetAllAsync(Guid applicationId, ResPartnerQueryModel query);
    }
}

namespace GALREVAN.Dictionary.SystemParameters.Business
{
    public interface ISysParamService
    {
        Task<IEnumerable<SysParamModel>> ListSysParamsByCategoryAsync(Guid applicationId, string category);
    }
}

namespace Stubs
{
    public class ConfigurationServices : IPortalSettingService, IResPartnerService, ISysParamService
    {
        private readonly IConfiguration _configuration;

        public ConfigurationServices(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public Task<WebPortalSetting> GetPortalSetting(Guid applicationId)
        {
            return Task.FromResult(Records(applicationId, "PortalSetting").Get<WebPortalSetting>());
        }

        public Task<Pagination<ResPartnerEntity>> GetAllAsync(Guid applicationId, ResPartnerQueryModel query)
        {
            var partners = Records(applicationId, "ResPartners").Get<List<ResPartnerEntity>>() ?? new List<ResPartnerEntity>();
            var property = typeof(ResPartnerEntity).GetProperty(query.Sort.TrimStart('-'), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
            var sorted = query.Sort.StartsWith("-") ? partners.OrderByDescending(property.GetValue) : partners.OrderBy(property.GetValue);
            return Task.FromResult(new Pagination<ResPartnerEntity> { Content = sorted.Take(query.PageSize).ToList() });
        }

        public Task<IEnumerable<SysParamModel>> ListSysParamsByCategoryAsync(Guid applicationId, string category)
        {
            return Task.FromResult<IEnumerable<SysParamModel>>(Records(applicationId, "SysParams:" + category).Get<List<SysParamModel>>() ?? new List<SysParamModel>());
        }

        private IConfigurationSection Records(Guid applicationId, string key)
        {
            return _configuration.GetSection($"Applications:{applicationId}:{key}");
        }
    }
}
