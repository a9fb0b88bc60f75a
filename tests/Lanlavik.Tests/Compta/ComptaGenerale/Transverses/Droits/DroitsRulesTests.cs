using System.Collections.Generic;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Progiciel.Data.Licence;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Transverses.Droits
{
    public class DroitsRulesTests
    {
        // Le contexte du dossier courant demande les modules collaboratifs sans type d'accès : une
        // entrée active du code suffit. Avec un type d'accès, la première entrée de ce type décide.
        [Fact]
        public void EstModuleCaisseCollaboratifActif_WithoutAccessTypeAnyActiveEntryCounts_WithOneTheFirstEntryOfThatTypeDecides()
        {
            var modules = new List<ModuleComptaCollaboratif>
            {
                new ModuleComptaCollaboratif { Code = "caisse", Actif = false, TypeAccesCollaboratif = TypeAccesComptaCollaboratif.Explorer },
                new ModuleComptaCollaboratif { Code = "CAISSE", Actif = true, TypeAccesCollaboratif = TypeAccesComptaCollaboratif.Explorer },
            };

            Assert.True(DroitsRules.EstModuleCaisseCollaboratifActif(modules, null));
            Assert.False(DroitsRules.EstModuleCaisseCollaboratifActif(modules, TypeAccesComptaCollaboratif.Explorer));
            Assert.False(DroitsRules.EstModuleCaisseCollaboratifActif(modules, TypeAccesComptaCollaboratif.Premium));
            Assert.False(DroitsRules.EstModuleConsultationPartenaireActif(modules, null));
            Assert.False(DroitsRules.EstModuleCaisseCollaboratifActif((List<ModuleComptaCollaboratif>)null, null));
        }

        // Le mode individuel demande le module de licence AGRICOLE, le mode partenaire l'accorde
        // toujours, tout autre mode le refuse.
        [Fact]
        public void EstCollaborateurAyantDroitSpecificiteAgricole_IndividualNeedsTheLicenceModule_PartnerAlwaysGranted()
        {
            var sansModule = new ModuleCollection();

            Assert.False(DroitsRules.EstCollaborateurAyantDroitSpecificiteAgricole(ModeFonctionnementApplication.Individuel, sansModule, true));
            Assert.True(DroitsRules.EstCollaborateurAyantDroitSpecificiteAgricole(ModeFonctionnementApplication.Partenaire, sansModule, false));
            Assert.False(DroitsRules.EstCollaborateurAyantDroitSpecificiteAgricole(ModeFonctionnementApplication.Prestataire, sansModule, true));
        }
    }
}
