using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using AlveRen.ReflectionHelpers.Resources;

namespace AlveRen
{
    namespace ReflectionHelpers
    {
        using PathSegments = List<string>;

        /// <summary>
        /// Walks an expression and extracts the nested property path.
        /// e.g. given an instance of T, if it had a property "A" that was another
        /// type of object with a property "B", and you wanted to obtain
        /// the path to that sub-nested property:
        /// 
        /// "o.A.B"
        ///
        /// </summary>
        public static partial class ReflectionHelper
        {
            /// <summary>
            /// Collects property names from the outside in; a field anywhere in the chain makes it
            /// throw.
            /// </summary>
            private class PropertyPathExpressionVisitor : ExpressionVisitor
            {
                internal readonly PathSegments PathSegments = new PathSegments();
                protected override Expression VisitMember(MemberExpression node)
                {
                    if (!(node.Member is PropertyInfo))
                    {
                        var format = StringResources.format_exception_argument_invalid_property_expression;
                        throw new ArgumentException(string.Format(format, $"{node}", nameof(node)), $"{nameof(node)}");
                    }

                    PathSegments.Add(node.Member.Name);
                    // Continuing into the inner expression is what reaches each earlier segment of
                    // the path.
                    return base.VisitMember(node);
                }
            }
        }
    }
}
