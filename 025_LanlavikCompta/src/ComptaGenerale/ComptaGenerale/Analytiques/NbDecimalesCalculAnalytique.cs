using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Nombres de décimales des montants, quantités et pourcentages d'un calcul analytique.
    /// </summary>
    [DataContract]
    public class NbDecimalesCalculAnalytique
    {
        /// <summary> Nombre de décimales des montants. </summary>
        [DataMember]
        public int NbDecimalesMontant { get; set; }

        /// <summary> Nombre de décimales des quantités. </summary>
        [DataMember]
        public int NbDecimalesQuantite { get; set; }

        /// <summary> Nombre de décimales des pourcentages. </summary>
        [DataMember]
        public int NbDecimalesPourcentage { get; set; }
    }
}
