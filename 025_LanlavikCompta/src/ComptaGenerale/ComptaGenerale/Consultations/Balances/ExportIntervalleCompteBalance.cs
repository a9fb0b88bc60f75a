using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Intervalle de compte pour export balance
    /// </summary>
    [DataContract()]
    public class ExportIntervalleCompteBalance
    {
        #region Properties

        /// <summary>
        /// Compte debut de l'intervalle
        /// </summary>
        [DataMember()]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Compte fin de l'intervalle
        /// </summary>
        [DataMember()]
        public string CompteFin { get; set; }

        /// <summary>
        /// Indique si les comptes sont inclus dans l'intervalle
        /// </summary>
        [DataMember()]
        public bool EstInclusDansIntervalle { get; set; }

        #endregion Properties
    }
}
