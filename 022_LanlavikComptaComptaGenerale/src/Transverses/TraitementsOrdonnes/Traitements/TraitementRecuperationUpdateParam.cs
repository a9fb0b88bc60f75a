/*
 * Ordered treatment that retrieves update parameters for deployment, but only when the client
 * setup enables downloading from a local source without server notification. It is skipped
 * entirely in FAH mode. Otherwise it returns an empty success when the updater condition is not
 * met.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    public class TraitementRecuperationUpdateParam : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
    {
        public TraitementRecuperationUpdateParam(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementRecuperationUpdateParam");
            }
        }

        public override bool NeedExecute
        {
            get
            {
                // FAH mode is tested first, so the base decision is never consulted when FAH mode
                // already rules the treatment out.
                return !ApplicationHelper.EstModeFAH && base.NeedExecute;
            }
        }


        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult result = new BusinessResult();

            // When the setup does not qualify, nothing is fetched and the result stays empty and
            // successful.
            if (EstUpdaterParamActif())
            {
                BusinessResult resultRecuperationUpdateParam = TraitementUpdateDeploiement.RecupererUpdateParam(true);

                result.Merge(resultRecuperationUpdateParam);
            }

            return result;
        }

        private static bool EstUpdaterParamActif()
        {
            // An unset DownloadEnabled counts as disabled.
            bool downloadEnabled = SetupParameters.Default.Client.DownloadEnabled.HasValue && SetupParameters.Default.Client.DownloadEnabled.Value;
            // Both comparisons are exact and case-sensitive: DownloadServer must be exactly Local,
            // and NotificationMode can be anything except exactly Server.
            bool isLocalNotServer = SetupParameters.Default.Client.DownloadServer.Equals("Local") && !SetupParameters.Default.Client.NotificationMode.Equals("Server");
            return downloadEnabled & isLocalNotServer;
        }


    }
}
