using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Statut du conjoint
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.StatutConjoint")]
    public enum StatutConjoint
    {
        /// <summary>
        /// Sans statut
        /// </summary>
        [EnumValueDescription("SansStatut", 0)]
        SansStatut = 0,
        
        /// <summary>
        /// Conjoint associé
        /// </summary>
        [EnumValueDescription("ConjointAssocie", 1)]
        ConjointAssocie = 1,
        
        /// <summary>
        /// Conjoint collaborateur
        /// </summary>
        [EnumValueDescription("ConjointCollaborateur", 2)]
        ConjointCollaborateur = 2,

        /// <summary>
        /// Conjoint salarié
        /// </summary>
        [EnumValueDescription("ConjointSalarie", 3)]
        ConjointSalarie = 3,

        /// <summary>
        /// Ne travail pas dans l'entreprise
        /// </summary>
        [EnumValueDescription("NeTravailPasDansEntreprise", 4)]
        NeTravailPasDansEntreprise = 4,

        /// <summary>
        /// Conjoint entrepreneur
        /// </summary>
        [EnumValueDescription("ConjointPowerEntrepreneur", 5)]
        ConjointPowerEntrepreneur = 5,

        /// <summary>
        /// Aucun statut : même valeur que SansStatut.
        /// </summary>
        Aucun = SansStatut,
    }
}
