using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Production
{
    /// <summary>
    /// PRODUIT_VALEUR_CLE_DEMAN_TRAV Clé de la demande de travail
    /// </summary>
    [DataContract]
    public class CleDemandeTravail
    {
        /// <summary>
        /// Job request key, kept as a bare integer.
        /// </summary>
        [DataMember]
        public int Cle { get; set; }
    }
}
