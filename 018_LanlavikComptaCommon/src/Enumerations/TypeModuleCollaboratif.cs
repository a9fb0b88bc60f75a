/*
 * Lists the collaborative modules. Each attribute passes the member's own name and its numeric
 * value cast to int, so the description and the enum value always agree.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Enumerations
{
    /// <summary>
    /// Enumération des modules in situ pour Amicollaboratif
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeModuleCollaboratif")]
    public enum TypeModuleCollaboratif
    {
        [EnumValueDescription("None", (int) None)]
        None = 0,

        [EnumValueDescription("Accueil", (int) Accueil)]
        Accueil = 1,

        [EnumValueDescription("ZDeCaisse", (int) ZDeCaisse)]
        ZDeCaisse = 2,

        [EnumValueDescription("ImportsParametrables", (int) ImportsParametrables)]
        ImportsParametrables = 3,

        [EnumValueDescription("Consultation", (int) Consultation)]
        Consultation = 4,

        [EnumValueDescription("Saisie", (int) Saisie)]
        Saisie = 5,

        [EnumValueDescription("ReleveBancaire", (int) ReleveBancaire)]
        ReleveBancaire = 6,

        /// <summary>
        /// The numbering jumps from 6 to 8. Casting 7 to this type gives a value that no member
        /// names, and Enum.IsDefined returns false for it.
        /// </summary>
        [EnumValueDescription("InterfaceWindows", (int) InterfaceWindows)]
        InterfaceWindows = 8,

        [EnumValueDescription("GestionDroits", (int) GestionDroits)]
        GestionDroits = 9,

        [EnumValueDescription("Mobile", (int) Mobile)]
        Mobile = 10,

        [EnumValueDescription("GestionFraisCalculPaie", (int) GestionFraisCalculPaie)]
        GestionFraisCalculPaie = 11,

        [EnumValueDescription("ComptaEnLigne", (int) ComptaEnLigne)]
        ComptaEnLigne = 12
    }
}
