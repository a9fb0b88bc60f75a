using System;
using System.Data;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class InterpreteurFormatCOFTWHelperTests
    {
        private static DescriptionChampCOFTW Champ(Type type, int longueur, bool? alignementGauche = null, int indiceDeDepart = 0)
        {
            return new DescriptionChampCOFTW
            {
                InfosChamp = new DataColumn("Champ", type),
                Longueur = longueur,
                AlignementGauche = alignementGauche,
                IndiceDeDepart = indiceDeDepart,
            };
        }

        // Une ligne COFTW s'écrit en champs de largeur fixe : date réduite à AAAAMMJJ, booléen en
        // 0/1, texte calé à gauche ou montant calé à droite, valeur trop longue coupée, champ vide
        // en blancs, champ sans position non écrit.
        [Fact]
        public void CompleterDansLigneCOFTW_EcritDesChampsDeLargeurFixe()
        {
            var ligne = new StringBuilder("YE");

            InterpreteurFormatCOFTWHelper.CompleterDansLigneCOFTW(ligne, "20240315000000000", Champ(typeof(DateTime), 8));
            InterpreteurFormatCOFTWHelper.CompleterDansLigneCOFTW(ligne, "False", Champ(typeof(bool), 1));
            InterpreteurFormatCOFTWHelper.CompleterDansLigneCOFTW(ligne, "VENTES", Champ(typeof(string), 8, true));
            InterpreteurFormatCOFTWHelper.CompleterDansLigneCOFTW(ligne, "125.50", Champ(typeof(decimal), 9));
            InterpreteurFormatCOFTWHelper.CompleterDansLigneCOFTW(ligne, "LIBELLE TROP LONG", Champ(typeof(string), 7, true));
            InterpreteurFormatCOFTWHelper.CompleterDansLigneCOFTW(ligne, null, Champ(typeof(string), 3, true));
            InterpreteurFormatCOFTWHelper.CompleterDansLigneCOFTW(ligne, "IGNORE", Champ(typeof(string), 6, true, -1));

            Assert.Equal("YE" + "20240315" + "0" + "VENTES  " + "   125.50" + "LIBELLE" + "   ", ligne.ToString());
        }
    }
}
