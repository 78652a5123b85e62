/*
 * Builds one-line address strings from loose parts, trimming each input and turning null into
 * empty first. FormatAddress and FormatViaNumeroCivico drop blank parts with their separators,
 * FormatMapsAddress joins the non-blank parts with commas, and FormatComuneCapProvincia keeps its
 * fixed layout whatever the inputs.
 */
namespace AlveRen.GarveDor.Domain.Types.Indirizzi;

public static class IndirizzoHelper
{
    /// <summary>
    /// Parts are added in the order city, postcode, province and street. A separator is written
    /// only when something precedes it, so ("12","Via Roma","Milano","MI","20100") gives "Milano -
    /// 20100 (MI) - Via Roma, 12", and all blanks give "".
    /// </summary>
    public static string FormatAddress(
        string streetNumber = "",
        string streetName = "",
        string city = "",
        string state = "",
        string zip = "")
    {
        var result = string.Empty;

        streetNumber = streetNumber == null ? string.Empty : streetNumber.Trim();
        streetName = streetName == null ? string.Empty : streetName.Trim();
        city = city == null ? string.Empty : city.Trim();
        state = state == null ? string.Empty : state.Trim();
        zip = zip == null ? string.Empty : zip.Trim();

        if (!string.IsNullOrWhiteSpace(city)) result += city;

        if (!string.IsNullOrWhiteSpace(zip))
        {
            if (!string.IsNullOrWhiteSpace(result)) result += " - ";
            result += zip;
        }

        if (!string.IsNullOrWhiteSpace(state))
        {
            if (!string.IsNullOrWhiteSpace(result)) result += " ";
            result += "(" + state + ")";
        }

        if (!string.IsNullOrWhiteSpace(streetName))
        {
            if (!string.IsNullOrWhiteSpace(result)) result += " - ";
            result += streetName;
            // The house number is appended only together with a street name; a number alone is
            // dropped.
            if (!string.IsNullOrWhiteSpace(streetNumber)) result += ", " + streetNumber;
        }

        return result;
    }

    /// <summary>
    /// Blank parts are not skipped, so all-null input yields " -  ()" and ("Milano","20100","MI")
    /// yields "Milano - 20100 (MI)".
    /// </summary>
    public static string FormatComuneCapProvincia(string? comune, string? cap, string? provincia)
    {
        comune = comune?.Trim() ?? "";
        cap = cap?.Trim() ?? "";
        provincia = provincia?.Trim() ?? "";

        return comune + " - " + cap + " (" + provincia + ")";
    }

    /// <summary>
    /// Puts the number before the street, the reverse of FormatAddress, and skips blanks.
    /// ("12","Via Roma","Milano","MI","20100","IT") gives "12, Via Roma, Milano, MI, 20100, IT".
    /// </summary>
    public static string FormatMapsAddress(
        string streetNumber = "",
        string streetName = "",
        string city = "",
        string state = "",
        string zip = "",
        string country = "")
    {
        var arrayAddress = new List<string>();

        streetNumber = streetNumber == null ? string.Empty : streetNumber.Trim();
        streetName = streetName == null ? string.Empty : streetName.Trim();
        city = city == null ? string.Empty : city.Trim();
        state = state == null ? string.Empty : state.Trim();
        zip = zip == null ? string.Empty : zip.Trim();
        country = country == null ? string.Empty : country.Trim();

        if (!string.IsNullOrWhiteSpace(streetNumber)) arrayAddress.Add(streetNumber);

        if (!string.IsNullOrWhiteSpace(streetName)) arrayAddress.Add(streetName);

        if (!string.IsNullOrWhiteSpace(city)) arrayAddress.Add(city);

        if (!string.IsNullOrWhiteSpace(state)) arrayAddress.Add(state);

        if (!string.IsNullOrWhiteSpace(zip)) arrayAddress.Add(zip);

        if (!string.IsNullOrWhiteSpace(country)) arrayAddress.Add(country);


        // An empty list joins to "", so all-blank input returns an empty string.
        return string.Join(", ", arrayAddress);
    }
    
    /// <summary>
    /// Formatta via e numero civico in modo coerente
    /// </summary>
    public static string FormatViaNumeroCivico(string? via, string? numeroCivico)
    {
        via = via?.Trim() ?? "";
        numeroCivico = numeroCivico?.Trim() ?? "";
    
        // Without a street the result is "" even when a house number is given. ("Via Roma"," 12 ")
        // gives "Via Roma, 12".
        if (string.IsNullOrEmpty(via))
            return "";
        
        return via + (!string.IsNullOrEmpty(numeroCivico) ? ", " + numeroCivico : "");
    }
}
