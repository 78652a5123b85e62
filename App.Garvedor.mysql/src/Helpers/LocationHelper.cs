using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Service.QuickSettings;
using Android.Util;
using Android.Widget;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// Helper per la gestione dei processi e permessi di acquisizione della posizione corrente dei dispositivi.
    /// </summary>
    public class LocationHelper : Java.Lang.Object, ILocationListener
    {
        #region Fields

        private Context context;
        private LocationManager locationManager;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="LocationHelper"/>.
        /// </summary>
        public LocationHelper(Context context)
        {
            this.context = context;
            // "as" leaves locationManager null if the service is unavailable. The provider checks
            // then report false and the getters return null instead of throwing.
            this.locationManager = context.GetSystemService(Context.LocationService) as LocationManager;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Verifica se il permesso ACCESS_FINE_LOCATION sia stato concesso o meno.
        /// </summary>
        /// <returns>true, se il permesso ACCESS_FINE_LOCATION è stato concesso. Altrimenti, false.</returns>
        public bool IsAccessFineLocationGranted()
        {
            bool result = false;

            // Context.CheckSelfPermission needs API 23 or later and reflects the runtime grant,
            // not just the manifest entry.
            Android.Content.PM.Permission hasFineLocationPermission = context.CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation);
            if (hasFineLocationPermission == Android.Content.PM.Permission.Granted)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Verifica se il permesso ACCESS_COARSE_LOCATION sia stato concesso o meno.
        /// </summary>
        /// <returns>true, se il permesso ACCESS_COARSE_LOCATION è stato concesso. Altrimenti, false.</returns>
        public bool IsAccessCoarseLocationGranted()
        {
            bool result = false;

            Android.Content.PM.Permission hasCoarseLocationPermission = context.CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation);
            if (hasCoarseLocationPermission == Android.Content.PM.Permission.Granted)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Verifica se sia possibile ottenere la corrente posizione del dispositivo.
        /// </summary>
        /// <returns></returns>
        public bool CanGetLocation()
        {
            // True when either provider is usable. Each needs both its own permission and its
            // provider switched on: fine plus GPS, or coarse plus network.
            return this.CanGetLocationByGpsProvider() || this.CanGetLocationByNetworkProvider();
        }

        /// <summary>
        /// Verifica se sia possibile ottenere la corrente posizione del dispositivo.
        /// </summary>
        /// <returns></returns>
        public bool CanGetLocationByGpsProvider()
        {
            return this.IsAccessFineLocationGranted() && this.IsGpsEnabled();
        }

        /// <summary>
        /// Verifica se sia possibile ottenere la corrente posizione del dispositivo.
        /// </summary>
        /// <returns></returns>
        public bool CanGetLocationByNetworkProvider()
        {
            return this.IsAccessCoarseLocationGranted() && this.IsNetworkEnabled();
        }

        /// <summary>
        /// Verifica se il provider GPS_PROVIDER sia abilitato.
        /// </summary>
        /// <returns></returns>
        public bool IsGpsEnabled()
        {
            bool result = false;

            if (this.locationManager != null)
            {
                // getting GPS status
                result = this.locationManager.IsProviderEnabled(LocationManager.GpsProvider);
            }

            return result;
        }

        /// <summary>
        /// Verifica se il provider NETWORK_PROVIDER sia abilitato.
        /// </summary>
        /// <returns></returns>
        public bool IsNetworkEnabled()
        {
            bool result = false;

            if (this.locationManager != null)
            {
                // getting network status
                result = this.locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
            }

            return result;
        }

        public Location GetCurrentLocation()
        {
            Location result = null;

            // First get location from GPS Provider
            if (this.CanGetLocationByGpsProvider())
            {
                // GPS is tried first as the more precise provider.
                result = this.GetCurrentLocationUsingGpsProvider();
            }

            // Reached when GPS is unusable and also when GPS is usable but has no cached fix yet.
            if (result == null)
            {
                result = this.GetCurrentLocationUsingNetworkProvider();
            }

            return result;
        }

        public Location GetCurrentLocationUsingGpsProvider()
        {
            Location result = null;

            if (this.CanGetLocationByGpsProvider() && this.locationManager != null)
            {
                // A single update is requested so the provider refreshes its fix for later calls.
                // It must run on a thread with a Looper, or
                // Android throws.
                this.locationManager.RequestSingleUpdate(LocationManager.GpsProvider, this, null);
                // Returns the provider's cached fix without waiting. It can be old, or null right
                // after the first request.
                result = this.locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
            }

            return result;
        }

        public Location GetCurrentLocationUsingNetworkProvider()
        {
            Location result = null;

            if (this.CanGetLocationByNetworkProvider() && this.locationManager != null)
            {
                this.locationManager.RequestSingleUpdate(LocationManager.NetworkProvider, this, null);
                result = this.locationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
            }

            return result;
        }

        #endregion Methods

        #region ILocationListener

        /// <summary>
        /// Updates are not used here. The object only exists as the listener RequestSingleUpdate
        /// requires.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }

        #endregion ILocationListener
    }
}
