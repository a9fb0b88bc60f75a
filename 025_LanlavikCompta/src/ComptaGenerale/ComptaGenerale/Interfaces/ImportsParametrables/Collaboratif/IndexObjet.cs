using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    /// <summary>
    /// Indexe les colonnes vers les segment colonne et segment separateur
    /// </summary>
    [DataContract]
    public class IndexObjet
    {
        /// <summary>
        /// Maps a column formula to a range of segment positions, from IndexDebut to IndexFin.
        /// </summary>
        [DataMember]
        public String Formule { get; set; }
        [DataMember]
        public Int32 IndexDebut { get; set; }
        [DataMember]
        public Int32 IndexFin { get; set; }
    }
}
