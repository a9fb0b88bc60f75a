using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
    /// <summary>
    /// Paramètres de la modification des favoris
    /// </summary>
    [DataContract]
    public class ParamMAJFavoriV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Favoris modifiés
        /// </summary>
        [DataMember]
        public List<FavoriV1> ListeFavori { get; set; }
    }
}
