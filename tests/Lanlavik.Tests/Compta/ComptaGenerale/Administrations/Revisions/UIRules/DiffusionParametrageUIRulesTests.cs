/*
 * Checks the validation of the save settings for a revision setup. A helper turns the result of
 * EstCorrecteSaisieCaracteristiques into the ordered list of property names in error. One test
 * runs a valid input and six variants against a directory created for the run and deleted
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.Revisions.UIRules
{
    public class DiffusionParametrageUIRulesTests
    {
        /// <summary>
        /// Flattens every error of the result to its PropertyName, in the order the rules report
        /// them, so the array assertions below also fix that order.
        /// </summary>
        private static string[] ProprietesEnErreur(CaracteristiquesSauvegardeUI caracteristiques)
        {
            return DiffusionParametrageUIRules.EstCorrecteSaisieCaracteristiques(caracteristiques)
                .AllErrors().Select(v => v.PropertyName).ToArray();
        }

        // Sauvegarde du paramétrage de révision : le nom du fichier (lettres, chiffres et souligné) et
        // un répertoire existant sont obligatoires ; en cas de transfert de propriété, le domaine
        // destinataire est obligatoire et doit être un nombre au-delà de 102.
        [Fact]
        public void EstCorrecteSaisieCaracteristiques_NeedsAPlainFileNameAnExistingFolderAndADomainAbove102()
        {
            // A fresh name under the temp folder (the Guid in "N" format is 32 hex digits with no
            // separators) keeps runs from sharing a folder; the directory must exist for
            // CheminFichier to pass.
            string repertoire = Path.Combine(Path.GetTempPath(), "Lanlavik.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(repertoire);
            try
            {
                var correcte = new CaracteristiquesSauvegardeUI { NomFichier = "Prog_2026", CheminFichier = repertoire, TransfererProprieteDomaine = true, DomaineDestinataire = "103" };
                Assert.True(DiffusionParametrageUIRules.EstCorrecteSaisieCaracteristiques(correcte).IsSuccess);

                Assert.Equal(new[] { "NomFichier", "CheminFichier" }, ProprietesEnErreur(new CaracteristiquesSauvegardeUI()));
                Assert.Equal(new[] { "NomFichier" }, ProprietesEnErreur(new CaracteristiquesSauvegardeUI { NomFichier = "Prog 2026", CheminFichier = repertoire }));
                // A sub-folder of the existing directory that was never created fails only
                // CheminFichier, so the folder's existence is checked and not just the form of the
                // path.
                Assert.Equal(new[] { "CheminFichier" }, ProprietesEnErreur(new CaracteristiquesSauvegardeUI { NomFichier = "Prog", CheminFichier = Path.Combine(repertoire, "absent") }));
                Assert.Equal(new[] { "DomaineDestinataire" }, ProprietesEnErreur(new CaracteristiquesSauvegardeUI { NomFichier = "Prog", CheminFichier = repertoire, TransfererProprieteDomaine = true, DomaineDestinataire = "102" }));
                Assert.Equal(new[] { "DomaineDestinataire" }, ProprietesEnErreur(new CaracteristiquesSauvegardeUI { NomFichier = "Prog", CheminFichier = repertoire, TransfererProprieteDomaine = true }));
                // With TransfererProprieteDomaine left false, the value "7" raises no error,
                // because the domain is only checked when ownership is transferred.
                Assert.True(DiffusionParametrageUIRules.EstCorrecteSaisieCaracteristiques(new CaracteristiquesSauvegardeUI { NomFichier = "Prog", CheminFichier = repertoire, DomaineDestinataire = "7" }).IsSuccess);
            }
            finally
            {
                // The recursive delete runs even when an assertion throws, so no temporary folder
                // is left behind.
                Directory.Delete(repertoire, true);
            }
        }
    }
}
