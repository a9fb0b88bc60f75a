/*
 * Holds the selection filters for a provider exchange: five flags choosing which kinds of data are
 * included, an optional date range, a journal selection mode and the identifiers of the chosen
 * journals.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class CriteresSelectionFiltresEchangesPrestUI
    {
        #region Proprietes 
        #region EstEcrituresSelectionne
        public bool EstEcrituresSelectionne
        {
            get;
            set;
        }
        #endregion
        #region EstLettrageSelectionne
        public bool EstLettrageSelectionne
        {
            get;
            set;
        }
        #endregion
        #region EstPointageSelectionne
        public bool EstPointageSelectionne
        {
            get;
            set;
        }
        #endregion
        #region EstAffectationsAnalytiquesSelectionne
        public bool EstAffectationsAnalytiquesSelectionne
        {
            get;
            set;
        }
        #endregion

        #region EstTiersSelectionne
        public bool EstTiersSelectionne
        {
            get;
            set;
        }
        #endregion

        #region DateDebutFiltre
        /// <summary>
        /// Both bounds are nullable, and nothing here enforces DateDebutFiltre &lt;= DateFinFiltre.
        /// </summary>
        public DateTime? DateDebutFiltre
        {
            get;
            set;
        }
        #endregion

        #region DateFinFiltre
        public DateTime? DateFinFiltre
        {
            get;
            set;
        }
        #endregion

        #region TypeSelectionJournaux
        /// <summary>
        /// Defaults to the value 0 of TypeSelectionJournaux on a new instance.
        /// </summary>
        public TypeSelectionJournaux TypeSelectionJournaux
        {
            get;
            set;
        }
        #endregion

        #region ListeIdJournauxSelectionnes
        /// <summary>
        /// Starts null, not empty, so a list must be assigned before identifiers are added, and
        /// readers must allow for null.
        /// </summary>
        public List<Guid> ListeIdJournauxSelectionnes
        {
            get;
            set;
        }
        #endregion

        #endregion // Proprietes
    }
}
