using System;

namespace AlveRen.Domain.SeedWork.Repositories
{
    /// <summary>
    /// Repositories created here share this unit's changes, which persist only through Save.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IReadOnlyRepository<TEntity> CreateReadOnlyRepository<TEntity>() where TEntity : class;
        /// <summary>
        /// Returns a repository for TEntity that can also add, remove and update.
        /// </summary>
        IRepository<TEntity> CreateRepository<TEntity>() where TEntity : class;

        /// <summary>
        /// Saves changes to the context.
        /// </summary>
        /// <exception cref="DbUpdateException">Wrapped in a <see cref="RepositoryException"/>. An error occurred sending updates to the database.</exception>
        /// <exception cref="DbUpdateConcurrencyException">Wrapped in a <see cref="ConcurrencyException"/>. A database command did not affect the expected number of rows. This usually indicates an optimistic concurrency violation; that is, a row has been changed in the database since it was queried.</exception>
        /// <exception cref="InvalidOperationException">Wrapped in a <see cref="RepositoryException"/>. Some error occurred attempting to process entities in the context, either before sending them to the database or after they are returned.</exception>
        /// <exception cref="ObjectDisposedException">The context or connection have been disposed.</exception>
        int Save();

        /// <summary>
        /// Discards all unsaved changes.
        /// </summary>
        void Rollback();
    }
}
