using System.Globalization;
using System.Threading;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Xunit;

namespace Lanlavik.Tests.Windows.Data
{
    public class VisualStringFormatHelperTests
    {
        // Une date saisie dans la culture courante s'affiche avec le format composite dans la
        // culture du fournisseur donné.
        [Fact]
        public void BuildFormatedText_FormatsADateWithTheProviderCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                Assert.Equal("12/25/2024",
                    VisualStringFormatHelper.BuildFormatedText("25/12/2024", "{0:d}", new CultureInfo("en-US"), TextType.Date));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
