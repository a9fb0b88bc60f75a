/*
 * Provides the focus strategy for bank statement entry: one static description object identifies
 * the strategy type, and its single instance method passes the caller's column order table
 * straight to the static focus UI rules, adding no logic of its own.
 */
using System.Collections.Generic;

using Lanlavik.Compta.Common.Strategies;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class ReleveBancaireFocusStrategie : FocusStrategieBase
    {
        #region Description

        private static StrategieDescription<ReleveBancaireFocusStrategie> _strategieDescription
            = new StrategieDescription<ReleveBancaireFocusStrategie>();

        public static StrategieDescription<ReleveBancaireFocusStrategie> StrategieDescription
        {
            get
            {
                return _strategieDescription;
            }
        }
        #endregion

        #region method MettreAJourOrdreColonnes
        /// <summary>
        /// Keys are focusable columns and values their int order; the same dictionary object is
        /// handed on, so the caller sees any change the rules make to it.
        /// </summary>
        public void MettreAJourOrdreColonnes(Dictionary<SaisieReleveBancaireColonneFocalisableEcri, int> ordreColonnes)
        {
            ReleveBancaireFocusUIRules.MettreAJourOrdreColonnes(ordreColonnes);
        }
        #endregion
    }
}
