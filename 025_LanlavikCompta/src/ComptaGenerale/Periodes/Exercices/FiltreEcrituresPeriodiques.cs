using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Filtre des modèles d'écritures périodiques : intervalle de la prochaine échéance et prise des modèles non périodiques
    /// </summary>
    [DataContract]
    public class FiltreEcrituresPeriodiques
    {
        #region Propriétés

        /// <summary>
        /// Date de début de l'intervalle de la prochaine échéance
        /// </summary>
        [DataMember]
        public DateTime? DateDebutEch { get; set; }

        /// <summary>
        /// Date de fin de l'intervalle de la prochaine échéance
        /// </summary>
        [DataMember]
        public DateTime? DateFinEch { get; set; }

        /// <summary>
        /// Indique si les modèles non périodiques sont aussi affichés
        /// </summary>
        [DataMember]
        public bool AfficherModeleNonPeriodique { get; set; }

        #endregion
    }
}
