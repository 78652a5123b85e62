/*
 * Write side of the data-access contract, extending the read-only service with insert, update and
 * delete (single, range, by filter, by primary key). It also covers form loading, new-entity
 * initialization and field default values. Every operation reports its outcome through a
 * LanguageExt Result instead of a bare return, and each hook is a delegate that takes the entity
 * by ref.
 */
using AlveRen.Domain.SeedWork.Forms;
using AlveRen.Services.DataAccess.Contracts.Requests;
using LanguageExt.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Contracts.Services
{
    public interface IDataAccessService<TEntity> : IReadOnlyDataAccessService<TEntity> where TEntity : class
    {

        /// <summary>
        /// The ref parameter lets a handler swap in a different entity instance, not only change
        /// its members; only the insert handler is declared nullable.
        /// </summary>
        delegate void BeforeInsertCallback<T>(ref T e);
        BeforeInsertCallback<TEntity>? BeforeInsertHandler { get; }

        delegate void BeforeUpdateCallback<T>(ref T e);
        BeforeUpdateCallback<TEntity> BeforeUpdateHandler { get; }

        delegate void BeforeDeleteCallback<T>(ref T e);
        BeforeDeleteCallback<TEntity> BeforeDeleteHandler { get; }

        Result<TEntity> Insert(TEntity entity);
        Result<IEnumerable<TEntity>> InsertRange(IEnumerable<TEntity> entities);

        Result<bool> Delete(TEntity entity);
        Result<bool> Delete(IFilterRequest<TEntity> request);
        Result<bool> DeleteRange(IEnumerable<TEntity> entities);
        Result<bool> DeleteByPrimaryKey(IPrimaryKeyValuesRequest<TEntity> request);
        Result<bool> DeleteByPrimaryKeys(IPrimaryKeyValuesRequest2<TEntity> request);

        Result<TEntity> Update(TEntity entity);
        Result<IEnumerable<TEntity>> UpdateRange(IEnumerable<TEntity> entities);

        Result<IFormDto<TEntity>> GetFormByPrimaryKey(IGetFormByPrimaryKeyRequest<TEntity> request);

        Result<TEntity> InitializeNew();
        Result<TEntity> InitializeNew(object? parameters);
        
        Result<object?> GetFieldDefaultValue(IFieldRequest<TEntity> request);
    }
}
