using System;
using System.IO;
using Lanlavik.CFGIP.General.Production.Devises.UIRules;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Production.Devises.UIRules
{
    public class DevisesUIRulesTests
    {
        // À l'import des taux de change, un fichier BCE (.ecb) illisible ou une ligne de taux
        // (.txc) mal datée sont signalés en erreur ; sans taux lu rien n'est envoyé et les
        // fichiers sont gardés pour un prochain import.
        [Fact]
        public void IntegrerFichiersDevises_ReportsUnreadableFilesAndKeepsThem()
        {
            var repertoire = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "devises-" + Guid.NewGuid().ToString("N")));
            repertoire.Create();
            try
            {
                File.WriteAllText(Path.Combine(repertoire.FullName, "eurofxref.ecb"), "<gesmes:Envelope><Cube>");
                File.WriteAllText(Path.Combine(repertoire.FullName, "taux.txc"), "USD 99/99/2024 0012345000000" + Environment.NewLine);
                File.WriteAllText(Path.Combine(repertoire.FullName, "nuls.txc"), "GBP 01/03/2024 0000000000000" + Environment.NewLine);

                var resultat = DevisesUIRules.IntegrerFichiersDevises(repertoire, "EUR");

                Assert.Equal(2, resultat.AllErrors().Count);
                Assert.Equal(3, repertoire.GetFiles().Length);
            }
            finally
            {
                repertoire.Delete(true);
            }
        }
    }
}
