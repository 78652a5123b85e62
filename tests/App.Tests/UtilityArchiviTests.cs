/*
 * Exercises UtilityArchivi, the app's SQL-text gateway to the company database, on the connection
 * stored by the fixture's activation. leggiRigheServer returns JObject rows keyed by column alias,
 * with dates as yyyy-MM-dd, datetimes with their time, and NULL as null. operazioneSuServer
 * reports success and leaves the new id in pubId. eseguiUpdateServer tells whether a row changed.
 * leggiRigaServer returns string values and is empty when no row matches. The last test replaces
 * the connection and shows that reads come back empty, writes return false, and the server is left
 * untouched.
 */
using App.Garvedor.mysql;
using App.Tests.Fixtures;
using Newtonsoft.Json.Linq;

namespace App.Tests
{
    /// <summary>The app's gateway to the company database, on the connection a good activation stores, and nothing without it.</summary>
    [Collection(ActivatedCollection.Name)]
    public class UtilityArchiviTests
    {
        public UtilityArchiviTests(ActivatedFixture fixture) => fixture.ResetAndSeed();

        [Fact]
        public void Rows_come_keyed_as_selected_with_dates_and_numbers_as_mysql_writes_them()
        {
            var rows = new UtilityArchivi().leggiRigheServer(
                "SELECT nominativo AS Cliente, data, ora, latArrivo, Parcheggio FROM agenda");

            var row = Assert.IsType<JObject>(Assert.Single(rows));
            Assert.Equal("BIANCHI LUCA", row["Cliente"].ToString());
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), row["data"].ToString());
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 09:00:00", row["ora"].ToString());
            Assert.Null((string)row["latArrivo"]);
        }

        [Fact]
        public void An_insert_gives_the_new_id_and_an_update_reports_whether_it_found_the_row()
        {
            var ua = new UtilityArchivi();
            ActivatedFixture.Rows("UPDATE collabor SET CostoAzienda = @CostoAzienda", new { CostoAzienda = 25.5 });

            // The gateway takes SQL text alone: its statements here copy the seeded rows' values rather than write any.
            Assert.True(ua.operazioneSuServer("INSERT INTO agenda (nominativo, tecnico, annota) SELECT nominativo, tecnico, annota FROM agenda"));
            // pubId holds the new id as a string.
            var id = int.Parse(ua.pubId);
            Assert.True(id > ActivatedFixture.AppointmentId);

            const string annota = "UPDATE agenda SET notetecnico = annota WHERE notetecnico IS NULL";
            Assert.True(ua.eseguiUpdateServer(annota));
            // The first run filled every NULL notetecnico, so the same update finds no row and
            // returns false.
            Assert.False(ua.eseguiUpdateServer(annota));

            // The cross join pairs each agenda row with the single seeded collabor row; DESC puts
            // the inserted row first.
            var riga = ua.leggiRigaServer("SELECT agenda.IDagenda, agenda.notetecnico, collabor.Modifiche, collabor.CostoAzienda FROM agenda, collabor ORDER BY IDagenda DESC");
            Assert.Equal(id.ToString(), riga["IDagenda"]);
            Assert.Equal("DA EFFETTUARE", riga["notetecnico"]);
            // The flag comes back as the string "True", and the decimal as "25.5" with a point.
            Assert.Equal("True", riga["Modifiche"]);
            Assert.Equal("25.5", riga["CostoAzienda"]);
            Assert.Empty(ua.leggiRigaServer("SELECT notetecnico FROM agenda WHERE notetecnico IS NULL"));
        }

        [Fact]
        public void Without_the_connection_of_an_activation_nothing_reaches_the_database()
        {
            // This replaces the connection that the activation stored.
            new ConfiguraMobile().UpdateConnessione("", 0, 0, 1);
            var ua = new UtilityArchivi();

            Assert.Empty(ua.leggiRigheServer("SELECT NOM_COG FROM collabor"));
            Assert.False(ua.operazioneSuServer("DELETE FROM collabor"));
            // The DELETE never ran: the seeded collabor row is still there.
            Assert.Single(ActivatedFixture.Rows("SELECT NOM_COG FROM collabor"));
        }
    }
}
