/*
 * Deep-copies a value by serializing it to JSON and back; members the serializer skips are lost in
 * the copy.
 */
namespace App.Garvedor.mysql.ExtensionMethods
{
    internal static class SystemExtensions
    {
        public static T Clone<T>(this T source)
        {
            var serialized = System.Text.Json.JsonSerializer.Serialize(source);
            return System.Text.Json.JsonSerializer.Deserialize<T>(serialized);
        }
    }
}
