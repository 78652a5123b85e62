/*
 * Reads attributes from types and properties and resolves display text from a DisplayAttribute.
 * GetDisplayNameOrName is the shared fallback chain used by the enum, property and type
 * display-name helpers.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace AlveRen
{
    namespace ReflectionHelpers
    {
        public static partial class ReflectionHelper
        {
            public static partial class DataAnnotations
            {
                public static Attribute GetCustomAttribute<T, TAttributeType>()
                {
                    // Returns null when the type has no such attribute.
                    return typeof(T).GetCustomAttribute(typeof(TAttributeType));
                }

                public static Attribute GetPropertyCustomAttribute<T, TAttributeType>(string propertyName)
                {
                    var info = typeof(T).GetProperty(propertyName);
                    // An unknown property name gives null rather than throwing.
                    return info?.GetCustomAttribute(typeof(TAttributeType));
                }

                public static Attribute GetPropertyCustomAttribute<TAttributeType>(PropertyInfo propertyInfo)
                {
                    return propertyInfo?.GetCustomAttribute(typeof(TAttributeType));
                }

                /// <summary>
                /// Chooses in this order: the fallback name when there is no attribute or its Name
                /// is empty; the Name itself when no ResourceType is set; otherwise the resource
                /// string keyed by Name, or Name when that string is missing or empty. Example:
                /// Name = "Lbl" with a resource type whose "Lbl" entry is "Label" returns "Label".
                /// </summary>
                private static string GetDisplayNameOrName(DisplayAttribute displayAttribute, string name)
                {
                    if (displayAttribute == null)
                        return name;

                    var resourceType = displayAttribute.ResourceType;
                    var displayName = displayAttribute.Name;

                    if (string.IsNullOrEmpty(displayName))
                    {
                        return name;
                    }

                    if (resourceType == null)
                    {
                        return displayName;
                    }
                        
                    var resourceManager = new ComponentResourceManager(resourceType);
                    // GetString looks the key up for the current UI culture.
                    var resource = resourceManager.GetString(displayName);

                    if (string.IsNullOrEmpty(resource))
                    {
                        return displayName;
                    }

                    return resource;
                }

                public static string GetDisplayName<T>()
                {
                    var displayAttribute = GetCustomAttribute<T, DisplayAttribute>() as DisplayAttribute;

                    // typeof(T).Name is the short type name, without the namespace.
                    return GetDisplayNameOrName(displayAttribute, typeof(T).Name);
                }
            }
        }
    }
}
