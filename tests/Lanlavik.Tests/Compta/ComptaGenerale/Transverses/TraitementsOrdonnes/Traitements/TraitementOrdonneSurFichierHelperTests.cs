using System;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    public class TraitementOrdonneSurFichierHelperTests
    {
        // Après le choix d'un dossier, l'intégration des fichiers (bancaires, PGD, XGE) ne s'exécute que pour
        // un dossier choisi, et pas lors d'une entrée par le service serveur de la plateforme, d'une création
        // ou restauration sans interruption, ni d'une entrée interrompue avant la sauvegarde plateforme.
        [Fact]
        public void EstTraitementFichierDossierAExecuterSuivantDefinition_RunsOnlyForAChosenFileAndAnInteractiveEntry()
        {
            Guid dossierId = Guid.NewGuid();

            Assert.True(Execute(dossierId, TypeEntreeDossier.EntreeClassique));
            Assert.False(Execute(Guid.Empty, TypeEntreeDossier.EntreeClassique));
            Assert.False(Execute(dossierId, TypeEntreeDossier.ServiceServeurPlateforme));
            Assert.False(Execute(dossierId, TypeEntreeDossier.SansInterruptionPourCreationOuRestauration));
            Assert.False(Execute(dossierId, TypeEntreeDossier.AvecInterruptionAuClientSiLocalSinonApresSauvegardeDossierPlateforme));
        }

        private static bool Execute(Guid dossierId, TypeEntreeDossier typeEntree)
        {
            return TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(
                new DefinitionTraitementOrdonneApresChoixDossier { DossierId = dossierId, TypeEntreeDossier = typeEntree });
        }
    }
}
