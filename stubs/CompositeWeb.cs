// Stand-in for CompositeWeb, which no registry serves.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using Microsoft.Practices.CompositeWeb.Interfaces;

namespace Microsoft.Practices.CompositeWeb
{
    public abstract class ModuleInitializer
    {
        public virtual void Load(ICompositionContainer moduleContainer)
        {
        }

        public virtual void Configure(IServiceCollection services, System.Configuration.Configuration moduleConfiguration)
        {
        }
    }

    public class CompositionContainer : ICompositionContainer, IServiceCollection
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public ICompositionContainer Parent { get; set; }

        public IServiceCollection Services => this;

        /// <summary>
        /// This stub creates the service with a plain new() and stores it under TRegisterAs, unlike
        /// CompositeWeb, which builds it through ObjectBuilder and injects its dependencies.
        /// </summary>
        public TService AddNew<TService, TRegisterAs>() where TService : TRegisterAs, new()
        {
            TService service = new TService();
            _services[typeof(TRegisterAs)] = service;
            return service;
        }

        public T Get<T>(bool ensureExists = false)
        {
            object service;
            if (!_services.TryGetValue(typeof(T), out service) && Parent != null)
            {
                return Parent.Services.Get<T>(ensureExists);
            }
            if (service == null && ensureExists)
            {
                throw new InvalidOperationException(typeof(T).Name);
            }
            return (T)service;
        }
    }
}

namespace Microsoft.Practices.CompositeWeb.Interfaces
{
    public interface ICompositionContainer
    {
        ICompositionContainer Parent { get; }
        IServiceCollection Services { get; }
    }

    public interface IServiceCollection
    {
        TService AddNew<TService, TRegisterAs>() where TService : TRegisterAs, new();
        T Get<T>(bool ensureExists = false);
    }

    public interface IAuthorizationService
    {
    }

    /// <summary>
    /// Has no members in this stub, unlike CompositeWeb, whose site map builder service exposes a
    /// root node and methods for adding nodes.
    /// </summary>
    public interface ISiteMapBuilderService
    {
    }

    public interface IAuthorizationRulesService
    {
        void RegisterAuthorizationRule(string absolutePath, string ruleName);
    }
}

namespace Microsoft.Practices.CompositeWeb.Services
{
    public class SiteMapBuilderService : ISiteMapBuilderService
    {
    }
}

namespace Microsoft.Practices.CompositeWeb.EnterpriseLibrary.Services
{
    public class EnterpriseLibraryAuthorizationService : IAuthorizationService
    {
    }
}

namespace Microsoft.Practices.CompositeWeb.Configuration
{
    public class AuthorizationConfigurationSection : ConfigurationSection
    {
        public List<AuthorizationRuleElement> ModuleRules { get; } = new List<AuthorizationRuleElement>();

        protected override void DeserializeSection(XmlReader reader)
        {
            while (reader.ReadToFollowing("rule"))
            {
                ModuleRules.Add(new AuthorizationRuleElement { AbsolutePath = reader.GetAttribute("absolutePath"), RuleName = reader.GetAttribute("ruleName") });
            }
        }
    }

    public class AuthorizationRuleElement
    {
        public string AbsolutePath { get; set; }
        public string RuleName { get; set; }
    }
}
