using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Variable of a dictionary, identified by Key.
    /// </summary>
    public class VariableDicoUI
    {
        public string Commentaire { get; set; }

        /// <summary>
        /// Entite complexe lié a la variable
        /// </summary>
        public DeploiementVariableUI DeploiementVariable { get; set; }

        /// <summary>
        /// La clé primaire
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        public string Libelle { get; set; }

        /// <summary>
        /// MajValeur and RecupererValeur are independent flags, so both may be set at once.
        /// </summary>
        public bool MajValeur { get; set; }

        public bool RecupererValeur { get; set; }

        /// <summary>
        /// Cell references for the value and for its subdivision.
        /// </summary>
        public string RefCellule { get; set; }

        public string RefCelluleSubdivision { get; set; }

        /// <summary>
        /// L'enumeration correspondant a l'entier : Tiers, Pièce ect...
        /// </summary>
        public TypeVariable TypeVariable { get; set; }
    }
}
