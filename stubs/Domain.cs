// Stand-in for ABP's Volo.Abp.Ddd.Domain and Volo.Abp.MemoryDb: entities, repositories, an in-memory store per entity type.
using System.Linq.Expressions;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        public virtual TKey Id { get; set; }
    }

    public class EntityNotFoundException(Type entityType) : Exception($"There is no such {entityType.Name}.");
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity> where TEntity : class
    {
        Task<IQueryable<TEntity>> GetQueryableAsync();
        Task<TEntity> GetAsync(Expression<Func<TEntity, bool>> predicate); // throws EntityNotFoundException
        Task<TEntity> InsertAsync(TEntity entity);
    }
}

namespace Volo.Abp.MemoryDb
{
    public class AbpMemoryDbModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
            => context.Services.AddSingleton(typeof(IRepository<>), typeof(MemoryDbRepository<>));
    }

    // One thread-safe store per entity type for the life of the process; it holds the entities themselves,
    // so a change to one is stored as made.
    public class MemoryDbRepository<TEntity> : IRepository<TEntity> where TEntity : class
    {
        private readonly List<TEntity> _entities = [];

        public Task<IQueryable<TEntity>> GetQueryableAsync()
        {
            lock (_entities) return Task.FromResult(_entities.ToList().AsQueryable());
        }

        public async Task<TEntity> GetAsync(Expression<Func<TEntity, bool>> predicate)
            => (await GetQueryableAsync().ConfigureAwait(false)).FirstOrDefault(predicate)
               ?? throw new EntityNotFoundException(typeof(TEntity));

        public Task<TEntity> InsertAsync(TEntity entity)
        {
            lock (_entities) _entities.Add(entity);
            return Task.FromResult(entity);
        }
    }
}
