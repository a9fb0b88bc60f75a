using System.IO;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    public class FournisseurDonneesIPAPlateformeTests
    {
        // Migration vers la version en ligne : le fichier IPA est envoyé tel quel à la plateforme,
        // et le fichier reçu prend sa place sur le poste, d'où il est importé.
        [Fact]
        public void FichierIPA_EnvoyeTelQuel_EtRecuASonEmplacement()
        {
            string emplacement = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".Ipa");
            try
            {
                File.WriteAllText(emplacement, "IPA;poste");
                var fournisseur = new FournisseurDonneesIPAPlateforme(emplacement);

                Assert.Equal("IPA;poste", fournisseur.GetRequestBody());
                Assert.False(fournisseur.GetFileIsJson());

                var recu = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("IPA;plateforme")));
                Assert.True(fournisseur.TraiterFichier(recu, 1).IsSuccess);
                Assert.Equal("IPA;plateforme", File.ReadAllText(emplacement));
            }
            finally
            {
                File.Delete(emplacement);
            }
        }
    }
}
