/*
 * Ordered treatment that runs the migration of data held outside any dossier, for the current
 * client's domain. It is skipped in FAH mode. Its outcome is the pilot's business result, merged
 * into a fresh one.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    public class TraitementMigrationDonneesHorsDossier : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
    {
        public TraitementMigrationDonneesHorsDossier(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        public override bool NeedExecute
        {
            get
            {
                // Both conditions must hold, so FAH mode alone is enough to skip the treatment
                // whatever the base decides.
                return base.NeedExecute && !ApplicationHelper.EstModeFAH;
            }
        }

        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementMigrationDonneesHorsDossier");
            }
        }

        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult butil = new BusinessResult();

            PiloteCoMigrationDonneesHorsDossier pilote = new PiloteCoMigrationDonneesHorsDossier();
            // The domain comes from the ambient client context, so that context must be set before
            // the treatment runs; the pilot is created for each execution and keeps nothing
            // between runs.
            BusinessResult voaResult = pilote.LancerMigrationDonneesHorsDossier(ClientContext.Current.DomainId);
            butil.Merge(voaResult);

            return butil;
        }
    }
}
