using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumérateur des états de pièce de caisse
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatReleveCaisse")]
    public enum EtatReleveCaisse
    {
        /// <summary>
        /// Cours de saisie
        /// </summary>
        [EnumValueDescription("EnCoursSaisie", 0)]
        EnCoursSaisie = 0,
        /// <summary>
        /// Validé Caissier
        /// </summary>
        [EnumValueDescription("ValideCaissier", 1)]
        ValideCaissier = 1,
        /// <summary>
        /// Comptabilisé
        /// </summary>
        [EnumValueDescription("Comptabilise", 2)]
        Comptabilise = 2,
        /// <summary>
        /// Aucun état (le relevé est laissé tel quel)
        /// </summary>
        [EnumValueDescription("Aucun", 3)]
        Aucun = 3,

        /// <summary>
        /// Relevé de niveau 2
        /// </summary>
        [EnumValueDescription("Niveau2", 4)]
        Niveau2 = 4,

        /// <summary>
        /// Relevé au niveau de mise à jour
        /// </summary>
        [EnumValueDescription("NiveauMiseAJour", 5)]
        NiveauMiseAJour = 5
    }
}
