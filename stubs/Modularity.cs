// Stand-in for ABP's Volo.Abp.Core (modularity): modules, [DependsOn] and the loader AddApplication<T>().
using System.Reflection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Volo.Abp.Application.Services;

namespace Volo.Abp.Modularity;

public class ServiceConfigurationContext(IServiceCollection services)
{
    public IServiceCollection Services { get; } = services;
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
{
    public Type[] DependedTypes { get; } = dependedTypes;
}

/// <summary>
/// Unlike ABP's modules, these have no PostConfigureServices and no application initialization
/// hooks; only the two configure phases run.
/// </summary>
public abstract class AbpModule
{
    internal IServiceCollection Services { get; set; }
    public virtual void PreConfigureServices(ServiceConfigurationContext context) { }
    public virtual void ConfigureServices(ServiceConfigurationContext context) { }
    protected void Configure<T>(Action<T> configure) where T : class => Services.Configure(configure);
    protected void PreConfigure<T>(Action<T> configure) => Services.GetPreConfigureActions<T>().Add(configure);
}

public static class AbpModularityExtensions
{
    // The actions kept for the T that a framework module builds.
    public static List<Action<T>> GetPreConfigureActions<T>(this IServiceCollection services)
    {
        var actions = services.FirstOrDefault(d => d.ServiceType == typeof(List<Action<T>>))?.ImplementationInstance;
        if (actions == null) services.AddSingleton(actions = new List<Action<T>>());
        return (List<Action<T>>)actions;
    }

    public static T ExecutePreConfiguredActions<T>(this IServiceCollection services, T value)
    {
        services.GetPreConfigureActions<T>().ForEach(action => action(value));
        return value;
    }

    // Loads the modules, dependencies first, each once, and registers their assemblies' application services.
    public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services)
        where TStartupModule : AbpModule
    {
        var modules = new List<AbpModule>();
        AddModule(typeof(TStartupModule), modules);
        var context = new ServiceConfigurationContext(services);
        foreach (var module in modules)
        {
            module.Services = services;
            module.PreConfigureServices(context);
        }
        var scanned = new HashSet<Assembly>(); // several modules share an assembly: scan each once
        foreach (var module in modules)
        {
            var assembly = module.GetType().Assembly;
            var appServices = scanned.Add(assembly)
                ? assembly.GetTypes().Where(t => !t.IsAbstract && typeof(IApplicationService).IsAssignableFrom(t)) : [];
            foreach (var type in appServices)
            {
                // ABP exposes an application service by its naming-convention interfaces and its
                // own class; here it is registered under every interface it implements, and the
                // first type found for an interface wins.
                foreach (var serviceType in type.GetInterfaces()) services.TryAddTransient(serviceType, type);
            }
            module.ConfigureServices(context);
        }
        return services;
    }

    private static void AddModule(Type moduleType, List<AbpModule> modules)
    {
        if (modules.Any(m => m.GetType() == moduleType)) return;
        foreach (var dependsOn in moduleType.GetCustomAttributes<DependsOnAttribute>())
        {
            foreach (var dependency in dependsOn.DependedTypes) AddModule(dependency, modules);
        }
        modules.Add((AbpModule)Activator.CreateInstance(moduleType));
    }
}
