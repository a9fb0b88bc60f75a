using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour la déclaration de TVA
    /// </summary>
    [Flags]
    public enum NiveauContenuDeclarationTVA
    {
        /// <summary>
        /// Aucun niveau de contenu
        /// </summary>
        Aucun = 0,

        /// <summary>
        /// Niveau de contenu Déclaration TVA
        /// </summary>
        DeclarationTVA = 1,

        /// <summary>
        /// Niveau de contenu Déclaration TVA Ligne Code
        /// </summary>
        DeclarationTVACode = 2,

        /// <summary>
        /// Niveau de contenu Déclaration TVA Synthèse
        /// </summary>
        DeclarationTVASynthese = 4,

        /// <summary>
        /// Niveau de contenu Déclaration TVA Acomptes
        /// </summary>
        Acomptes = 8,

        /// <summary>
        /// Niveau de contenu Déclaration TVA Données paramétrées
        /// </summary>
        DonneesParametrees = 16,

        /// <summary>
        /// Niveau de contenu Déclaration TVA Comptes bancaires
        /// </summary>
        ComptesBancaires = 32,

        /// <summary>
        /// Niveau de contenu Déclaration TVA En-tête
        /// </summary>
        Entete = 64,

        /// <summary>
        /// Niveau de contenu Déclaration TVA Montants
        /// </summary>
        Montants = 128,

        /// <summary>
        /// Niveau de contenu Déclaration TVA Période intracommunautaire
        /// </summary>
        PeriodeIntracommunautaire = 256,

        /// <summary>
        /// Niveau de contenu Déclaration TVA pour la consultation des encaissements
        /// </summary>
        PourConsultationEncaiss = 512,

        /// <summary>
        /// Niveau de contenu Déclaration TVA complet (tous les niveaux)
        /// </summary>
        Tout = DeclarationTVA | DeclarationTVACode | DeclarationTVASynthese | Acomptes | DonneesParametrees | ComptesBancaires | Entete | Montants | PeriodeIntracommunautaire | PourConsultationEncaiss,

        /// <summary>
        /// Tout le contenu de la déclaration
        /// </summary>
        ToutEspace = Tout,

        /// <summary>
        /// Date de la déclaration et numéro d'ordre
        /// </summary>
        DateDeclarationPlusNoOrdre = Entete,

        /// <summary>
        /// En-tête des déclarations (dates, états, mode de calcul, périodicité) pour leur sélection dans un échange synchronisé
        /// </summary>
        PourSelectionSynchro = Entete,

        /// <summary>
        /// Données d'état de la déclaration : la déclaration, son en-tête (dates, états, périodicité) et ses comptes bancaires
        /// </summary>
        DoneesEtat = DeclarationTVA | Entete | ComptesBancaires,

        /// <summary>
        /// Tout le contenu de la déclaration sauf le détail par code et sa synthèse
        /// </summary>
        SansDetailMax = Tout & ~(DeclarationTVACode | DeclarationTVASynthese),

        /// <summary>
        /// La déclaration seule et son en-tête (dates, états, périodicité), sans ses lignes
        /// </summary>
        NETVA = DeclarationTVA | Entete
    }
}
