using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace AlveRen.Domain.SeedWork.Repositories
{
    /// <summary>
    /// Queries over stored TEntity records; the shown members only read, none change data.
    /// </summary>
    public interface IReadOnlyRepository<TEntity> where TEntity : class
    {
        /// <summary>
        /// Returns <c>True</c> if at least one element in the <see cref="TEntity"/> collection corresponds to the <paramref name="entity"/>; otherwise, <c>False</c>.
        /// </summary>
        /// <param name="entity">The element to compare all elements in the collection to.</param>
        bool Exists(TEntity entity);

        /// <summary>
        /// Returns <c>True</c> if at least one element in the <see cref="TEntity"/> collection satisfies the condition specified in <paramref name="match"/>; otherwise, <c>False</c>.
        /// </summary>
        /// <param name="match">A function to evaluate for each element in the collection.</param>
        bool Exists(Expression<Func<TEntity, bool>> match);

        /// <summary>
        /// Returns <c>True</c> if at least one element in the <see cref="TEntity"/> collection has primary key values equal to <paramref name="keyValues"/>; otherwise, <c>False</c>.
        /// </summary>
        bool ExistsByPrimaryKey(IEnumerable<object> keyValues);

        /// <summary>
        /// Names and values are paired by position, so both sequences must be the same length and
        /// order.
        /// </summary>
        bool ExistsByKey(IEnumerable<string> propertyNames, IEnumerable<object> values);

        /// <summary>
        /// Returns the first element of the collection ordered by the value of the property path.
        /// </summary>
        /// <param name="includeFields">Properties to include in the result set.</param>
        /// <param name="filter">A function to evaluate for each element in the collection.</param>
        /// <param name="sorting">Determines element order.</param>
        /// <returns>The first element of the collection.</returns>
        TEntity GetFirst(IEnumerable<Expression<Func<TEntity, object>>> includeFields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting);

        /// <summary>
        /// Returns the last element of the collection ordered by the value of the property path.
        /// </summary>
        /// <param name="includeFields">Properties to include in the result set.</param>
        /// <param name="filter">A function to evaluate for each element in the collection.</param>
        /// <param name="sorting">Determines element order.</param>
        /// <returns>The last element of the collection.</returns>
        TEntity GetLast(IEnumerable<Expression<Func<TEntity, object>>> includeFields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting);

        /// <summary>
        /// Returns the first element of a sequence that has primary key values equal to <paramref name="keyValues"/>, or a default value if the <see cref="TEntity"/> collection doesn’t contain any such elements.
        /// </summary>
        /// <param name="includeFields">Properties to include in the result set.</param>
        /// <returns>
        /// The first element of a sequence that has primary key values equal to <paramref name="keyValues"/>, or a default value if the <see cref="TEntity" /> collection doesn’t contain any 
        /// such elements.
        /// </returns>
        TEntity GetByPrimaryKey(IEnumerable<object> keyValues, IEnumerable<Expression<Func<TEntity, object>>> includeFields = default);

        /// <summary>
        /// Like GetByPrimaryKey, but matches on the named properties paired by position with the
        /// values.
        /// </summary>
        TEntity GetByKey(IEnumerable<string> keys, IEnumerable<object> keyValues, IEnumerable<Expression<Func<TEntity, object>>> includeFields);

        /// <summary>
        /// Returns a fresh copy of the provided entity fetched from the database associated with this <see cref="TEntity"/> collection.
        /// </summary>
        /// <param name="entity">A reference object containing the key value to search the database for.</param>
        /// <returns>A fresh copy containing latest modifications of the object can be important when object is subject to change. This copy can then be passed to the <see cref="IRepository{TEntity}.Update(TEntity)"/> method of the appropriate repository for saving.</returns>
        TEntity Reload(TEntity entity);

        /// <summary>
        /// Each array holds one entity's key parts in primary key order.
        /// </summary>
        IEnumerable<TEntity> GetByPrimaryKeys(IEnumerable<object[]> keyValues, IEnumerable<Expression<Func<TEntity, object>>> includeFields);

        /// <summary>
        /// Each array holds one entity's values for a key, in that key's property order.
        /// </summary>
        IEnumerable<TEntity> GetByKeys(IEnumerable<object[]> keyValues, IEnumerable<Expression<Func<TEntity, object>>> includeFields);

        /// <summary>
        /// Returns all elements that match the condition specified in <paramref name="filter"/>.
        /// </summary>
        /// <param name="includeFields">Elements to include in the resulting set.</param>
        /// <param name="filter">A function to evaluate for each element in the collection.</param>
        /// <param name="sorting">Properties to sort the elements by.</param>
        /// <param name="offset">The number of elements to exclude from the first element.</param>
        /// <param name="limit">The maximum number of results to return, including the element at the <paramref name="offset"/> index of the collection. Use <c>0</c> to return No elements.</param>
        /// <returns>A <see cref="IReadOnlyList{TEntity}"/> containing all the elements corresponding to the specified properties.</returns>
        IEnumerable<TEntity> Get(IEnumerable<Expression<Func<TEntity, object>>> includeFields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting, int offset, int limit);

        /// <summary>
        /// Same as Get without offset and limit, returning every match.
        /// </summary>
        IEnumerable<TEntity> GetAll(IEnumerable<Expression<Func<TEntity, object>>> includeFields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting);

        /// <summary>
        /// Counts all stored records of this type.
        /// </summary>
        int GetCount();

        /// <summary>
        /// Counts only records matching the condition.
        /// </summary>
        int GetCount(Expression<Func<TEntity, bool>> match);

        /// <summary>
        /// Use the long forms where the count may exceed int.MaxValue.
        /// </summary>
        long GetLongCount();

        long GetLongCount(Expression<Func<TEntity, bool>> match);

        /// <summary>
        /// Projects all elements to a new form.
        /// </summary>
        /// <typeparam name="TResult">The type of the value returned by <paramref name="select"/></typeparam>
        /// <param name="select">A projection function to apply to each element.</param>
        /// <param name="includeFields">Elements to include in the resulting set.</param>
        /// <param name="filter">A function to test each element for a condition.</param>
        /// <param name="sorting">Properties to sort the elements by.</param>
        /// <returns>The first element of the sorted result set projected with <paramref name="select"/> to the specified type.</returns>
        TResult SelectFirst<TResult>(Expression<Func<TEntity, TResult>> select, IEnumerable<Expression<Func<TEntity, object>>> includeFields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting) where TResult : class;

        /// <summary>
        /// Projects all elements to a new form.
        /// </summary>
        /// <typeparam name="TResult">The type of the value returned by <paramref name="select"/></typeparam>
        /// <param name="select">A projection function to apply to each element.</param>
        /// <param name="includeFields">Elements to include in the resulting set.</param>
        /// <param name="filter">A function to test each element for a condition.</param>
        /// <param name="sorting">Properties to sort the elements by.</param>
        /// <returns>The last element of the sorted result set projected with <paramref name="select"/> to the specified type.</returns>
        TResult SelectLast<TResult>(Expression<Func<TEntity, TResult>> select, IEnumerable<Expression<Func<TEntity, object>>> includeFields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting) where TResult : class;

        /// <summary>
        /// Projects all elements to a new form.
        /// </summary>
        /// <typeparam name="TResult">The type of the value returned by <paramref name="select"/></typeparam>
        /// <param name="select">A projection function to apply to each element.</param>
        /// <param name="includeFields">Elements to include in the resulting set.</param>
        /// <param name="filter">A function to test each element for a condition.</param>
        /// <param name="sorting">Properties to sort the elements by.</param>
        /// <returns>All elements projected with <paramref name="select"/> to the specified type.</returns>
        IEnumerable<TResult> SelectAll<TResult>(Expression<Func<TEntity, TResult>> select, IEnumerable<Expression<Func<TEntity, object>>> includeFields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting);

        /// <summary>
        /// Projects all elements matching <paramref name="filter"/> to a new form.
        /// </summary>
        /// <typeparam name="TResult">The type of the value returned by <paramref name="select"/></typeparam>
        /// <param name="select">A projection function to apply to each matching element.</param>
        /// <param name="includeFields">Elements to include in the resulting set.</param>
        /// <param name="filter">A function to test each element for a condition.</param>
        /// <param name="sorting">Properties to sort the elements by.</param>
        /// <param name="offset">The number of elements to exclude from the first element.</param>
        /// <param name="limit">The maximum number of results to return, including the element at the <paramref name="offset"/> index of the collection. Use <c>0</c> to return No elements.</param>
        /// <returns>The projection function applied to <paramref name="limit"/> elements from the result set after skipping <paramref name="offset"/> elements from the first element.</returns>
        IEnumerable<TResult> Select<TResult>(Expression<Func<TEntity, TResult>> select, IEnumerable<Expression<Func<TEntity, object>>> includeFields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting, int offset, int limit);

        /// <summary>
        /// Get all distinct property values
        /// </summary>
        /// <param name="field">Property name/> of the value to grab.</param>
        /// <returns>A IList collection of the property values grouped.</returns>
        IEnumerable<object> GetFieldValues(string field);

        /// <summary>
        /// Get all distinct property values
        /// </summary>
        /// <param name="propertyExpression">Property to partition on.</param>
        /// <returns>A IList collection of the property values grouped.</returns>
        IEnumerable<object> GetFieldValues(Expression<Func<TEntity, object>> propertyExpression);

        /// <summary>
        /// Get all distinct property values
        /// </summary>
        /// <param name="field">Property name/> of the value to grab.</param>
        /// <returns>A IList collection of the property values grouped.</returns>
        IEnumerable<object> GetFieldDistinctValues(string field);

        /// <summary>
        /// Get all distinct property values
        /// </summary>
        /// <param name="propertyExpression">Property to partition on.</param>
        /// <returns>A IList collection of the property values grouped.</returns>
        IEnumerable<object> GetFieldDistinctValues(Expression<Func<TEntity, object>> propertyExpression);

        /// <summary>
        /// Primary key properties, in the order key values are given and returned.
        /// </summary>
        IEnumerable<PropertyInfo> GetPrimaryKeyPropertyInfos();

        /// <summary>
        /// Primary key properties as paths, in the same order as the key value arrays.
        /// </summary>
        IEnumerable<string> GetPrimaryKeyPropertyPaths();
        /// <summary>
        /// One path list per key of the entity, primary or alternate.
        /// </summary>
        IEnumerable<IEnumerable<string>> GetAllKeyPropertyPathCollection();
        /// <summary>
        /// Returns key arrays for a sorted slice, e.g. offset 20, limit 10 gives the keys of rows
        /// 21 to 30.
        /// </summary>
        IEnumerable<object[]> GetPrimaryKeyValues(Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting, int offset, int limit);
        /// <summary>
        /// Each array holds the values of the named fields in the order given in fields.
        /// </summary>
        IEnumerable<object[]> GetKeyValues(IEnumerable<string> fields, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting, int offset, int limit);
        /// <summary>
        /// Like the overload above, with the fields picked by expression instead of by name.
        /// </summary>
        IEnumerable<object[]> GetKeyValues(IEnumerable<Expression<Func<TEntity, object>>> propertyExpressions, Expression<Func<TEntity, bool>> filter, IEnumerable<ISortCondition<TEntity>> sorting, int offset, int limit);
    }
}
