using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Intervalle de compte deduit d'une liste de compte. Pour le detail.
    /// </summary>
    [MessageContract()]
    public class IntervalleDetailStreaming
    {
        #region Propriétés
        /// <summary>
        /// Ordre de l'intervalle
        /// </summary>
        [MessageHeader()]
        public short Ordre { get; set; }
        
        /// <summary>
        /// Compte debut de l'intervalle
        /// </summary>
        [MessageHeader()]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Compte fin de l'intervalle
        /// </summary>
        [MessageHeader()]
        public string CompteFin { get; set; }
        #endregion
    }
}
