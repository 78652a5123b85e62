// Stand-in for the Android platform: Android.Locations, fed by the device's gps command.
using Android.OS;
using AndroidStandIn;

namespace Android.Locations
{
    public enum Availability
    {
        Available = 2,
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class Location : Java.Lang.Object
    {
        public double Latitude { get; internal set; }
        public double Longitude { get; internal set; }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        /// <summary>The last position the device was given, or null before the first gps command.</summary>
        public Location GetLastKnownLocation(string provider) => Host.LastLocation;

        public bool IsProviderEnabled(string provider) => true;

        /// <summary>The listener hears the next gps command only.</summary>
        public void RequestSingleUpdate(string provider, ILocationListener listener, Looper looper)
        {
            if (!Host.LocationListeners.Contains(listener)) Host.LocationListeners.Add(listener);
        }
    }

    public class Address : Java.Lang.Object
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>The device has no geocoding service: it places every address at the device's position (the gps
    /// command), and finds none before the first.</summary>
    public class Geocoder : Java.Lang.Object
    {
        public Geocoder(Content.Context context) { }

        public Task<IList<Address>> GetFromLocationNameAsync(string locationName, int maxResults) =>
            Task.FromResult<IList<Address>>(Host.LastLocation == null ? new List<Address>()
                : new List<Address> { new Address { Latitude = Host.LastLocation.Latitude, Longitude = Host.LastLocation.Longitude } });
    }
}
