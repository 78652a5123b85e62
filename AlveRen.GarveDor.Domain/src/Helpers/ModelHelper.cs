/*
 * Compares two objects of the same type property by property through reflection and reports
 * whether any public property value differs, rather than relying on the objects' own Equals.
 */
using System;
using System.Reflection;

namespace AlveRen.GarveDor.Domain.Helpers
{
    public class ModelHelper
    {
        /// <summary>
        /// Confronta due modelli separatamente per proprietà, non direttamente per istanza (come Equals())
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        public static bool AreDifferent<T>(T obj1, T obj2)
        {
            // Exactly one null means different; both null means equal.
            if ((obj1 == null) ^ (obj2 == null))
            {
                return true;
            }

            if (obj1 == null && obj2 == null)
                return false;

            // The property list comes from obj1's runtime type and is read from both objects.
            PropertyInfo[] pInfos = obj1.GetType().GetProperties();

            foreach (var p in pInfos)
            {
                object v2 = p.GetValue(obj2);
                object v1 = p.GetValue(obj1);

                // Strings are compared with null and "" treated as the same, so null against "" is
                // no difference, while "a" against "A" is one.
                if (p.PropertyType.Equals(typeof(string)))
                {
                    var s2 = (string)v2;
                    var s1 = (string)v1;

                    if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2)) continue;

                    if (!string.IsNullOrEmpty(s1) || !string.IsNullOrEmpty(s2))
                        if (s1 != s2)
                            return true;

                    continue;
                }

                // Other properties differ when only one side is null or when Equals returns false;
                // for reference types without their own Equals this compares references, so two
                // separate but identical nested objects count as different.
                if (v1 != null || v2 != null)
                {
                    if (v1 != null && v2 != null)
                    {
                        if (!v1.Equals(v2))
                            return true;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
