using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumération sur le mode de calcul de la TVA sur encaissement
    /// </summary>
    [EnumDescription("ComptaGenerale.ComptaGenerale.TVAs.ModeTraitementEncais")]
    public enum ModeTraitementEncais
    {
        /// <summary>
        /// Calcul
        /// </summary>
        [EnumValueDescription(nameof(Calcul), 1)]
        Calcul = 1,

        /// <summary>
        /// Par Défaut
        /// </summary>
        [EnumValueDescription(nameof(Defaut), 3)]
        Defaut = 3,

        /// <summary>
        /// Manuel
        /// </summary>
        [EnumValueDescription(nameof(Manuel), 2)]
        Manuel = 2,

        /// <summary>
        /// Mouvement
        /// </summary>
        [EnumValueDescription(nameof(Mouvement), 0)]
        Mouvement = 0,

        /// <summary>
        /// Aucun mode de traitement (ligne sans traitement)
        /// </summary>
        [EnumValueDescription(nameof(Aucun), 4)]
        Aucun = 4,

        /// <summary>
        /// Reconstitution des lignes d'un mouvement
        /// </summary>
        [EnumValueDescription(nameof(Reconstitution), 5)]
        Reconstitution = 5,

        /// <summary>
        /// Taux de TVA unique affecté au mouvement
        /// </summary>
        [EnumValueDescription(nameof(TauxTVAUnique), 6)]
        TauxTVAUnique = 6,

        /// <summary>
        /// Ventilation sur le document (lignes de TVA du document)
        /// </summary>
        [EnumValueDescription(nameof(SurDoc), 7)]
        SurDoc = 7,

        /// <summary>
        /// Sur encaissement (mouvement pris sans ventilation de TVA)
        /// </summary>
        [EnumValueDescription(nameof(SurEncaissement), 8)]
        SurEncaissement = 8,

        /// <summary>
        /// Au prorata des lignes de TVA du document
        /// </summary>
        [EnumValueDescription(nameof(AuProrataSurDoc), 9)]
        AuProrataSurDoc = 9,

        /// <summary>
        /// Au prorata mensuel des lignes de TVA du document
        /// </summary>
        [EnumValueDescription(nameof(AuProrataMensuelSurDoc), 10)]
        AuProrataMensuelSurDoc = 10,

        /// <summary>
        /// Mode encaissement
        /// </summary>
        [EnumValueDescription(nameof(ModeEncaissement), 11)]
        ModeEncaissement = 11,

        /// <summary>
        /// Mode débit
        /// </summary>
        [EnumValueDescription(nameof(ModeDebit), 12)]
        ModeDebit = 12,

        /// <summary>
        /// TVA sur encaissement des recettes
        /// </summary>
        [EnumValueDescription(nameof(ModeTVASurEncaissementRecettes), 13)]
        ModeTVASurEncaissementRecettes = 13,

        /// <summary>
        /// TVA sur les débits
        /// </summary>
        [EnumValueDescription(nameof(TvaSurDebits), 14)]
        TvaSurDebits = 14,

        /// <summary>
        /// TVA sur les encaissements
        /// </summary>
        [EnumValueDescription(nameof(TvaSurEncaissements), 15)]
        TvaSurEncaissements = 15,

        /// <summary>
        /// TVA sur les factures et les encaissements
        /// </summary>
        [EnumValueDescription(nameof(TvaSurFacturesEtEncaissements), 16)]
        TvaSurFacturesEtEncaissements = 16,

        /// <summary>
        /// TVA sur les factures uniquement
        /// </summary>
        [EnumValueDescription(nameof(TvaSurFacturesUniquement), 17)]
        TvaSurFacturesUniquement = 17
    }
}
