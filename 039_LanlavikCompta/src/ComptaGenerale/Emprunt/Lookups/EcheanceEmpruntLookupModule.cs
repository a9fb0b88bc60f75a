using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    /// <summary>
    /// Modèle contrôleur de la gestion de la lookup EcheanceEmprunt.
    /// </summary>
    public class EcheanceEmpruntLookupModule
        : UICustomLookupModule<EcheanceEmpruntLookupModule, EcheanceEmprunt, EcheanceEmpruntLookupView, Guid, ListeEcheanceEmpruntParams>
    {
        #region Méthodes privées

        /// <summary>
        /// Méthode permettant de vérifier la présence d'un filtre.
        /// </summary>
        /// <returns></returns>
        private Boolean VerifierPresenceFiltre()
        {
            // Filtering applies only when a status list is given. An empty but non-null list
            // filters out every instalment.
            return (Params != null && Params.Entity != null && Params.Entity.Statuts != null);
        }

        /// <summary>
        /// Méthode permettant de filtrer la liste des échéances.
        /// </summary>
        /// <param name="echeances"></param>
        /// <returns></returns>
        private IEnumerable<EcheanceEmprunt> FiltrerListeEcheanceEmprunt(IEnumerable<EcheanceEmprunt> echeances)
        {
            List<EcheanceEmprunt> listeEcheancesFiltre = new List<EcheanceEmprunt>();

            foreach (EcheanceEmprunt e in echeances)
            {
                // Each instalment must carry ComplementsEcheances, because its status is read
                // without a null check.
                if (Params.Entity.Statuts.Contains(e.ComplementsEcheances.Statut))
                {
                    // Filtered results keep the input order and are not sorted.
                    listeEcheancesFiltre.Add(e);
                }
            }

            return listeEcheancesFiltre;
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// @see Lanlavik.Windows.Lookups.UILookupModule.LoadEntities
        /// </summary>
        protected override IEnumerable<EcheanceEmprunt> LoadEntities()
        {
            if (Params != null && Params.Entity != null && Params.Entity.Echeances != null)
            {
                List<EcheanceEmprunt> listeEcheances = Params.Entity.Echeances;

                if (VerifierPresenceFiltre())
                {
                    // When a filter is present, the filtered list is returned unsorted.
                    return FiltrerListeEcheanceEmprunt(listeEcheances);
                }
                else
                {
                    // Il faut trier les échéances.
                    EcheancierComptaRules.TrierEcheancier(listeEcheances);

                    return listeEcheances;
                }
            }
            else
            {
                // Without parameters or instalments, the lookup loads null rather than an empty
                // list.
                return null;
            }
        }

        /// <summary>
        /// @see Lanlavik.Windows.Lookups.UILookupModule.KeyToEntity
        /// </summary>
        protected override EcheanceEmprunt KeyToEntity(Guid key)
        {
            if (Params != null && Params.Entity != null && Params.Entity.Echeances != null)
            {
                // The search runs over the full unfiltered list, so a key outside the status
                // filter still resolves.
                return Params.Entity.Echeances.Find(ech => ech.Id.IsEqual(key));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// @see Lanlavik.Windows.Lookups.UILookupModule.ViewToText
        /// </summary>
        /// <devdoc>
        /// La date est convertie en string suivant le format de la culture de l'utilisateur.
        /// </devdoc>
        protected override string ViewToText(EcheanceEmpruntLookupView view)
        {
            // A missing due date throws here, because Value is read without checking HasValue.
            return view.ComplementsEcheances.DateEcheance.Value.ToShortDateString();
        }

        #endregion
    }
}
