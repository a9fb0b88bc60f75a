using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;



namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Screen entity of a dictionary. A null perimeter means none has been chosen yet.
    /// </summary>
    public class DictionnaireUI
    {
        /// <summary>
        /// Identifiant du dictionnaire
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Code du dictionnaire
        /// </summary>
        public string CodeDictionnaire { get; set; }
        /// <summary>
        /// Libellé du dictionnaire
        /// </summary>
        public string LibelleDictionnaire { get; set; }

        /// <summary>
        /// Périmètre d'utilisation du dictionnaire        
        /// </summary>
        public TypePropriete? PerimetreDictionnaire { get; set; }

    }
}
