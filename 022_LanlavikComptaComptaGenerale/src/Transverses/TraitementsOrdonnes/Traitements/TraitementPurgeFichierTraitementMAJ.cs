/*
 * Ordered treatment that asks the update-report service to purge old versions of the recorded
 * update-file history and returns that service's result unchanged. It adds no run condition of its
 * own, so whether it runs is left entirely to the base class.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    public class TraitementPurgeFichierTraitementMAJ : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
    {
        public TraitementPurgeFichierTraitementMAJ(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementPurgeFichierTraitementMAJ");
            }
        }

        protected override BusinessResult ExecuteInterne()
        {
            // The service result is returned as is, so its errors and warnings become this
            // treatment's outcome directly.
            var result = ServiceProviderHelper<IRapportTraitementsMAJService>.Instance.PurgerAnciennesVersions();
            return result;
        }
    }
}
