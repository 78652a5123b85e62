using AndroidStandIn;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>The program's start: the launcher and what it falls back to.</summary>
    [Collection(ActivatedCollection.Name)]
    public class MainActivityTests
    {
        readonly ActivatedFixture fixture;

        public MainActivityTests(ActivatedFixture fixture)
        {
            this.fixture = fixture;
            fixture.Reset();
        }

        [Fact]
        public void On_a_device_never_activated_the_start_opens_the_connection_screen_over_the_home()
        {
            var home = Directory.CreateTempSubdirectory("garvedor-fresh-").FullName;
            try
            {
                using var device = Device.Boot(home);

                Assert.IsType<ConfigurazioniFormActivity>(device.CurrentActivity);
                device.Back();
                Assert.IsType<MainActivity>(device.CurrentActivity);
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }

        [Fact]
        public void Once_activated_the_start_stays_home_and_downloads_the_reference_tables()
        {
            ActivatedFixture.SeedJobs();

            using var device = Device.Boot(fixture.Home);

            Assert.IsType<MainActivity>(device.CurrentActivity);
            var iva = Assert.Single(new Database().Selecttbiva());
            Assert.Equal("IVA 22%", iva.DescrizioneIva);
            Assert.Equal("TERMOSERVICE SRL", new LeggiDitte().GetById(ActivatedFixture.CompanyId).Nome_Ditta);
        }
    }
}
