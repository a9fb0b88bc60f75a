using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Enumération qui traduit les états de visa disponibles dans les entrées de progtrav visa
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatVisa")]
    public enum EtatVisa
    {
        /// <summary>
        /// Aucun visa n'est disponible
        /// </summary>
        [EnumValueDescription("NePasUtiliser", 0)]
        NePasUtiliser = 0,

        /// <summary>
        /// Visa n'est pas encore apposé
        /// </summary>
        [EnumValueDescription("NonVise", 1)]
        NonVise = 1,

        /// <summary>
        /// Visa est apposé
        /// </summary>
        [EnumValueDescription("Vise", 2)]
        Vise = 2,

        /// <summary>
        /// Le visa est une devise
        /// </summary>
        [EnumValueDescription("Devise", 3)]
        Devise = 3,

        /// <summary>
        /// Le visa est sans effet ou n'est pas echu 
        /// </summary>
        [EnumValueDescription("NonApplicable", 4)]
        NonApplicable = 4,

        /// <summary>
        /// Values from 5 on are not in visa order with 1 and 2; a state is read by its number, so
        /// never compare these with less-than or greater-than to rank progress. NePasUtiliser at 0
        /// is the default, so an unset field reads as no visa in use.
        /// </summary>
        [EnumValueDescription("Verifie", 5)]
        Verifie = 5,

        /// <summary>
        /// Le point est en suspens mais resolu
        /// </summary>
        [EnumValueDescription("EnAnomalie", 6)]
        EnAnomalie = 6,

        /// <summary>
        /// Le point est en suspens client non resolu
        /// </summary>
        [EnumValueDescription("EnSuspens", 7)]
        EnSuspens = 7,

        /// <summary>
        /// Le point a été revu sans observation
        /// </summary>
        [EnumValueDescription("RevueSansObservation", 8)]
        RevueSansObservation = 8,

        /// <summary>
        /// Le visa a été consulté
        /// </summary>
        [EnumValueDescription("VisaConsulte", 9)]
        VisaConsulte = 9,

        /// <summary>
        /// La période est bloquée
        /// </summary>
        [EnumValueDescription("Bloque", 10)]
        Bloque = 10,

        /// <summary>
        /// La période n'est pas visée et son échéance est passée
        /// </summary>
        [EnumValueDescription("NonVisee_Echue", 11)]
        NonVisee_Echue = 11,

        /// <summary>
        /// La période a un visa provisoire
        /// </summary>
        [EnumValueDescription("VisaProvisoire", 12)]
        VisaProvisoire = 12,

        /// <summary>
        /// La période a un visa réglementaire
        /// </summary>
        [EnumValueDescription("VisaReglementaire", 13)]
        VisaReglementaire = 13,

        /// <summary>
        /// Le visa provisoire de la période est échu
        /// </summary>
        [EnumValueDescription("VisaProvisoire_Echue", 14)]
        VisaProvisoire_Echue = 14,
    }

}
