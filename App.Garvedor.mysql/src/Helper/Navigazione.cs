/*
 * Builds Android ACTION_VIEW intents with geo: URIs that open a place either by coordinates or by
 * address text, optionally with a zoom level. It also joins separate address parts into one
 * comma-separated address string. The coordinate overloads format numbers with their own
 * NumberFormatInfo, so the URI uses a dot as decimal separator and no grouping whatever the device
 * culture.
 */
using System.Globalization;
using Android.Content;
using Uri = Android.Net.Uri;

namespace App.Garvedor.mysql.Helper;

public static class Navigazione
{
    // Dettagli sugli schemi URI: http://developer.android.com/guide/components/intents-common.html#Maps

    //=== Visualizzazione della mappa: `geo:0,0?q=address[&z=zoom]`
    // GEO localization lat,long + zoom: `geo:latitude,longitude[?z=zoom]`
    // l'indirizzo è da formare nella forma: `road, town, country` ad es. `Piazza del Duomo, Milano, Italy`
    // Se uno dei parametri indirizzo è vuoto esso viene
    // omesso dall'indirizzo.

    public static Intent GetMapsIntent(double latitude, double longitude)
    {
        // The N format uses these seven decimal digits and no group separator, so 45.4642 becomes
        // 45.4642000 and 1234.5 becomes 1234.5000000, independent of the current culture.
        NumberFormatInfo number_format = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberDecimalDigits = 7,
            NumberGroupSeparator = ""
        };

        Intent intent = new Intent(Intent.ActionView);

        intent.SetData(Uri.Parse(String.Format(number_format, "geo:{0:N},{1:N}", latitude, longitude)));

        return intent;
    }

    public static Intent GetMapsIntent(double latitude, double longitude, int zoom)
    {
        NumberFormatInfo number_format = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberDecimalDigits = 7,
            NumberGroupSeparator = ""
        };

        Intent intent = new Intent(Intent.ActionView);

        intent.SetData(Uri.Parse(String.Format(number_format, "geo:{0:N},{1:N}?z={2:N}", latitude, longitude, zoom)));

        return intent;
    }

    public static Intent GetMapsIntent(string address)
    {
        Intent intent = new Intent(Intent.ActionView);

        intent.SetData(Uri.Parse(String.Format("geo:0,0?q={0}", address)));

        return intent;
    }

    public static Intent GetMapsIntent(string address, int zoom)
    {
        NumberFormatInfo number_format = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberDecimalDigits = 7,
            NumberGroupSeparator = ""
        };

        Intent intent = new Intent(Intent.ActionView);

        // In the format, {0} is the address and {1} the zoom.
        intent.SetData(Uri.Parse(String.Format(number_format, "geo:0,0?q={0}&z={1:N}", address, zoom)));

        return intent;
    }

    /// <summary>
    /// Trims each part, treating null as empty, and keeps only the parts that are not blank, in the
    /// fixed order number, street, city, state, zip, country. Example: ("12", " Via Roma ", null,
    /// "", "20100", "Italy") gives "12, Via Roma, 20100, Italy". All-blank input gives an empty
    /// string, because joining an empty list adds no separators.
    /// </summary>
    public static string FormatMapsAddress(string streetNumber = "", string streetName = "", string city = "", string state = "", string zip = "", string country = "")
	{
		var addressList = new List<string>();

		streetNumber = (streetNumber == null) ? string.Empty : streetNumber.Trim();
		streetName = (streetName == null) ? string.Empty : streetName.Trim();
		city = (city == null) ? string.Empty : city.Trim();
		state = (state == null) ? string.Empty : state.Trim();
		zip = (zip == null) ? string.Empty : zip.Trim();
		country = (country == null) ? string.Empty : country.Trim();

		if (!string.IsNullOrWhiteSpace(streetNumber))
        {
			addressList.Add(streetNumber);
		}
		if (!string.IsNullOrWhiteSpace(streetName))
        {
			addressList.Add(streetName);
		}
		if (!string.IsNullOrWhiteSpace(city))
        {
			addressList.Add(city);
		}
		if (!string.IsNullOrWhiteSpace(state))
        {
			addressList.Add(state);
		}
		if (!string.IsNullOrWhiteSpace(zip))
        {
			addressList.Add(zip);
		}
		if (!string.IsNullOrWhiteSpace(country))
        {
			addressList.Add(country);
		}

		return string.Join(", ", addressList);
	}
		
}
