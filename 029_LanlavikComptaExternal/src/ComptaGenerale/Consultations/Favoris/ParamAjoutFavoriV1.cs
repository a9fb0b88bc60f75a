using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
    /// <summary>
    /// Paramètres de l'ajout d'un favori
    /// </summary>
    [DataContract]
    public class ParamAjoutFavoriV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Favori à ajouter
        /// </summary>
        [DataMember]
        public FavoriV1 Favori { get; set; }
    }
}
