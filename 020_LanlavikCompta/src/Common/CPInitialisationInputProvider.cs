/*
 * Specialises the accounting initialisation for the service-provider product. New bases are
 * created through the interop service's CreerBasePrest. Migration first asks the enterprise
 * service whether the GI conversion has run for the base's logical name. If it has not, startup is
 * cancelled and CalreLix is launched instead of migrating.
 */
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.CFGIP.Common;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.GestionEntreprises;
using Lanlavik.Progiciel.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Liste de donnees produite par ce provider
    /// </summary>
    public class CPInitialisationInputProvider : ComptaInitialisationInputProvider
    {
        private static ObjectDescription<CPInitialisationInputProvider> _description = new ObjectDescription<CPInitialisationInputProvider>(ObjectScope.Local);

        public static ObjectDescription<CPInitialisationInputProvider> Description
        {
            get { return _description; }
        }

        protected override BusinessResult CreerBase()
        {
            using (EntreeAppliInteropService service = new EntreeAppliInteropService())
                return service.CreerBasePrest();
        }

        public override BusinessResult MigrationBaseVers1250(InfosBase baseAMigree)
        {
            // Unlike the CO provider, the conversion check applies to every base, whatever the
            // suffix of its logical name.
            BusinessResult br = new BusinessResult();
            // Controle de l'etat du moulinette de la GI
            if (!ServiceProviderHelper<IDiversEntrepriseService>.Instance.EstMoulinetteGIV13Realiser(baseAMigree.NomLogique).Value)
            {
                DialogBox.Warning("Common.ContexteDossier.LancementGIConversionDonnees");
                // StartupCanceled is recorded before the setup is cancelled, so the caller sees
                // why startup stopped.
                br.AddError(FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, "Common.ContexteDossier.LancementGIConversionDonnees");
                // On referme l'application CP
                Progiciel.Windows.Application.Current.StartupManager.SetupProvider.CancelSetup();
                // On lance l'application GI
                br.Merge(PilotageCalreLixHelper.LancementCalreLix(OptionCalreLix.LancementExeSimple, string.Empty));
                // The result of launching CalreLix is merged first, so launch errors reach the
                // caller alongside StartupCanceled.
                return br;
            }
            else
            {
                // Conversion done: the common pre-migration treatment runs and its result is
                // returned.
                br.Merge(base.MigrationBaseVers1250(baseAMigree));
                return br;
            }
        }
    }
}
