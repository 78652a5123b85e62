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
                "SELECT nominativo AS Cliente, data, ora, latArrivo, Parcheggio FROM agenda WHERE IDagenda = 1");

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

            Assert.True(ua.operazioneSuServer("INSERT INTO agenda (nominativo, tecnico) VALUES ('VERDI ANNA', 'ROSSI MARIO')"));
            var id = int.Parse(ua.pubId);
            Assert.True(id > ActivatedFixture.AppointmentId);

            Assert.True(ua.eseguiUpdateServer($"UPDATE agenda SET notetecnico = 'caldaia ok', Evidenzia = 1 WHERE IDagenda = {id}"));
            Assert.False(ua.eseguiUpdateServer("UPDATE agenda SET notetecnico = 'x' WHERE IDagenda = 0"));
            Assert.True(ua.operazioneSuServer($"UPDATE collabor SET CostoAzienda = 25.5 WHERE IdCollaboratoe = {ActivatedFixture.TechnicianId}"));

            var riga = ua.leggiRigaServer($"SELECT agenda.notetecnico, agenda.Evidenzia, collabor.CostoAzienda FROM agenda, collabor WHERE IDagenda = {id}");
            Assert.Equal("caldaia ok", riga["notetecnico"]);
            Assert.Equal("True", riga["Evidenzia"]);
            Assert.Equal("25.5", riga["CostoAzienda"]);
            Assert.Empty(ua.leggiRigaServer("SELECT notetecnico FROM agenda WHERE IDagenda = 0"));
        }

        [Fact]
        public void Without_the_connection_of_an_activation_nothing_reaches_the_database()
        {
            new ConfiguraMobile().UpdateConnessione("", 0, 0, 1);
            var ua = new UtilityArchivi();

            Assert.Empty(ua.leggiRigheServer("SELECT NOM_COG FROM collabor"));
            Assert.False(ua.operazioneSuServer("UPDATE collabor SET Colore = 3"));
            Assert.Equal(2, ActivatedFixture.Rows("SELECT Colore FROM collabor").Single()["Colore"]);
        }
    }
}
