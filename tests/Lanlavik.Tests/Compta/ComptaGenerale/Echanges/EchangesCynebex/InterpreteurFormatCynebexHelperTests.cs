using System.Globalization;
using System.Threading;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class InterpreteurFormatCynebexHelperTests
    {
        // Un montant écrit à l'export avec un point se relit comme le même décimal, même quand la
        // culture courante a la virgule pour séparateur.
        [Fact]
        public void FormaterChaineSuivantTypeDonneeReception_ReadsTheExportedDecimalWhateverTheCulture()
        {
            CultureInfo cultureInitiale = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");

                Assert.Equal(1234.50m, InterpreteurFormatCynebexHelper.FormaterChaineSuivantTypeDonneeReception("1234.50", typeof(decimal), false));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultureInitiale;
            }
        }
    }
}
