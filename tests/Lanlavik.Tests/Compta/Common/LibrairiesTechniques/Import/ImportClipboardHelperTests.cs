using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.Import;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.LibrairiesTechniques.Import
{
    public class ImportClipboardHelperTests
    {
        // Un texte collé se découpe en lignes (les lignes vides sont ignorées) puis en champs (un
        // champ vide garde sa place) ; une ligne refusée par la fabrique est signalée sans arrêter
        // l'import des autres lignes.
        [Fact]
        public void Importer_BuildsOneEntityPerLineAndKeepsGoingAfterARejectedLine()
        {
            string flux = "401\tDupont\t\r\n\r\nERR\tx\r\n411\t\tMartin\r\n";

            BusinessResult<IEnumerable<List<string>>> resultat = new ImportClipboardHelper().Importer<List<string>>(flux, champs =>
            {
                var ligne = new BusinessResult<List<string>>();
                if (champs[0] == "ERR")
                {
                    ligne.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Ligne refusée");
                }
                else
                {
                    ligne.Value = new List<string>(champs);
                }
                return ligne;
            });

            Assert.False(resultat.IsSuccess);
            List<List<string>> entites = resultat.Value.ToList();
            Assert.Equal(2, entites.Count);
            Assert.Equal(new[] { "401", "Dupont", "" }, entites[0]);
            Assert.Equal(new[] { "411", "", "Martin" }, entites[1]);
        }
    }
}
