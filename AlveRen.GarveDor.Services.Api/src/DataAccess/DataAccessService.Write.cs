/*
 * Every public member here ignores its arguments and hands off to NotImplemented<T>, typed to its
 * own result, so each entry point has the same outcome.
 */
namespace AlveRen.GarveDor.Services.Api.DataAccess;

using System;
using System.Collections.Generic;
using LanguageExt.Common;
using AlveRen.Services.DataAccess.Contracts.Requests;

/// <summary>
/// The write half of the client. Routing names no write route, so, like the read members that have
/// none, each call logs in and then ends in a failed Result holding NotImplementedException.
/// </summary>
public partial class DataAccessService<TEntity>
{
  #region Methods

  /// <summary>
  /// The entity is never read, so a null entity gets the same failed Result as any other.
  /// </summary>
  public Result<TEntity> Insert(TEntity entity) => NotImplemented<TEntity>();

  public Result<IEnumerable<TEntity>> InsertRange(IEnumerable<TEntity> entities) => NotImplemented<IEnumerable<TEntity>>();

  public Result<bool> Delete(TEntity entity) => NotImplemented<bool>();

  public Result<bool> Delete(IFilterRequest<TEntity> request) => NotImplemented<bool>();

  public Result<bool> DeleteRange(IEnumerable<TEntity> entities) => NotImplemented<bool>();

  public Result<bool> DeleteByPrimaryKey(IPrimaryKeyValuesRequest<TEntity> request) => NotImplemented<bool>();

  public Result<bool> DeleteByPrimaryKeys(IPrimaryKeyValuesRequest2<TEntity> request) => NotImplemented<bool>();

  public Result<TEntity> Update(TEntity entity) => NotImplemented<TEntity>();

  public Result<IEnumerable<TEntity>> UpdateRange(IEnumerable<TEntity> entities) => NotImplemented<IEnumerable<TEntity>>();

  public Result<TEntity> InitializeNew() => NotImplemented<TEntity>();

  public Result<TEntity> InitializeNew(object? parameters) => NotImplemented<TEntity>();

  public Result<object?> GetFieldDefaultValue(IFieldRequest<TEntity> request) => NotImplemented<object?>();

  private Result<T> NotImplemented<T>()
  {
    try
    {
      // A failed log-in short-circuits: that error is returned as it is, so callers see the
      // authentication failure rather than NotImplementedException.
      return EnsureAuthenticated()
        .Match(
          value => throw new NotImplementedException(),
          error => new Result<T>(error));
    }
    catch (Exception error)
    {
      // Catches the NotImplementedException thrown in the success branch, and anything
      // EnsureAuthenticated itself throws, and turns either into a failed Result<T>.
      return new Result<T>(error);
    }
  }

  #endregion
}
