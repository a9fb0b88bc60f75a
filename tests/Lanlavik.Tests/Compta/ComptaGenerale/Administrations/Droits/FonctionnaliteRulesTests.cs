/*
 * Checks a V1 functionality as it goes through ConvertirFonctionnaliteV1EnFonctionnalite and then
 * TransformerFonctionnaliteV1EnDroit. The resulting right keeps the code and module code and gets
 * Application.Aucune as its application.
 */
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.Droits
{
    public class FonctionnaliteRulesTests
    {
        // Une fonctionnalité V1 n'a pas d'application : son droit porte l'application « aucune »,
        // avec le code et le module de la fonctionnalité.
        [Fact]
        public void TransformerFonctionnaliteV1EnDroit_SansApplication()
        {
            var fonctionV1 = new FonctionnaliteV1 { Code = "F_SAISIE", Libelle = "Saisie", ModuleApplicatifCode = "GEN" };
            // A one-item list is converted and its first result is used, so the test runs both
            // rules in sequence.
            Fonctionnalite fonction = FonctionnaliteRules.ConvertirFonctionnaliteV1EnFonctionnalite(new List<FonctionnaliteV1> { fonctionV1 })[0];

            var droit = FonctionnaliteRules.TransformerFonctionnaliteV1EnDroit(fonction);

            Assert.Equal(Application.Aucune, droit.ApplicationId);
            Assert.Equal("F_SAISIE", droit.FonctionnaliteCode);
            Assert.Equal("GEN", droit.ModuleApplicatifCode);
        }
    }
}
