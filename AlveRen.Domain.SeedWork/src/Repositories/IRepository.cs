using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Domain.SeedWork.Repositories
{
    /// <summary>
    /// Adds changes on top of reads; changes persist only through the owning unit of work's Save.
    /// </summary>
    public interface IRepository<TEntity> : IReadOnlyRepository<TEntity>
        where TEntity : class
    {
        /// <summary>
        /// Adds the provided entity to the Context as <see cref="EntityState.Added"/>.
        /// If the entity already exists in the Context, this operation is interrupted and returns without change.
        /// </summary>
        void Add(TEntity entity);

        /// <summary>
        /// Adds several entities in one call, as Add does for each.
        /// </summary>
        void AddRange(IEnumerable<TEntity> entities);

        void Remove(TEntity entity);

        /// <summary>
        /// Removes every record that matches the condition, not just the first.
        /// </summary>
        void Remove(Expression<System.Func<TEntity, bool>> match);

        void RemoveRange(IEnumerable<TEntity> entities);

        /// <summary>
        /// Key parts are given in primary key order.
        /// </summary>
        void RemoveByPrimaryKey(params object[] keyValues);

        void RemoveByKey(params object[] keyValues);

        /// <summary>
        /// Marks the entity changed; a copy from Reload can be passed here.
        /// </summary>
        void Update(TEntity entity);

        void UpdateRange(IEnumerable<TEntity> entities);
    }
}
