using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
    /// <summary>
    /// Paramètres du changement d'état d'activation d'un favori
    /// </summary>
    [DataContract]
    public class ParamActivationFavoriV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Identifiant du favori
        /// </summary>
        [DataMember]
        public Guid FavoriId { get; set; }
    }
}
