/*
 * Read-only data-access contract for one entity class: key metadata, existence checks, retrieval,
 * projections, counts, and field or filter value options. Every member returns a LanguageExt
 * Result, so failures travel as values rather than exceptions. Each call takes a request contract
 * combining filters, keys, sorting, paging or field lists.
 */
using AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased;
using AlveRen.Services.DataAccess.Contracts.Requests;
using FluentValidation.Results;
using LanguageExt.Common;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace AlveRen.Services.DataAccess.Contracts.Services
{
    public interface IReadOnlyDataAccessService<TEntity> where TEntity : class
    {
        /// <summary>
        /// Taking the entity by ref allows the hook to replace the loaded instance; the property is
        /// nullable, so no hook may be set.
        /// </summary>
        delegate void AfterLoadCallback<T>(ref T e);
        AfterLoadCallback<TEntity>? AfterLoadHandler { get; }

        /// <summary>
        /// Key metadata comes as reflected properties, as path strings, or as a sequence holding
        /// one inner sequence of paths per key.
        /// </summary>
        Result<IEnumerable<PropertyInfo>> GetPrimaryKeyPropertyInfos();
        Result<IEnumerable<string>> GetPrimaryKeyPropertyPaths();
        Result<IEnumerable<IEnumerable<string>>> GetAllKeyPropertyPathCollection();

        Result<IEnumerable<string>> GetFieldsWithOptions();

        Result<IEnumerable<Expression<Func<TEntity, object>>>> GetFieldWithOptionsExpressions();

        /// <summary>
        /// Rows of key values come as object?[] arrays, so a key spanning several properties fits
        /// in one row; GetPrimaryKeyValueDisplayOptions instead maps each value to a string.
        /// </summary>
        Result<IEnumerable<object?[]>> GetPrimaryKeyValues(IGetOffsetBasedSubsetRequest<TEntity> request);
        Result<IDictionary<object, string>> GetPrimaryKeyValueDisplayOptions(IGetOffsetBasedSubsetRequest<TEntity> request);
        Result<IEnumerable<object?[]>> GetKeyValues(IGetFieldsRequest<TEntity> request);
        Result<IEnumerable<object?[]>> GetKeyValueDisplayOptions(IGetFieldsRequest<TEntity> request);

        Result<bool> Exists(IFilterRequest<TEntity> request);
        Result<bool> ExistsByPrimaryKey(IPrimaryKeyValuesRequest<TEntity> request);
        Result<bool> ExistsByKey(IFieldValuePairCollectionRequest<TEntity> request);

        /// <summary>
        /// GetFirst and GetLast return one entity; Get takes an offset-based subset, while the two
        /// SubsetResult variants wrap rows in offset- or page-based result objects.
        /// </summary>
        Result<TEntity> GetByKey(IGetByKeyRequest<TEntity> request);
        Result<TEntity> GetByPrimaryKey(IGetByPrimaryKeyRequest<TEntity> request);
        Result<TEntity> GetFirst(IGetRequest<TEntity> request);
        Result<TEntity> GetLast(IGetRequest<TEntity> request);
        Result<IEnumerable<TEntity>> Get(IGetOffsetBasedSubsetRequest<TEntity> request);
        Result<IEnumerable<TEntity>> GetAll(IGetRequest<TEntity> request);
        Result<IOffsetBasedSubsetResult<TEntity>> GetOffsetBasedSubsetResult(IGetOffsetBasedSubsetRequest<TEntity> request);
        Result<IPageBasedSubsetResult<TEntity>> GetPageBasedSubsetResult(IGetPageBasedSubsetRequest<TEntity> request);

        /// <summary>
        /// Projection twins of the retrieval methods, mapping entities to TResult through the
        /// request's select; SelectFirst and SelectLast still return a sequence, unlike GetFirst
        /// and GetLast.
        /// </summary>
        Result<IEnumerable<TResult>> SelectFirst<TResult>(ISelectRequest<TEntity, TResult> request);
        Result<IEnumerable<TResult>> SelectLast<TResult>(ISelectRequest<TEntity, TResult> request);
        Result<IEnumerable<TResult>> Select<TResult>(ISelectOffsetBasedSubsetRequest<TEntity, TResult> request);
        Result<IEnumerable<TResult>> SelectAll<TResult>(ISelectRequest<TEntity, TResult> request);
        Result<IOffsetBasedSubsetResult<TResult>> SelectOffsetBasedSubsetResult<TResult>(ISelectOffsetBasedSubsetRequest<TEntity, TResult> request);
        Result<IPageBasedSubsetResult<TResult>> SelectPageBasedSubsetResult<TResult>(ISelectPageBasedSubsetRequest<TEntity, TResult> request);

        /// <summary>
        /// GetLongCount returns a long, which can hold counts beyond int.MaxValue (2,147,483,647).
        /// </summary>
        Result<int> GetCount(IFilterRequest<TEntity> request);
        Result<long> GetLongCount(IFilterRequest<TEntity> request);

        /// <summary>
        /// Field value queries return plain values, distinct values, options, a nullable default
        /// pair, or value-to-text maps; the Collection forms key their dictionaries by one string
        /// per field.
        /// </summary>
        Result<IEnumerable<object?>> GetFieldValues(IGetFieldRequest<TEntity> request);
        Result<IEnumerable<object?>> GetFieldDistinctValues(IGetFieldRequest<TEntity> request);
        Result<IEnumerable<object>> GetFieldValueOptions(IGetFieldRequest<TEntity> request);
        Result<KeyValuePair<object, string>?> GetFieldValueDisplayDefault(IFieldRequest<TEntity> request);
        Result<IDictionary<object, string>> GetFieldValueDisplayOptions(IGetFieldRequest<TEntity> request);
        Result<IDictionary<string, object[]>> GetFieldValueOptionsCollection(IFieldCollectionRequest<TEntity> request);
        /// <summary>
        /// The All variants take an IExcludeFieldsRequest instead of an explicit
        /// IFieldCollectionRequest.
        /// </summary>
        Result<IDictionary<string, object[]>> GetAllFieldValueOptionsCollection(IExcludeFieldsRequest<TEntity> request);
        Result<IDictionary<string, IDictionary<object, string>>> GetFieldValueDisplayOptionsCollection(IFieldCollectionRequest<TEntity> request);
        Result<IDictionary<string, IDictionary<object, string>>> GetAllFieldValueDisplayOptionsCollection(IExcludeFieldsRequest<TEntity> request);
        /// <summary>
        /// The Filter family mirrors the Field family with identical request and result types, so
        /// the method name alone selects which set of options is returned.
        /// </summary>
        Result<IEnumerable<object>> GetFilterValueOptions(IGetFieldRequest<TEntity> request);
        Result<KeyValuePair<object, string>?> GetFilterValueDisplayDefault(IFieldRequest<TEntity> request);
        Result<IDictionary<object, string>> GetFilterValueDisplayOptions(IGetFieldRequest<TEntity> request);
        Result<IDictionary<string, object[]>> GetFilterValueOptionsCollection(IFieldCollectionRequest<TEntity> request);
        Result<IDictionary<string, object[]>> GetAllFilterValueOptionsCollection(IExcludeFieldsRequest<TEntity> request);
        Result<IDictionary<string, IDictionary<object, string>>> GetFilterValueDisplayOptionsCollection(IFieldCollectionRequest<TEntity> request);
        Result<IDictionary<string, IDictionary<object, string>>> GetAllFilterValueDisplayOptionsCollection(IExcludeFieldsRequest<TEntity> request);
    }
}
