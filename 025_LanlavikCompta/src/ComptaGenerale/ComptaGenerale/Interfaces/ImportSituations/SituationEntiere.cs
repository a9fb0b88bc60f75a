using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    /// <summary>
    /// Classe representant une situation et son entête
    /// </summary>
    public class SituationEntiere
    {
        #region Accesseurs
        /// <summary>
        /// Entête de situation
        /// </summary>
        public Periode EnteteSituation
        {
            // Unlike InfoImportSituation, this holds a Periode and Balance objects and has no data
            // contract attributes, so it is not serialized through WCF.
            get;
            set;
        }

        /// <summary>
        /// Liste des mouvements importés
        /// </summary>
        public List<Balance> ListeBalance
        {
            // May be null if never assigned.
            get;
            set;
        }
        #endregion
    }
}
