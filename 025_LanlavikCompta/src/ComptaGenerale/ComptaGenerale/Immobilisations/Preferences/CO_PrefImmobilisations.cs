using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences
{
    /// <summary>
    /// Fixed-asset preferences. Only properties tagged with ParametrageImmobilisationsPref carry a
    /// preference identifier; EstJournalGenerationEcrituresObligatoire has no tag.
    /// </summary>
    public class CO_PrefImmobilisations
    {
        /// <summary>
        /// Code du journal des écritures comptalbes générés
        /// </summary>
        [ParametrageImmobilisationsPref(EnumIdentifiant = TypeParametrageImmobilisations.JournalGenerationEcritures)]
        public String JournalGenerationEcritures { get; set; }

        /// <summary>
        /// Journal Généré Obligatoire
        /// </summary>
        public bool EstJournalGenerationEcrituresObligatoire { get; set; }
    }
}
