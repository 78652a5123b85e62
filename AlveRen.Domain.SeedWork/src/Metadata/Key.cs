/*
 * Describes an entity key as one or more property paths taken from lambdas such as x =>
 * x.Customer.Id, and reads or writes those paths by reflection. The constructor walks each lambda
 * body with a nested ExpressionVisitor, which collects PropertyInfo segments. It reverses them
 * into root-first order and stores them under a dot-joined path string. GetPropertyPaths,
 * GetKeyValues and SetKeyValues all enumerate that same dictionary. So the values handed to
 * SetKeyValues must follow the order that GetPropertyPaths reports.
 */
using CommunityToolkit.Diagnostics;
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.Domain.SeedWork.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace AlveRen.Domain.SeedWork.Metadata
{
    public class Key<TEntity> : IKey<TEntity>
        where TEntity : class
    {
        private class PropertyPathExpressionVisitor : ExpressionVisitor
        {
            #region Internal Fields

            /// <summary>
            /// Segments in visit order, which starts from the outermost member; the constructor
            /// reverses them afterwards.
            /// </summary>
            internal readonly List<PropertyInfo> PathSegments = new List<PropertyInfo>();

            #endregion Internal Fields

            #region Protected Methods

            protected override Expression VisitMember(MemberExpression node)
            {
                // Only property access is allowed; a field access in the lambda throws.
                if (!(node.Member is PropertyInfo))
                {
                    string name = nameof(node);

                    throw new ArgumentException(string.Format(StringResources.format_exception_argument_invalid_property_expression, node, name), name);
                }

                PathSegments.Add((PropertyInfo)node.Member);

                // Visiting the inner expression next adds the parent properties. For x.Customer.Id
                // this adds Id, then Customer.
                return base.VisitMember(node);
            }

            #endregion Protected Methods
        }

        #region Private Constants

        private const string PathSeparator = ".";

        #endregion Private Constants

        #region Private Fields

        private readonly IDictionary<string, PropertyInfo[]> propertyPathToPropertyInfosMap;

        #endregion Private Fields

        #region Public Constructors

        public Key(Expression<Func<TEntity, object>> propertyExpression)
            : this(new Expression<Func<TEntity, object>>[] { propertyExpression })
        {
        }

        public Key(IEnumerable<Expression<Func<TEntity, object>>> propertyExpressions)
        {
            Guard.IsNotNull(propertyExpressions, nameof(propertyExpressions));

            propertyExpressions.IsNotEmpty(nameof(propertyExpressions));

            propertyPathToPropertyInfosMap = new Dictionary<string, PropertyInfo[]>();

            foreach (var propertyExpression in propertyExpressions)
            {
                var visitor = new PropertyPathExpressionVisitor();

                // For a value-type property the body is a Convert node around the member. The base
                // visitor walks through it to reach the property.
                visitor.Visit(propertyExpression.Body);

                var pathSegments = visitor.PathSegments;

                // A lambda with no property access at all, such as x => x, is rejected.
                if (pathSegments.Count == 0)
                {
                    string name = "expression";

                    throw new ArgumentException(string.Format(StringResources.format_exception_argument_invalid_property_expression, propertyExpression, name), name);
                }

                pathSegments.Reverse();

                // Example: segments [Id, Customer] are reversed to [Customer, Id], giving the path
                // "Customer.Id".
                var propertyPath = string.Join(PathSeparator, pathSegments.Select(x => x.Name));

                // Add throws on a repeated path, so listing the same property twice fails
                // construction.
                propertyPathToPropertyInfosMap.Add(propertyPath, pathSegments.ToArray());
            }
        }

        #endregion Public Constructors

        #region public Methods

        public IEnumerable<string> GetPropertyPaths()
        {
            return propertyPathToPropertyInfosMap.Keys;
        }

        public object[] GetKeyValues(TEntity entity)
        {
            Guard.IsNotNull(entity, nameof(entity));

            var propertyValues = new List<object>();

            foreach (var kvp in propertyPathToPropertyInfosMap)
            {
                var propertyInfos = kvp.Value;

                // Single-segment paths are read directly; nested paths go through the recursive
                // helper.
                var propertyValue = propertyInfos.Length == 1
                    ? propertyInfos[0].GetValue(entity)
                    : GetPropertyValue(entity, propertyInfos);

                propertyValues.Add(propertyValue);
            }

            return propertyValues.ToArray();
        }

        public void SetKeyValues(TEntity entity, params object[] values)
        {
            Guard.IsNotNull(entity, nameof(entity));
            Guard.IsNotNull(values, nameof(values));

            // Values are matched to paths by position. Fewer values than paths makes ElementAt
            // throw; extra values are ignored.
            for (int i = 0; i < propertyPathToPropertyInfosMap.Count; i++)
            {
                var kvp = propertyPathToPropertyInfosMap.ElementAt(i);
                var propertyInfos = kvp.Value;
                var propertyValue = values.ElementAt(i);

                if (propertyInfos.Length == 1)
                {
                    propertyInfos[0].SetValue(entity, propertyValue);
                    continue;
                }

                SetPropertyValue(entity, propertyInfos, propertyValue);
            }
        }

        /// <summary>
        /// Reads the first segment, then recurses on the object it returns with the remaining
        /// segments. For [Customer, Id] it reads entity.Customer, then Customer.Id.
        /// </summary>
        private static object GetPropertyValue(object obj, PropertyInfo[] propertyInfos)
        {
            if (propertyInfos.Length == 1)
            {
                return propertyInfos[0].GetValue(obj);
            }

            return GetPropertyValue(propertyInfos[0].GetValue(obj), propertyInfos.Skip(1).ToArray());
        }

        /// <summary>
        /// Walks every segment but the last to reach the owning object, then sets the last segment
        /// on it.
        /// </summary>
        private static void SetPropertyValue(object obj, PropertyInfo[] propertyInfos, object value)
        {
            if (propertyInfos.Length == 1)
            {
                propertyInfos[0].SetValue(obj, value);
                return;
            }

            SetPropertyValue(propertyInfos[0].GetValue(obj), propertyInfos.Skip(1).ToArray(), value);
        }

        #endregion public Methods

        public bool IsTransient(params object[] values)
        {
            return false;
        }
    }
}
