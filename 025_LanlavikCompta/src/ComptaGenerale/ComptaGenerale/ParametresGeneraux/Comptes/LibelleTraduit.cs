/*
 * One translated label of an account: an Id, an optional language and the text; Compte holds these
 * in ListeLibelleTraduit.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public class LibelleTraduit
    {
        #region Propriétés

        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, so a label may have no language.
        /// </summary>
        public Nullable<Langue> LangueId { get; set; }
        public string LibTraduit { get; set; }

        #endregion Propriétés
    }
}
