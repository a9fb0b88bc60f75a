using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur des modes de calcul des déclarations de TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.ModeCalculDeclTVA")]
    public enum ModeCalculDeclarationTVA
    {
        /// <summary>
        /// Mode de calcul Delta
        /// </summary>
        [EnumValueDescription("Delta", 1)]
        Delta = 1,

        /// <summary>
        ///Mode de calcul périodique (avec les TVA des périodes précédentes s'il y a lieu)
        /// </summary>
        [EnumValueDescription("Periodique", 2)]
        Periodique = 2,

        /// <summary>
        /// Mode de calcul Congé
        /// </summary>
        [EnumValueDescription("Conges", 3)]
        Conges = 3,

        /// <summary>
        /// Mode de calcul Envoi CESSION
        /// </summary>
        [EnumValueDescription("EnvoiCerfa", 4)]
        EnvoiCerfa = 4,

        /// <summary>
        /// Mode de calcul Manuelle
        /// </summary>
        [EnumValueDescription("Manuel", 5)]
        Manuel = 5,

        /// <summary>
        /// Mode de calcul sur les factures (débits)
        /// </summary>
        [EnumValueDescription("Facturation", 6)]
        Facturation = 6,

        /// <summary>
        /// Mode de calcul sur les encaissements
        /// </summary>
        [EnumValueDescription("Encaissement", 7)]
        Encaissement = 7,

        /// <summary>
        /// Mode de calcul mixte (factures et encaissements)
        /// </summary>
        [EnumValueDescription("Mixte", 8)]
        Mixte = 8,

        /// <summary>
        /// Mode de calcul forfaitaire
        /// </summary>
        [EnumValueDescription("Forfaitaire", 9)]
        Forfaitaire = 9,

        /// <summary>
        /// Mode de calcul depuis la comptabilité
        /// </summary>
        [EnumValueDescription("Comptable", 10)]
        Comptable = 10,

        /// <summary>
        /// Mode de calcul par pointage
        /// </summary>
        [EnumValueDescription("Pointage", 11)]
        Pointage = 11,

        /// <summary>
        /// Mode de calcul complet
        /// </summary>
        [EnumValueDescription("Complet", 12)]
        Complet = 12,

        /// <summary>
        /// Mode de calcul partiel
        /// </summary>
        [EnumValueDescription("Partiel", 13)]
        Partiel = 13,

        /// <summary>
        /// Mode consultation
        /// </summary>
        [EnumValueDescription("Consultation", 14)]
        Consultation = 14,

        /// <summary>
        /// Mode de calcul par complétude
        /// </summary>
        [EnumValueDescription("Completude", 15)]
        Completude = 15,

        /// <summary>
        /// Mode de calcul indépendant
        /// </summary>
        [EnumValueDescription("Independant", 16)]
        Independant = 16,

        /// <summary>
        /// Mode de calcul par regroupement de comptes
        /// </summary>
        [EnumValueDescription("RegroupementComptes", 17)]
        RegroupementComptes = 17,

        /// <summary>
        /// Mode de calcul par catégorie de TVA
        /// </summary>
        [EnumValueDescription("CategorieTVA", 18)]
        CategorieTVA = 18,

        /// <summary>
        /// Mode de calcul par décomposition des mouvements de TVA
        /// </summary>
        [EnumValueDescription("DecompositionMouvementTVA", 19)]
        DecompositionMouvementTVA = 19,

        /// <summary>
        /// Mode de calcul sur le plan comptable ancienne version
        /// </summary>
        [EnumValueDescription("PlanComptableAncienneVersion", 20)]
        PlanComptableAncienneVersion = 20,

        /// <summary>
        /// Mode de calcul par le détail du journal de TVA
        /// </summary>
        [EnumValueDescription("DetailJournalTVA", 21)]
        DetailJournalTVA = 21,

        /// <summary>
        /// Mode de calcul sur la marge dégagée
        /// </summary>
        [EnumValueDescription("MargeDegagee", 22)]
        MargeDegagee = 22,

        /// <summary>
        /// Mode de calcul au prorata de déduction
        /// </summary>
        [EnumValueDescription("ProrataDeduction", 23)]
        ProrataDeduction = 23,

        /// <summary>
        /// Calcul sur les débits
        /// </summary>
        Debit = 24,

        /// <summary>
        /// Calcul partiel sur les débits
        /// </summary>
        DebitPartiel = 25,

        /// <summary>
        /// Code FAC : calcul sur les factures
        /// </summary>
        FAC = Facturation,

        /// <summary>
        /// Code DEB : calcul sur les débits
        /// </summary>
        DEB = Debit
    }
}
