using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;

namespace Lanlavik.Compta.ComptaGenerale.Editions.TVAs
{
    /// <summary>
    /// Module de l'édition du journal de TVA
    /// </summary>
    public class TVAJournalModule : TypeEditionModuleBase<TVAJournalModule, CriteresEditionTVA, CriteresEditionTVAView>
    {
        #region Initialisation des critères
        /// <summary>
        /// Initialise les critères avec les paramètres par défaut
        /// </summary>
        /// <param name="criteres"></param>

        public override void InitializeDefaultCriteres(CriteresEditionTVA criteres)
        {
            // An empty list rather than null matters: the view's validation only reports "no VAT
            // code selected" when the list exists and is empty.
            criteres.ListeIdTVA = new List<Guid>();
            criteres.EstEditionDetaillee = false;
            // Defaults: summary rather than detailed journal, opening entries excluded.
            criteres.EstANouveauExclu = true;
        }
        #endregion
    }
}
