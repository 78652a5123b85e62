using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>The company database as the activation reaches it: the technician's row, and nothing without it.</summary>
    [Collection(ActivatedCollection.Name)]
    public class ActivatedDataTests
    {
        public ActivatedDataTests(ActivatedFixture fixture) => fixture.ResetAndSeed();

        [Fact]
        public void LeggiUtente_reads_the_technician_and_his_permissions_from_collabor()
        {
            new LeggiTabelle().LeggiUtente();

            var utente = new Database().GetUtenteById(1);
            Assert.Equal((ActivatedFixture.Technician, "False", "False", "True", "2"),
                (utente.Tecnico, utente.Agenda, utente.Blocca, utente.Abilitato, utente.Colore));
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
