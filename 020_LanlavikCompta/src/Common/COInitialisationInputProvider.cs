/*
 * Specialises the accounting initialisation for the individual-accounting product. Silent
 * initialisation from a licence file is kept only in accounting/GC merged mode. New bases are
 * created through the interop service's individual-base creation. Before a ".GC" base is migrated,
 * the GC conversion must be finished, otherwise startup is cancelled. Simplified mode depends on
 * the application radical being "CO".
 */
using System;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.CFGIP.Common;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common.Configurations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.GestionEntreprises;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Liste de donnees produite par ce provider
    /// </summary>
    public class COInitialisationInputProvider : ComptaInitialisationInputProvider
    {
        public override DomainInitializationInfo SilentDomainInitializationInfo
        {
            get
            {
                // Outside merged mode null is returned, so the inherited licence-file lookup is
                // not performed at all.
                if (LigneCommandeHelper.EstFusionComptaGC(ApplicationHelper.ModeFonctionnement))
                    return base.SilentDomainInitializationInfo;
                else
                    return null;
            }
        }

        /// <summary>
        /// Local scope, unlike the application-scoped Paradox base provider.
        /// </summary>
        private static ObjectDescription<COInitialisationInputProvider> _description = new ObjectDescription<COInitialisationInputProvider>(ObjectScope.Local);

        public static ObjectDescription<COInitialisationInputProvider> Description
        {
            get { return _description; }
        }

        protected override BusinessResult CreerBase()
        {
            using (EntreeAppliInteropService service = new EntreeAppliInteropService())
                return service.CreerBaseIndiv();
        }

        public override BusinessResult MigrationBaseVers1250(InfosBase baseAMigree)
        {
            // The suffix test below needs more than three characters and compares the last three
            // case-insensitively: "DEMO.gc" triggers the GC check, while ".GC" alone or "DEMO.CO"
            // go straight to the inherited migration.
            BusinessResult br = new BusinessResult();
            // Si on demarre une base .GC on verifie que le moulinette GC a fini sa conversion
            if ((!string.IsNullOrEmpty(baseAMigree.NomLogique)) && (baseAMigree.NomLogique.Length > 3 && string.Equals(baseAMigree.NomLogique.Substring(baseAMigree.NomLogique.Length - 3, 3), ".GC", StringComparison.OrdinalIgnoreCase)))
            {
                if (!ServiceProviderHelper<IDiversEntrepriseService>.Instance.EstMoulinetteGCV13Realiser(baseAMigree.NomLogique).Value)
                {
                    // When the GC conversion has not run, the user is warned, the result carries
                    // StartupCanceled and setup is cancelled before returning, so the migration
                    // below is never reached.
                    DialogBox.Warning("Common.ContexteDossier.LancementGCConversionDonnees");
                    br.AddError(FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Common.ContexteDossier.LancementGCConversionDonnees");
                    // On referme l'application CO
                    Progiciel.Windows.Application.Current.StartupManager.SetupProvider.CancelSetup();
                    return br;
                }
            }
            // The inherited migration runs the interop pre-migration treatment; its errors are
            // merged into the otherwise empty result.
            br.Merge(base.MigrationBaseVers1250(baseAMigree));
            return br;
        }

        /// <summary>
        /// On active le mode simplifie uniquement pour la comptabilité individuelle
        /// </summary>
        public override bool ActiverModeSimplifie
        {
            get
            {
                // The radical is compared case-insensitively, so "co" also enables simplified mode
                // while the service-provider product "CP" does not.
                return string.Equals(Progiciel.Windows.Application.Current.ApplicationInfo.ApplicationRadical, "CO", StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
