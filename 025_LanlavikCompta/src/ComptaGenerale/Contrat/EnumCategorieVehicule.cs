/*
 * Lists vehicle categories with values 0 to 11. The EnumDescription names the resource used for
 * their labels, and each member's EnumValueDescription pairs a resource key equal to its name with
 * its value written as a string.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeVehiculeImmatricule")]
    public enum EnumCategorieVehicule
    {
        [EnumValueDescription("AutresVehicules", "0")]
        AutresVehicules = 0,

        [EnumValueDescription("Camion", "1")]
        Camion = 1,

        [EnumValueDescription("TransportEnCommun", "2")]
        TransportEnCommun = 2,

        [EnumValueDescription("TransportDeMarchandises", "3")]
        TransportDeMarchandises = 3,

        [EnumValueDescription("TransportDuPublic", "4")]
        TransportDuPublic = 4,

        [EnumValueDescription("VehiculesParticuliers", "5")]
        VehiculesParticuliers = 5,

        [EnumValueDescription("VehiculesRemorques", "6")]
        VehiculesRemorques = 6,

        [EnumValueDescription("VehiculesUtilitaires", "7")]
        VehiculesUtilitaires = 7,

        /// <summary>
        /// VehiculesM1 to VehiculesN2 (values 8 to 11) form a separate series after the general
        /// categories 0 to 7.
        /// </summary>
        [EnumValueDescription("VehiculesM1", "8")]
        VehiculesM1 = 8,

        [EnumValueDescription("VehiculesM2", "9")]
        VehiculesM2 = 9,

        [EnumValueDescription("VehiculesN1", "10")]
        VehiculesN1 = 10,

        [EnumValueDescription("VehiculesN2", "11")]
        VehiculesN2 = 11
    }
}
