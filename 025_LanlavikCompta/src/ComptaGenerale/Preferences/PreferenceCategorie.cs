using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Classe PreferenceCategorie.
    /// </summary>
    [DataContract]
    public class PreferenceCategorie
    {
        /// <summary>
        /// Obtient ou définit l'identifiant.
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Obtient ou définit le nom de l'action associé, permettant d'afficher les préférences correspondantes.
        /// </summary>
        [DataMember]
        public string NomAction { get; set; }

        /// <summary>
        /// Obtient ou définit le numeroOrdre.
        /// </summary>
        [DataMember]
        public Int32 NumeroOrdre { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des PreferenceRubriques.
        /// </summary>
        [DataMember]
        public List<PreferenceRubrique> PreferenceRubriques { get; set; }
    }
}
