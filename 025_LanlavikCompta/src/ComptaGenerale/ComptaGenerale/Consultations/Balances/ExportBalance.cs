using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Resultat export balance
    /// </summary>
    [DataContract()]
    public class ExportBalance
    {
        #region Properties

        /// <summary>
        /// Indique s'il existe d'autres lignes a recuperer
        /// </summary>
        [DataMember()]
        public bool ExistePageSuivante { get; set; }

        /// <summary>
        /// Liste ligne export balance
        /// </summary>
        [DataMember()]
        public List<ExportBalanceLigne> Lignes { get; set; }

        #endregion Properties
    }
}
