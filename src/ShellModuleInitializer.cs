/*
 * Sets up the shell module in a Composite Web container. Load registers authorization, site-map
 * builder and user purview services globally, then calls overridable hooks for module services and
 * site-map entries. Configure copies path-to-rule pairs from the module's authorization config
 * section into the authorization rules service.
 */
using System.Configuration;
using System.Web;
using Microsoft.Practices.CompositeWeb;
using Microsoft.Practices.CompositeWeb.Configuration;
using Microsoft.Practices.CompositeWeb.Interfaces;
using Microsoft.Practices.CompositeWeb.EnterpriseLibrary.Services;
using Microsoft.Practices.CompositeWeb.Services;
using WebFrame.Infrastructure;

namespace WebFrame.Shell
{
    public class ShellModuleInitializer : ModuleInitializer
    {
        const string AuthorizationSection = "compositeWeb/authorization";

        /// <summary>
        /// Holds the site-map builder instance that AddGlobalServices registers.
        /// </summary>
        private SiteMapBuilderService _siteMapBuilderService;

        public override void Load(ICompositionContainer moduleContainer)
        {
            base.Load(moduleContainer);
            // The site-map builder fetched below is registered here, so this call must run before
            // RegisterSiteMapInformation.
            AddGlobalServices(moduleContainer.Parent.Services);
            AddModuleServices(moduleContainer.Services);

            RegisterSiteMapInformation(moduleContainer.Services.Get<ISiteMapBuilderService>(true));
        }

        protected virtual void AddGlobalServices(IServiceCollection globalServices)
        {
            globalServices.AddNew<EnterpriseLibraryAuthorizationService, IAuthorizationService>();
            _siteMapBuilderService = globalServices.AddNew<SiteMapBuilderService, ISiteMapBuilderService>();
            globalServices.AddNew<UserModulePurviewService, IUserModulePurviewService>();
        }

        /// <summary>
        /// Left empty so subclasses can add module-scoped services.
        /// </summary>
        protected virtual void AddModuleServices(IServiceCollection moduleServices)
        {
        }

        /// <summary>
        /// Left empty so subclasses can add site-map nodes.
        /// </summary>
        protected virtual void RegisterSiteMapInformation(ISiteMapBuilderService siteMapBuilderService)
        {
        }

        public override void Configure(IServiceCollection services, System.Configuration.Configuration moduleConfiguration)
        {
            IAuthorizationRulesService authorizationRulesService = services.Get<IAuthorizationRulesService>();
            // Without a rules service or the config section, no rules are registered and no error
            // is raised.
            if (authorizationRulesService != null)
            {
                AuthorizationConfigurationSection section = moduleConfiguration.GetSection(AuthorizationSection)
                                                                as AuthorizationConfigurationSection;
                if (section != null)
                {
                    foreach (AuthorizationRuleElement ruleElement in section.ModuleRules)
                    {
                        // Each rule ties an absolute path to a rule name.
                        authorizationRulesService.RegisterAuthorizationRule(
                            ruleElement.AbsolutePath, ruleElement.RuleName);
                    }
                }
            }
        }

    }
}
