using System.IO;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    public class InterpreteurReleveBancaireFactoryTests
    {
        private static StreamReader Flux(string contenu)
        {
            return new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(contenu)));
        }

        // Import d'un relevé : l'interpréteur Cfonb reconnaît un fichier dont la première ligne est un
        // enregistrement « 01 » (ancien solde) ; un autre enregistrement ou un fichier vide est refusé.
        [Fact]
        public void DonnerInterpreteur_Cfonb_ReconnaitLaLigneDeSoldeInitial()
        {
            var interpreteur = InterpreteurReleveBancaireFactory.DonnerInterpreteur(TypeFormatReleveBancaire.Cfonb);

            Assert.True(interpreteur.EstDuFormat(Flux("0130002    00001EUR2 0000012345A  010126          0000000100000{\r\n")));
            Assert.False(interpreteur.EstDuFormat(Flux("04300020000001EUR2\r\n")));
            Assert.False(interpreteur.EstDuFormat(Flux("")));
        }
    }
}
