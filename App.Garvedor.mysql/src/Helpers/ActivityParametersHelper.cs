/*
 * Passes parameters between activities as one JSON string-to-string dictionary stored in the
 * InitParams intent extra. SetIntentExtrasParameters writes it and GetParametersFromExtras reads
 * it back. The typed getters then take single values from that dictionary, and GetObject and
 * GetCollection expect those values to be JSON themselves. Failures while reading are swallowed
 * and become empty results or defaults.
 */
using System.Collections.Generic;
using System.Text.Json;
using Android.Content;
using Android.OS;
using AlveRen.Parsing;

namespace App.Garvedor.mysql.Helpers
{
public static class ActivityParametersHelper
{
    public static Dictionary<string, string> GetParametersFromExtras(Bundle? extras = null)
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();

        try
        {
            // A null bundle, a missing key or malformed JSON all yield an empty dictionary rather
            // than an exception.
            var parametersText = extras?.GetString("InitParams") ?? "";

            if (!string.IsNullOrEmpty(parametersText))
            {
                parameters = JsonSerializer.Deserialize<Dictionary<string, string>>(parametersText) ?? new Dictionary<string, string>();                
            }
        }
        catch { }

        return parameters;
    }

    public static void SetIntentExtrasParameters(this Intent? intent, IDictionary<string, string> parameters)
    {
        if (intent is null) return;

        intent.PutExtra("InitParams", JsonSerializer.Serialize(parameters) ?? "");
    }

    /// <summary>
    /// A missing key or a value that fails to deserialize returns defaultValue. The stored value
    /// must be JSON text, so a plain string must be stored with its quotes.
    /// </summary>
    public static T? GetObject<T>(string key, IDictionary<string, string> parameters, T? defaultValue = default(T))
    {
        T? returnValue = defaultValue;
        
        try
        {
            if (parameters.TryGetValue(key, out var value))
            {
                returnValue = JsonSerializer.Deserialize<T>(value); ;
            }
        }
        catch {}

        return returnValue;
    }

    public static string GetString(string key, IDictionary<string, string> parameters, string defaultValue = "")
    {
        if (!parameters.TryGetValue(key, out var stringValue)) return defaultValue;
        
        return stringValue;
    }

    public static int GetInt(string key, IDictionary<string, string> parameters, int defaultValue = 0)
    {
        if (!parameters.TryGetValue(key, out var stringValue)) return defaultValue;

        return Parser.ParseInt32(stringValue, defaultValue);
    }

    /// <summary>
    /// Returns an empty array when the key is absent or deserialization throws.
    /// </summary>
    public static IEnumerable<T> GetCollection<T>(string key, IDictionary<string, string> parameters)
    {
        IEnumerable<T> returnValue = Array.Empty<T>();

        try
        {
            if (parameters.TryGetValue(key, out var value))
            {
                returnValue = JsonSerializer.Deserialize<IEnumerable<T>>(value);
            }
        }
        catch {}

        return returnValue;
    }
}

}
