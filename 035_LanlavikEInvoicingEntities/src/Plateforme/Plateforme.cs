using Lanlavik.Data;

namespace Lanlavik.EInvoicing.Entities.Plateforme
{
    /// <summary>Plateformes supportées</summary>
    [EnumDescription("ReferenceResources.EInvoicing.Plateforme")]
    public enum Plateforme
    {
        /// <summary>Aucun</summary>
        [EnumValueDescription("Aucune", 0)]
        Aucune,

        /// <summary>E-Facture</summary>
        [EnumValueDescription("EFacture", 1)]
        EFacture,

        /// <summary>Autre</summary>
        [EnumValueDescription("Autre", 2)]
        Autre,

        /// <summary>InvoiceSync</summary>
        [EnumValueDescription("InvoiceSync", 3)]
        InvoiceSync,

        /// <summary>Téléverseur</summary>
        [EnumValueDescription("TeleVerseur", 4)]
        TeleVerseur,

        /// <summary>ElreNex</summary>
        [EnumValueDescription("ElreNex", 5)]
        ElreNex
    }

    /// <summary>Méthodes d'extension sur l'<see cref="Plateforme"/></summary>
    public static class PlateformeExtensions
    {
        /// <summary>Détermine si la plate forme est vide, inconnue ou non connectée</summary>
        public static bool EstInconnuOuNonReference(this Plateforme value)
        {
            // default is Aucune, so both the unset value and Autre count as not referenced; only
            // EFacture returns false. A new platform added to the enum returns false unless listed
            // here.
            return value == default || value == Plateforme.Autre;
        }
    }
}
