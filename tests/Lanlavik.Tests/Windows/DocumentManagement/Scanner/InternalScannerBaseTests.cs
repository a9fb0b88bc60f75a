using Lanlavik.Data;
using Lanlavik.Data.DocumentManagement.Scanner;
using Lanlavik.Windows.DocumentManagement.Scanner;
using Xunit;

namespace Lanlavik.Tests.Windows.DocumentManagement.Scanner
{
    public class InternalScannerBaseTests
    {
        // Pilote TWAIN sans découpage automatique : aucun Set* n'est disponible (valeurs de la classe de base).
        private sealed class TwainSansDecoupage : InternalScannerBase
        {
            protected override bool CheckAutoSplitPagesActive() { return false; }
            protected override void CloseSource() { }
            protected override BusinessResult OpenSource(bool showVisual = false) { return new BusinessResult(); }
            protected override BusinessResult<string> ScanPages() { return new BusinessResult<string>(); }
            protected override BusinessResult SelectFeeder() { return new BusinessResult(); }
            protected override BusinessResult ShowAdvancedProperties() { return new BusinessResult(); }
        }

        // Le découpage n'étant pas demandé (configuration par défaut), son absence sur le pilote n'est pas une erreur.
        [Fact]
        public void CheckConfiguration_TwainSansDecoupageNonDemande_PasDErreur()
        {
            Assert.Equal(ScannerDriver.Twain, ScannerConfiguration.DefaultContext.Source.Driver);
            Assert.False(ScannerConfiguration.DefaultContext.TWAIN.AutoSplitPages);

            BusinessResult result = ((IScannerService)new TwainSansDecoupage()).CheckConfiguration();

            Assert.True(result.IsSuccess);
        }
    }
}
