/*
 * Holds the category, rubrique and parent rubrique ids that the preference tree builder sets, by
 * default, as each action's command parameter.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Paramètres d'une préférence
    /// </summary>
    public class PreferenceParametreBase
    {
        /// <summary>
        /// Taken from the tree builder's IdCategorie, set by the last DeterminerArbreDesRubriques
        /// call.
        /// </summary>
        public Guid IdCategorie { get; set; }

        public Guid IdRubrique { get; set; }

        /// <summary>
        /// Guid.Empty for a top-level rubrique, because the builder passes GetValueOrDefault of the
        /// nullable parent id.
        /// </summary>
        public Guid IdRubriqueParente { get; set; }
    }
}
