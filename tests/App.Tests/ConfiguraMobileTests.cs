using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    [Collection(ActivatedCollection.Name)]
    public class ConfiguraMobileTests
    {
        public ConfiguraMobileTests(ActivatedFixture fixture) => fixture.Reset();

        [Fact]
        public void A_forced_activation_is_refused_by_the_licence_server_and_leaves_the_stored_one()
        {
            Assert.False(new ConfiguraMobile().Riattiva(true));

            Assert.Equal(ActivatedFixture.ConnectionString, new Database().GetUtenteById(1).Connessione);
        }
    }
}
