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

        private class Ligne
        {
            public string Compte { get; set; }
            public int? Quantite { get; set; }
        }

        private class FabriqueLigne : FabriqueClipboardBase<Ligne>
        {
            protected override BusinessResult<Ligne> Construire(string[] champs)
            {
                var ligne = new BusinessResult<Ligne>();
                string compte = ObtenirValeurSuivante();
                BusinessResult<int?> quantite = ObtenirValeurSuivante<int>();
                ligne.Merge(quantite);
                if (quantite.IsSuccess)
                {
                    ligne.Value = new Ligne { Compte = compte, Quantite = quantite.Value };
                }
                return ligne;
            }
        }

        // Un champ numérique lu par la fabrique est converti ; un texte qui n'est pas un nombre
        // refuse la ligne au lieu de la garder sans valeur.
        [Fact]
        public void Importer_ConvertsNumericFieldsAndRejectsText()
        {
            BusinessResult<IEnumerable<Ligne>> resultat = new ImportClipboardHelper().Importer(new FabriqueLigne(), "401\t12\r\n411\tdouze\r\n512\t\r\n");

            Assert.False(resultat.IsSuccess);
            List<Ligne> lignes = resultat.Value.ToList();
            Assert.Equal(new[] { "401", "512" }, lignes.Select(l => l.Compte));
            Assert.Equal(new int?[] { 12, null }, lignes.Select(l => l.Quantite));
        }
    }
}
