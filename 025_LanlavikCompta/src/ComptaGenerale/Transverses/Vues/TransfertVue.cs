using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Entité contenant la liste de vues à transférer et le flag permettant de savoir
    /// s'il faudra supprimer les vues sources
    /// </summary>
    [DataContract]
    public class TransfertVue
    {
        /// <summary>
        /// Propriété permettant de savoir s'il faudra supprimer les vues sources
        /// </summary>
        [DataMember]
        public bool DoitSupprimerVuesCommunes { get; set; }

        /// <summary>
        /// Liste de vues à transférer
        /// </summary>
        [DataMember]
        public List<Vue> ListeVue { get; set; }
    }
}
