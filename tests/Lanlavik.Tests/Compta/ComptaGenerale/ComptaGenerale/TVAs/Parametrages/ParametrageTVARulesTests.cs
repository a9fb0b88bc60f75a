using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    public class ParametrageTVARulesTests
    {
        // Un code TVA sans ligne sur l'exercice courant : le code et le libellé sont contrôlés,
        // le compte de la ligne absente ne l'est pas.
        [Fact]
        public void ControlerTVA_SansLigneExercice_ControleCodeEtLibelleSeulement()
        {
            Assert.True(ParametrageTVARules.ControlerTVA(new TVA { Code = "T1", Libelle = "Taux normal" }, null).IsSuccess);
            Assert.False(ParametrageTVARules.ControlerTVA(new TVA { Code = "", Libelle = "Taux normal" }, null).IsSuccess);
        }

        // Un code TVA sans identifiant, ou absent des déclarations ouvertes sur encaissements,
        // donne la déclaration vide ; un code présent donne sa déclaration.
        [Fact]
        public void DeclarationTVAOuverteAvecEncaissement_CodeSansIdOuAbsent_DonneDeclarationVide()
        {
            Guid tvaId = Guid.NewGuid();
            var declaration = new DeclarationTVA
            {
                Id = Guid.NewGuid(),
                EtatDecl = EtatDeclarationTVA.Ouverte,
                EstCalculEncais = true,
                ListeTVACode = new List<DeclarationTVACode> { new DeclarationTVACode { TVAId = tvaId } },
            };
            var listeDeclarations = new List<DeclarationTVA> { declaration };

            Assert.Equal(Guid.Empty, ParametrageTVARules.DeclarationTVAOuverteAvecEncaissement(null, listeDeclarations).Id);
            Assert.Equal(Guid.Empty, ParametrageTVARules.DeclarationTVAOuverteAvecEncaissement(Guid.NewGuid(), listeDeclarations).Id);
            Assert.Same(declaration, ParametrageTVARules.DeclarationTVAOuverteAvecEncaissement(tvaId, listeDeclarations));
        }
    }
}
