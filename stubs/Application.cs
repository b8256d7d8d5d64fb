// Stand-in for ABP's Volo.Abp.Ddd.Application(.Contracts): DTOs and the CRUD application service.
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    /// <summary>
    /// ABP's version also has Sorting and caps MaxResultCount; this one has neither, so no limit is
    /// put on the page size.
    /// </summary>
    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; } = 10;
    }

    public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items)
    {
        public long TotalCount { get; } = totalCount;
        public IReadOnlyList<T> Items { get; } = items;
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService;

    /// <summary>
    /// Unlike ABP's, this interface has no DeleteAsync.
    /// </summary>
    public interface ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateUpdateInput> : IApplicationService
    {
        Task<TEntityDto> GetAsync(TKey id);
        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
        Task<TEntityDto> CreateAsync(TCreateUpdateInput input);
        Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input);
    }

    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateUpdateInput>(
        IRepository<TEntity> repository, IObjectMapper objectMapper)
        : ICrudAppService<TEntityDto, TKey, TGetListInput, TCreateUpdateInput>
        where TEntity : class
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        protected IRepository<TEntity> Repository { get; } = repository;
        protected IObjectMapper ObjectMapper { get; } = objectMapper;

        public virtual async Task<TEntityDto> GetAsync(TKey id)
            => await MapToGetOutputDtoAsync(await GetEntityByIdAsync(id).ConfigureAwait(false)).ConfigureAwait(false);

        public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
        {
            var query = await CreateFilteredQueryAsync(input).ConfigureAwait(false);
            var items = await Task.WhenAll(query.Skip(input.SkipCount).Take(input.MaxResultCount).Select(MapToGetOutputDtoAsync))
                .ConfigureAwait(false);
            return new PagedResultDto<TEntityDto>(query.Count(), items);
        }

        public virtual async Task<TEntityDto> CreateAsync(TCreateUpdateInput input)
        {
            var entity = ObjectMapper.Map<TCreateUpdateInput, TEntity>(input);
            if (entity is Entity<Guid> guidEntity && guidEntity.Id == Guid.Empty) guidEntity.Id = Guid.NewGuid();
            await Repository.InsertAsync(entity).ConfigureAwait(false);
            return await MapToGetOutputDtoAsync(entity).ConfigureAwait(false);
        }

        public virtual async Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input)
        {
            // ABP then calls the repository's UpdateAsync; here nothing is saved, and the change
            // holds only because the in-memory store keeps this same object.
            var entity = ObjectMapper.Map(input, await GetEntityByIdAsync(id).ConfigureAwait(false));
            return await MapToGetOutputDtoAsync(entity).ConfigureAwait(false);
        }

        // Finds by Entity<TKey>.Id; an entity with a composite key overrides it.
        protected virtual Task<TEntity> GetEntityByIdAsync(TKey id)
            => Repository.GetAsync(e => ((Entity<TKey>)(object)e).Id.Equals(id));

        protected virtual Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input)
            => Repository.GetQueryableAsync();

        protected virtual Task<TEntityDto> MapToGetOutputDtoAsync(TEntity entity)
            => Task.FromResult(ObjectMapper.Map<TEntity, TEntityDto>(entity));
    }
}
