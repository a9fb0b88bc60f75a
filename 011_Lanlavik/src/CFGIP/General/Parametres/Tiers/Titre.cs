using System;

using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe qui gère le Titre
    /// </summary>
    [DataContract]
    public class Titre
    {
        #region Propriétés

        /// <summary>
        /// Id du titre en base
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public Guid Id
        {
            // Guid primary key; Code is a candidate key alongside it.
            get;
            set;
        }

        /// <summary>
        /// Code abrégé du titre
        /// </summary>
        [DataMember(Name = "B")]
        [Key(KeyUsage.Candidate)]
        public string Code
        {
            // Second, unique identifier besides Id.
            get;
            set;
        }

        /// <summary>
        /// Libellé du titre utilisé en liste ou en sélection
        /// </summary>
        [DataMember(Name = "C")]
        public string LibelleListe
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé du titre
        /// </summary>
        [DataMember(Name = "D")]
        public string Libelle
        {
            get;
            set;
        }
        #endregion
    }
}
