using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public class CompteRulesTests
    {
        // Un numéro numérique est mis à la longueur du dossier (complété ou coupé), un compte
        // auxiliaire ou alphanumérique garde la sienne ; la troncature ne retire que des caractères
        // de complétion.
        [Fact]
        public void MettreAJourLongueurCompte_ResizesOnlyNumericNonAuxiliaryNumbers()
        {
            Assert.Equal("41100000", CompteRules.MettreAJourLongueurCompte("411", 8, null));
            Assert.Equal("41100000", CompteRules.MettreAJourLongueurCompte("41100000000", 8, null));
            Assert.Equal("4110001", CompteRules.MettreAJourLongueurCompte("4110001", 8, TypeCompte.Auxiliaire));
            Assert.Equal("411DUPONT", CompteRules.MettreAJourLongueurCompte("411DUPONT", 8, null));
            Assert.Equal("411999", CompteRules.CompleterCompte("411", CaractereCompletionCompte.Compte9, 6));

            Assert.Equal("411000", CompteRules.TronquerCompte("4110000000", 6));
            Assert.Equal("4110000012", CompteRules.TronquerCompte("4110000012", 6));
        }

        // Un numéro saisi doit être renseigné, fait des caractères permis, commencer par 1 à 9 et
        // être numérique.
        [Fact]
        public void VerifierNumeroCompte_RejectsEmptyBadCharactersLeadingZeroAndLetters()
        {
            Assert.False(CompteRules.VerifierNumeroCompte(null, 3).IsSuccess);
            Assert.False(CompteRules.VerifierNumeroCompte("411a", 3).IsSuccess);
            Assert.False(CompteRules.VerifierNumeroCompte("0411", 3).IsSuccess);
            Assert.False(CompteRules.VerifierNumeroCompte("41A000", 3).IsSuccess);
            Assert.True(CompteRules.VerifierNumeroCompte("411000", 3).IsSuccess);
        }

        // Un compte absent du catalogue dont la racine permet la création de sous-comptes donne
        // cette racine quand les droits de création sont vérifiés.
        [Fact]
        public void RechercherCompteEtalon_RacineAutoriseeALaCreationEstRenvoyee()
        {
            var racine = new CompteEtalon
            {
                Compte = "4110000000",
                CompteInfosEtalon = new CompteInfosEtalon { EstAutoriseCreerSousCpt = true, NbChiffreCreationSousCpt = 4 }
            };

            var resultat = CompteRules.RechercherCompteEtalon("41150", new List<CompteEtalon> { racine }, true, 8);

            Assert.True(resultat.IsSuccess);
            Assert.Same(racine, resultat.Value);
        }
    }
}
