/*
 * Defaults shared by the path and expression helpers: the lambda parameter name and the path
 * separator.
 */
using AlveRen.ReflectionHelpers.Resources;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace AlveRen
{
    namespace ReflectionHelpers
    {
        public static partial class ReflectionHelper
        {
            public const string ParameterExpressionNameDefault = "o";
            public const string PathSeparatorDefault = ".";
        }
    }
}
