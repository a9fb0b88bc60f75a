using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Classe PreferenceRubrique.
    /// </summary>
    [DataContract]
    public class PreferenceRubrique
    {
        /// <summary>
        /// Obtient ou définit l'id de la rubrique.
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit l'id de la categorie.
        /// </summary>
        [DataMember]
        public Guid IdCategorie { get; set; }

        /// <summary>
        /// Obtient ou définit l'id rubrique parent.
        /// </summary>
        [DataMember]
        public Guid? IdRubriqueParente { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé.
        /// </summary>
        [DataMember]
        public String Libelle { get; set; }

        /// <summary>
        /// Obtient ou définit le nom de l'action associé, permettant d'afficher les préférences correspondantes.
        /// </summary>
        [DataMember]
        public String NomAction { get; set; }

        /// <summary>
        /// Obtient ou définit numero d'ordre.
        /// </summary>
        [DataMember]
        public Int32 NumeroOrdre { get; set; }

        /// <summary>
        /// Obtient ou définit les sous-rubriques.
        /// </summary>
        [DataMember]
        public List<PreferenceRubrique> SousRubrique { get; set; }
    }
}
