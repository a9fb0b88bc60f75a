using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.Windows.Lookups;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.Client
{
    /// <summary>
    /// Module de choix des associes.
    /// </summary>
    public class AssocieLookupModule : UICustomLookupModule<AssocieLookupModule, Associe, AssocieView, Guid, AssocieParam>
    {
        /// <summary>
        /// Renvoie l'associe correspondant à son identifiant référentiel, null sinon.
        /// </summary>
        /// <param name="key">L'identifiant référentiel d'un associe.</param>
        /// <returns>L'associe correspondant à l'identifiant, null sinon.</returns>
        protected override Associe KeyToEntity(Guid key)
        {
            // Goes through the scoped provider so lookups share its cache with the list load.
            var result = InstanceFor<AssocieDataProvider>(AssocieDataProvider.Description).DonnerAssocieParId(key);
            // A failed result is reported here; Value may still be null for an unknown key.
            CheckBusinessResult(result);
            return result.Value;
        }

        /// <summary>
        /// La valeur textuelle d'un associe est son Nom usage de naissance
        /// + son prenom pour une PP, ou sa denomination pour une PM.
        /// </summary>
        /// <param name="view">Vue sur l'entité de type Associe.</param>
        /// <returns>Nom usage de naissance + prenom pour une PP, ou la denomination pour une PM.</returns>
        protected override string ViewToText(AssocieView view)
        {
            // A natural person shows as usage name, a space, then first name, for example "Martin
            // Paul".
            if(view.Entity.TypeDenomination == TypeDenomination.Particulier)
            {
                return view.Entity.PersonnePhysique.Description.NomUsage + " " + view.Entity.PersonnePhysique.Prenom;
            }
            else if(view.Entity.TypeDenomination == TypeDenomination.Societe)
            {
                // A company shows its name.
                return view.Entity.Entreprise.Description.Denomination;
            }

            // Any other TypeDenomination has no text.
            return null;
        }

        /// <summary>
        /// Action charger les associes referentiels.
        /// </summary>
        /// <returns>Tous les associes.</returns>
        protected override IEnumerable<Associe> LoadEntities()
        {
            var result = InstanceFor<AssocieDataProvider>(AssocieDataProvider.Description).ChargerListeAssocie();
            // Failure or an empty list both give an empty sequence, never null.
            if (CheckBusinessResult(result) && !result.Value.IsNullOrEmpty())
            {
                return result.Value;
            }

            return Enumerable.Empty<Associe>();
        }
    }
}
