using Lanlavik.Progiciel.Windows.Host;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Windows.Host
{
    public class WebInteropPageBuilderTests
    {
        // L'adresse d'une page web : la sous-page sur le site, sans double barre ; sans site, ou pour une sous-page
        // absolue, la sous-page telle quelle ; sans sous-page, le site.
        [Fact]
        public void Adresse_EstLaSousPageSurLeSite()
        {
            Assert.Equal("https://site.fr/comptabilite/cockpit", WebInteropPageBuilder.ConstruireAdresse("https://site.fr/", "/comptabilite/cockpit"));
            Assert.Equal("https://site.fr/comptabilite/cockpit", WebInteropPageBuilder.ConstruireAdresse("https://site.fr", "comptabilite/cockpit"));
            Assert.Equal("comptabilite/cockpit", WebInteropPageBuilder.ConstruireAdresse(null, "comptabilite/cockpit"));
            Assert.Equal("https://autre.fr/page", WebInteropPageBuilder.ConstruireAdresse("https://site.fr", "https://autre.fr/page"));
            Assert.Equal("https://site.fr", WebInteropPageBuilder.ConstruireAdresse("https://site.fr", null));
        }
    }
}
