using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Enumération "Mode d'affichage"
    /// </summary>
    public enum ModeAffichageSaisieEcriture
    {
        /// <summary>
        /// Affichage classique avec pièce en cours en édition et historique des pièces saisies de récap.      
        /// </summary>
        SaisieClassique = 0,
        /// <summary>
        /// Mode duplication, pas d'affichage de pièce en cours mais d'historique des pièces saisies de récap.     
        /// </summary>
        Duplication = 1,
        /// <summary>
        /// Mode consultation d'une pièce en particulier, pas d'affichage d'historique ni de pièce en cours.      
        /// </summary>
        Visionneuse = 2,
        /// <summary>
        /// Mode modification d'une pièce en particulier, pas d'affichage d'historique ni de pièce en cours.     
        /// </summary>
        Modification = 3,
        /// <summary>
        /// Mode saisie d'un modèle d'écriture, pas d'affichage d'historique ni de pièce en cours.
        /// </summary>
        Modele = 4,
        /// <summary>
        /// Saisie en mode document
        /// </summary>
        SaisieDocument = 5,

        /// <summary>
        /// Affichage des montants et quantités avec leur signe (positif ou négatif)
        /// </summary>
        DevisePositifOuNegatif = 6,
        AffichageDocument,
        Aide,
        Ajout,
        Consultation,
        ControlesEssentiels,
        Default,
        Defaut,
        Depuis_une_ecriture_Echeance,
        Depuis_une_ecriture_Recurrente,
        DesactiverEtudeEcriture,
        DetailEdition,
        DuplicationAvecAccesAuxInterdossier,
        Dupplication,
        EcritureComplete,
        EcrituresRecapTva,
        Editeur,
        Edition,
        EnConsultation,
        EnModification,
        EnModificationDDF,
        EnModificationGAP,
        Historique,
        Lecture,
        ModeEcritureSurDocument,
        ModificationEcriture,
        ModificationEcritureExterne,
        ModificationMouvement,
        Normal,
        Normale,
        NouvelleSaisie,
        PageWeb,
        PiecePeriodique,
        Previsualisation,
        Recap,
        RechercheEcritures,
        ReplicationEcriture,
        Saisie,
        SaisieAxeEcrituresPresent,
        SaisieEnLot,
        SaisieModele,
        SaisiePiece,
        SaisieSurDocument,
        UX2016,
        Ventilee,
        VisioAchat,
        VisionScan,
        Visualisation
    }
    
    /// <summary>
    /// Purge modes for bank statements: between two dates, either validated lines or all lines;
    /// closed exercises; or before a date.
    /// </summary>
    public enum ModeEpurationReleveBancaire
    {
        ValideesEntreDates = 0,
        TotaleEntreDates = 1,
        ExercicesClos = 2,
        DateAnterieure = 3
        
    }

    /// <summary>
    /// The default 0 is entry on a voucher.
    /// </summary>
    public enum TypeSaisieEcriture
    {
        SaisieSurPiece = 0,
        SaisiePourModele = 1,

        /// <summary>
        /// Saisie de mes OD
        /// </summary>
        SaisieMesOd,

        /// <summary>
        /// Saisie du relevé bancaire
        /// </summary>
        ReleveBancaire,
        CreationFonds,
        Ecriture,
        Grille,
        ISag11,
        ModeleEcriture,
        Piece,
        Planning,
        Reconnaissance,
        SaisieBordereau,
        Saisie_general_livres_mouvement,
        Simplifiee,
        Sur_un_journal
    }
}
