/*
 * Lists the échéances of one contract for a lookup. They come from the in-memory list carried by
 * the lookup parameters instead of from a data provider, and KeyToEntity searches that same list
 * by Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.Contrat.Liste.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data.Internal;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    /// <summary>
    /// Module de lookup pour les échéances d'un contrat
    /// </summary>
    public class EcheanceContratLookupModule : UICustomLookupModule<EcheanceContratLookupModule, EcheanceContrat, EcheanceContratPourListeView,
        Guid, ListeEcheanceContratParams>
    {
        /// <summary>
        /// Load the entities
        /// </summary>
        protected override IEnumerable<EcheanceContrat> LoadEntities()
        {
            // With no parameters, no entity or no échéance list, the lookup gets null rather than
            // an empty list.
            if (this.Params != null && this.Params.Entity != null && this.Params.Entity.Echeances != null)
            {
                IEnumerable<EcheanceContrat> listEcheanceContrat = this.Params.Entity.Echeances.Select(e => e);

                if (Params.Entity.FiltreStatut != null)
                {
                    // When a status filter is set, an échéance is kept only if its status matches
                    // the filter and its period end falls on or before the exercise end, comparing
                    // dates without their time part.
                    listEcheanceContrat = listEcheanceContrat.Where(e => e.EcheanceComptable.StatutEcheanceContrat == Params.Entity.FiltreStatut
                                                                    && DateHelper.IsLessThanOrEqualTo(e.EcheanceComptable.DateFinPeriode, Params.Entity.DateFinExercice, DateComparisonType.DateOnly));
                }
                

                return listEcheanceContrat.ToList();
            }

            return null;
        }

        /// <summary>
        /// Renvoie la chaine de caractère à afficher dans la zone d'édition d'un lookup
        /// </summary>
        protected override string ViewToText(EcheanceContratPourListeView view)
        {
            // Shows the invoice date in short date form.
            return view.Entity.EcheanceComptable.DateFacture.ToShortDateString();
        }

        protected override EcheanceContrat KeyToEntity(Guid key)
        {
            if (Params != null && Params.Entity != null && Params.Entity.Echeances != null)
            {
                // Returns the first échéance whose Id IsEqual the key, or null when none matches.
                return Params.Entity.Echeances.FirstOrDefault(e => e.Id.IsEqual(key));
            }
            return null;
        }
    }
}
