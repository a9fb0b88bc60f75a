using System;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Objet permettant d'identifier l'ordre des variables pour le montage des requêtes
    /// </summary>
    [MessageContract]
    [DataContract]
    public class ColonneContexteOrdre
    {
        /// <summary>
        /// Numéro Ordre de la variable
        /// </summary>
        [MessageHeader]
        [DataMember]
        public int NumeroOrdre { get; set; }

        /// <summary>
        /// Nom de la variable
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string NomColonne { get; set; }

        /// <summary>
        /// Ordre de tri
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string OrdreTri { get; set; }

        /// <summary>
        /// Valeur de la variable
        /// </summary>
        [MessageHeader]
        [DataMember]
        public object Valeur { get; set; }

        /// <summary>
        /// Type de la variable
        /// </summary>
        [MessageHeader]
        [DataMember]
        public SqlDbType TypeColonne { get; set; }
    }
}
