using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// Keys for the supplier payment settings. Each member carries an explicit number and the same
    /// number in its description attribute, so a stored or serialized setting keeps its meaning
    /// only if these numbers stay fixed; add new keys at the end rather than renumbering.
    /// </summary>
    [EnumDescription("")]
    [DataContract]
    public enum TypeParametrageRgltFrs
    {
        /// <summary>
        /// Détail des mouvements du tiers
        /// </summary>
        [EnumValueDescription("", 0)]
        [EnumMember]
        DetailMvtTiers = 0,

        /// <summary>
        /// Générer un règlement par fournisseur
        /// </summary>
        [EnumValueDescription("", 1)]
        [EnumMember]
        GenererUnRgltParFrs = 1,

        /// <summary>
        /// Générer une écriture de règlement
        /// </summary>
        [EnumValueDescription("", 2)]
        [EnumMember]
        GenererUneEcriRglt = 2,

        /// <summary>
        /// Globaliser les mouvements du fournisseur
        /// </summary>
        [EnumValueDescription("", 3)]
        [EnumMember]
        GlobaliserMvtFrs = 3,

        /// <summary>
        /// Ecriture modifiable
        /// </summary>
        [EnumValueDescription("", 4)]
        [EnumMember]
        EcriModifiable = 4,

        /// <summary>
        /// Le champ N° de pièce de l'écriture comporte
        /// </summary>
        [EnumValueDescription("", 5)]
        [EnumMember]
        ModeGenererNoPiece = 5,

        /// <summary>
        /// Companion to ModeGenererNoPiece, selecting how the date of the generated entry is filled
        /// rather than its number. Its value 6 is part of the stored key, like every other member
        /// here.
        /// </summary>
        [EnumValueDescription("", 6)]
        [EnumMember]
        ModeGenererDtPiece = 6,

        /// <summary>
        /// Procédure mise en oeuvre
        /// </summary>
        [EnumValueDescription("", 7)]
        [EnumMember]
        UtiliserCptTransitoire = 7,

        /// <summary>
        /// Type de règlement dans le libellé du mouvement
        /// </summary>
        [EnumValueDescription("", 8)]
        [EnumMember]
        TypeRgltDansLibMvt = 8,

        /// <summary>
        /// Libellé du compte bancaire dans le libellé du mouvement
        /// </summary>
        [EnumValueDescription("", 9)]
        [EnumMember]
        LibCptDansLibMvt = 9,

        /// <summary>
        /// Numéro de règlement dans le N° de pièce du mouvement
        /// </summary>
        [EnumValueDescription("", 10)]
        [EnumMember]
        NoRgltDansNo = 10,

        /// <summary>
        /// The digits in this name are part of the member name as it stands. Renaming it changes
        /// the serialized member name, because EnumMember uses the member name when no value is
        /// given.
        /// </summary>
        [EnumValueDescription("", 11)]
        [EnumMember]
        BilletOrdre403 = 11,

        /// <summary>
        /// Chemin du fichier des virements
        /// </summary>
        [EnumValueDescription("", 12)]
        [EnumMember]
        CheminFichierVirt = 12,

        /// <summary>
        /// Chemin du dossier dans le nom du fichier des virements
        /// </summary>
        [EnumValueDescription("", 13)]
        [EnumMember]
        DossierDansNomFichier = 13,

        /// <summary>
        /// Compte bancaire dans le nom du fichier des virements
        /// </summary>
        [EnumValueDescription("", 14)]
        [EnumMember]
        CptBancaireDansNomFichier = 14,

        /// <summary>
        /// Identifiant du lot du message
        /// </summary>
        [EnumValueDescription("", 15)]
        [EnumMember]
        LotMsgId = 15,

        /// <summary>
        /// Grouper les mouvements dans le fichier de virements
        /// </summary>
        [EnumValueDescription("", 16)]
        [EnumMember]
        DebitGlobalMvt = 16,

        /// <summary>
        /// Libellé 1
        /// </summary>
        [EnumValueDescription("", 17)]
        [EnumMember]
        Lib1Sepa = 17,

        /// <summary>
        /// Libellé 2
        /// </summary>
        [EnumValueDescription("", 18)]
        [EnumMember]
        Lib2Sepa = 18,

        /// <summary>
        /// Libellé de piece à rajouter dans le fichier
        /// </summary>
        [EnumValueDescription("", 19)]
        [EnumMember]
        LibPieceDansFichier = 19,

        /// <summary>
        /// Référence commerciale
        /// </summary>
        [EnumValueDescription("", 20)]
        [EnumMember]
        RefCommerciale = 20,

        /// <summary>
        /// Libellé 1
        /// </summary>
        [EnumValueDescription("", 21)]
        [EnumMember]
        Lib1RefCommerciale = 21,

        /// <summary>
        /// Libellé 2
        /// </summary>
        [EnumValueDescription("", 22)]
        [EnumMember]
        Lib2RefCommerciale = 22,

        /// <summary>
        /// Etiquette de l'etat des lettres d'accompagne
        /// </summary>
        [EnumValueDescription("", 23)]
        [EnumMember]
        EtatLettreAcc = 23,

        /// <summary>
        /// Etiquette de l'etat des recapitulatif
        /// </summary>
        [EnumValueDescription("", 24)]
        [EnumMember]
        EtatRecap = 24,

        /// <summary>
        /// Etiquette de l'etat des cheques
        /// </summary>
        [EnumValueDescription("", 25)]
        [EnumMember]
        EtatCheque = 25,

        /// <summary>
        /// Etiquette de l'etat des billet a ordre
        /// </summary>
        [EnumValueDescription("", 26)]
        [EnumMember]
        EtatBilletOrdre = 26,

        /// <summary>
        /// Calculer la date de règlement avec report
        /// </summary>
        [EnumValueDescription("", 27)]
        [EnumMember]
        CalculerDateAvecReport = 27,

        /// <summary>
        /// Report maximal de la date
        /// </summary>
        [EnumValueDescription("", 28)]
        [EnumMember]
        ReportDateMaxi = 28,

        /// <summary>
        /// Périodicité du report maximal
        /// </summary>
        [EnumValueDescription("", 29)]
        [EnumMember]
        PeriodiciteReporterMax = 29,

        /// <summary>
        /// Utiliser la périodicité de la catégorie
        /// </summary>
        [EnumValueDescription("", 30)]
        [EnumMember]
        UtiliserPeriodiciteCategorie = 30,

        /// <summary>
        /// Préavis de la périodicité de la catégorie
        /// </summary>
        [EnumValueDescription("", 31)]
        [EnumMember]
        PeriodCateoPreavis = 31,

        /// <summary>
        /// Analytique du règlement
        /// </summary>
        [EnumValueDescription("", 32)]
        [EnumMember]
        Analytique = 32,

        /// <summary>
        /// Saisir la codification analytique (paye prévisionnelle)
        /// </summary>
        [EnumValueDescription("", 33)]
        [EnumMember]
        SaisirCodificationAnalytiquePayePrev = 33
    }
}
