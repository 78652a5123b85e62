using AndroidStandIn;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>The connection screen driven on the device: what is typed is stored, the licence check refuses.</summary>
    [Collection(ActivatedCollection.Name)]
    public class ConfigurazioniFormActivityTests
    {
        [Fact]
        public void Saving_the_connection_stores_it_and_the_refusing_licence_ends_at_connection_error()
        {
            var home = Directory.CreateTempSubdirectory("garvedor-device-").FullName;
            try
            {
                // Never activated: the start opens the connection screen.
                using var device = Device.Boot(home);

                device.Type("edtUtenteMysql", "tecnico");
                device.Type("edtIdDitta", "7");
                device.Tap("saveFab");

                Assert.Contains("Errore connessione!", device.Snackbars);
                var utente = new Database().GetUtenteById(1);
                Assert.Equal("tecnico", utente.User);
                Assert.Equal(7, utente.IdDitta);
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }
    }
}
