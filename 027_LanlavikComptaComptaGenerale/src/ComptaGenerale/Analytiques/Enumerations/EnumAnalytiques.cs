using Lanlavik.Data;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// Enumération des propriétés de paramétrages d'une saisie des affectations analytiques.
    /// </summary>
    public enum PropParamSaisieAffectation
    {
        /// <summary>
        /// There are no explicit values: AxeVisible = 0 through AffectationObligEnSaisie = 3 follow
        /// declaration order. Inserting or reordering members therefore changes every number
        /// already stored or exchanged. In the two enums below, Tous = 0 makes an unset filter
        /// cover every type.
        /// </summary>
        AxeVisible,
        ActiviteDecoupe,
        ArretZoneEnSaisie,
        AffectationObligEnSaisie
    }

    /// <summary>
    /// Enumeration de types d'activités.
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Analytiques.Listes.TypeActivite")]
    public enum TypeActivite
    {
        /// <summary>
        /// Tous les types d'activité.
        /// </summary>
        [EnumValueDescription("Tous", 0)]
        Tous = 0,
        /// <summary>
        /// Activité Structure.
        /// </summary>
        [EnumValueDescription("Structure", 1)]
        Structure = 1,
        /// <summary>
        /// Activité Operationnelle.
        /// </summary>
        [EnumValueDescription("Operationnelle", 2)]
        Operationnelle = 2,
        /// <summary>
        /// Avec et sans activité.
        /// </summary>
        [EnumValueDescription("AvecSans", 3)]
        AvecSans = 3,
        /// <summary>
        /// Avec activité.
        /// </summary>
        [EnumValueDescription("AvecAct", 4)]
        AvecAct = 4,
        /// <summary>
        /// Sans activité.
        /// </summary>
        [EnumValueDescription("SansAct", 5)]
        SansAct = 5
    }

    /// <summary>
    /// Enumération des types d'affectation des listes.
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.Analytiques.Listes.TypeAffectation")]
    public enum TypeAffectation
    {
        /// <summary>
        /// Toutes les affectations.
        /// </summary>
        [EnumValueDescription("Tous", 0)]
        Tous = 0,
        /// <summary>
        /// Uniquement les affectations directes.
        /// </summary>
        [EnumValueDescription("Directe", 1)]
        Directe = 1,
        /// <summary>
        /// Uniquement affectations indirectes.
        /// </summary>
        [EnumValueDescription("Indirecte", 2)]
        Indirecte = 2,
        /// <summary>
        /// Toutes les lignes.
        /// </summary>
        [EnumValueDescription("Toutes", 3)]
        Toutes = 3,
        /// <summary>
        /// Lignes affectées.
        /// </summary>
        [EnumValueDescription("Affectées", 4)]
        Affectées = 4,
        /// <summary>
        /// Lignes non affectées.
        /// </summary>
        [EnumValueDescription("NonAffectees", 5)]
        NonAffectees = 5
    }
}
