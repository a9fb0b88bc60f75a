using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types de fonction des interlocuteurs
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.ParametresTiers")]
    public enum TypeFonctionInterlocuteur
    {
        /// <summary>
        /// Autres
        /// </summary>
        [EnumValueDescription("Autres", "AU")]
        Autres = 0,

        /// <summary>
        /// Co-Gérant
        /// </summary>
        [EnumValueDescription("Co-Gérant", "CG")]
        CoGerant = 1,

        /// <summary>
        /// Directeur
        /// </summary>
        [EnumValueDescription("Directeur", "DD")]
        Directeur = 2,

        /// <summary>
        /// Dirigeant
        /// </summary>
        [EnumValueDescription("Dirigeant", "DI")]
        Dirigeant = 3,

        /// <summary>
        /// Gérant
        /// </summary>
        [EnumValueDescription("Gérant", "GE")]
        Gerant = 4,

        /// <summary>
        /// Membre du C. d'Administration
        /// </summary>
        [EnumValueDescription("Membre du C. d'Administration", "MA")]
        MembreConseilAdministration = 5,

        /// <summary>
        /// Membre du Directoire
        /// </summary>
        [EnumValueDescription("MembreDirectoire", "MD")]
        MembreDirectoire = 6,

        /// <summary>
        /// Mandataires
        /// </summary>
        [EnumValueDescription("Mandataires", "MT")]
        Mandataires = 7,

        /// <summary>
        /// Membre du C. de Surveillance
        /// </summary>
        [EnumValueDescription("Membre du C. de Surveillance", "MS")]
        MembreConseilSurveillance = 8,

        /// <summary>
        /// Président Directoire
        /// </summary>
        [EnumValueDescription("Président Directoire", "PD")]
        PresidentDirectoire = 9,

        /// <summary>
        /// Président Directeur Général
        /// </summary>
        [EnumValueDescription("Président Directeur Général", "PG")]
        PresidentDirecteurGeneral = 10,

        /// <summary>
        /// Président
        /// </summary>
        [EnumValueDescription("Président", "PR")]
        President = 11,

        /// <summary>
        /// Secrétaire Adjoint
        /// </summary>
        [EnumValueDescription("Secrétaire Adjoint", "SA")]
        SecretaireAdjoint = 12,

        /// <summary>
        /// Secretaire
        /// </summary>
        [EnumValueDescription("Secretaire", "SE")]
        Secretaire = 13,

        /// <summary>
        /// Signataire
        /// </summary>
        [EnumValueDescription("Signataire", "SI")]
        Signataire = 14,

        /// <summary>
        /// Trésorier Adjoint
        /// </summary>
        [EnumValueDescription("Trésorier Adjoint", "TA")]
        TresorierAdjoint = 15,

        /// <summary>
        /// Tresorier
        /// </summary>
        [EnumValueDescription("Tresorier", "TR")]
        Tresorier = 16,

        /// <summary>
        /// Vice Président
        /// </summary>
        [EnumValueDescription("Vice Président", "VP")]
        VicePresident = 17
    }
}
