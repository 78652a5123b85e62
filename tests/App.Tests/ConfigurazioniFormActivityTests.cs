using AndroidStandIn;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    // One device at a time: with the other device tests, on a fresh HOME of its own (no activation).
    [Collection(ActivatedCollection.Name)]
    public class ConfigurazioniFormActivityTests
    {
        [Fact]
        public void Saving_the_connection_stores_it_and_the_refusing_licence_ends_at_connection_error()
        {
            var home = Path.Combine(Path.GetTempPath(), "garvedor-device-" + Guid.NewGuid().ToString("N"));
            using var device = Device.Boot(home, launch: false);

            device.Start("ConfigurazioniFormActivity");
            device.Type("edtUtenteMysql", "tecnico");
            device.Type("edtIdDitta", "7");
            device.Tap("saveFab");

            Assert.Contains("Errore connessione!", device.Snackbars);
            var utente = new Database().GetUtenteById(1);
            Assert.Equal("tecnico", utente.User);
            Assert.Equal(7, utente.IdDitta);
        }
    }
}
