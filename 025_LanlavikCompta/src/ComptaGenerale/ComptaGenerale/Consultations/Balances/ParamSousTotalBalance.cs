using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Paramètre d'un sous-total de la balance : intervalle de radicaux de comptes et libellé.
    /// </summary>
    [DataContract]
    public class ParamSousTotalBalance
    {
        /// <summary> Premier radical de l'intervalle. </summary>
        [DataMember]
        public string RadicalDebut { get; set; }

        /// <summary> Dernier radical de l'intervalle. </summary>
        [DataMember]
        public string RadicalFin { get; set; }

        /// <summary> Libellé du sous-total. </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
