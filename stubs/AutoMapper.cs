// Stand-in for ABP's Volo.Abp.AutoMapper and Volo.Abp.ObjectMapping:
// the profiles of each added assembly are loaded into AutoMapper; those added with validate are
// checked when the application starts.
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<(System.Reflection.Assembly Assembly, bool Validate)> Maps { get; } = [];

        public void AddMaps<TModule>(bool validate = false) => Maps.Add((typeof(TModule).Assembly, validate));
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton(sp => CreateConfiguration(sp, false).CreateMapper());
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            // ABP checks validated profiles within the full configuration; this stub builds one
            // from validated assemblies alone.
            CreateConfiguration(context.ServiceProvider, true).AssertConfigurationIsValid();
        }

        private static MapperConfiguration CreateConfiguration(IServiceProvider serviceProvider, bool validatedOnly)
        {
            var maps = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps.Where(m => m.Validate || !validatedOnly);
            return new MapperConfiguration(c => c.AddMaps(maps.Select(m => m.Assembly)));
        }
    }

    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
    {
        /// <summary>
        /// Calls AutoMapper directly; ABP first tries a registered IObjectMapper&lt;TSource,
        /// TDestination&gt;.
        /// </summary>
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
        {
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
        }
    }
}
