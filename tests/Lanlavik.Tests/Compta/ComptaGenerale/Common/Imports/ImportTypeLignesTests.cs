using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Common.Imports
{
    public class ImportTypeLignesTests
    {
        // Un grand-parent obligatoire est déjà lu quand on est sur la ligne de troisième niveau :
        // il ne bloque pas la ligne de premier niveau qui le suit ni la fin de fichier.
        [Fact]
        public void RemplirArbreDeDependanceTypeDeLigne_AllowsWhatFollowsAMandatoryGrandparent()
        {
            var lignes = new ImportTypeLignes();
            lignes.Add(new ImportTypeLigne<object>(null) { Cle = "a", Obligatoire = true });
            lignes.Add(new ImportTypeLigne<object>(null) { Cle = "b", CleParent = "a" });
            lignes.Add(new ImportTypeLigne<object>(null) { Cle = "c", CleParent = "b" });
            lignes.Add(new ImportTypeLigne<object>(null) { Cle = "z" });

            lignes.RemplirArbreDeDependanceTypeDeLigne();

            Assert.Equal(new[] { "b", "a", "z", "" }, lignes.Find("c").ClesSuivantesAutoriseesTousNiveaux);
        }
    }
}
