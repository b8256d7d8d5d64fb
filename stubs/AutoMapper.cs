// Stand-in for ABP's Volo.Abp.ObjectMapping and Volo.Abp.AutoMapper: IObjectMapper over AutoMapper.
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // Start-up validation and the mapper share the monitor's options, so the mapper is built once.
            context.Services.AddOptions<AbpAutoMapperOptions>().Validate(o => o.Mapper != null).ValidateOnStart();
            context.Services.AddSingleton(sp => sp.GetRequiredService<IOptionsMonitor<AbpAutoMapperOptions>>().CurrentValue.Mapper);
            context.Services.AddTransient<IObjectMapper, AutoMapperObjectMapper>();
        }
    }

    public class AbpAutoMapperOptions
    {
        private readonly Dictionary<Assembly, bool> _assemblies = [];
        private IMapper _mapper;

        // Collects the profiles of TModule's assembly; those to validate are asserted at start-up.
        public void AddMaps<TModule>(bool validate = false) => _assemblies[typeof(TModule).Assembly] = validate;

        public IMapper Mapper => _mapper ??= CreateMapper();

        private IMapper CreateMapper()
        {
            foreach (var assembly in _assemblies.Where(a => a.Value).Select(a => a.Key))
            {
                new MapperConfiguration(c => c.AddMaps(assembly)).AssertConfigurationIsValid();
            }
            return new MapperConfiguration(c => c.AddMaps(_assemblies.Keys)).CreateMapper();
        }
    }

    public class AutoMapperObjectMapper(IMapper mapper) : IObjectMapper
    {
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);
        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => mapper.Map(source, destination);
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        // The object mapper of a context, as AbpPageModel.ObjectMapperContext asks for it.
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
            => services.AddKeyedTransient<IObjectMapper, AutoMapperObjectMapper>(typeof(TContext));
    }
}
