using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour un mouvement
    /// </summary>
    [Flags]
    public enum NiveauContenuMouvement
    {
        /// <summary>
        /// Aucun contenu
        /// </summary>
        Null = 0,
        /// <summary>
        /// Informations de base du mouvement
        /// </summary>
        InfoBase = 1,
        /// <summary>
        /// Informations complémentaires du mouvement
        /// </summary>
        InfoComple = 2,
        /// <summary>
        /// Informations de saisie du mouvement
        /// </summary>
        InfoSaisie = 4,
        /// <summary>
        /// Informations de TVA du mouvement
        /// </summary>
        InfoTVA = 8,
        /// <summary>
        /// Echéances du mouvement
        /// </summary>
        InfoEcheances = 16,
        /// <summary>
        /// Informations de TVA des tiers du mouvement
        /// </summary>
        InfoTVATiers = 32,
        /// <summary>
        /// Affectations analytiques du mouvement
        /// </summary>
        InfoAnalytique = 64,

        /// <summary>
        /// Tout le contenu du mouvement
        /// </summary>
        All = 127,

        /// <summary>
        /// Assiette de l'opération du mouvement
        /// </summary>
        AvecAssietteOperation = 128,
        /// <summary>
        /// Assiette de l'opération avec les axes d'affectation analytique
        /// </summary>
        AvecAssietteOperationAvecAxesAfectation = AvecAssietteOperation | InfoAnalytique,
        /// <summary>
        /// Mouvements auxiliaires
        /// </summary>
        MouvementAuxiliaire = 256,
        /// <summary>
        /// Mouvements statistiques
        /// </summary>
        MouvementStatistique = 512,
        /// <summary>
        /// Niveau dépôt du mouvement.
        /// </summary>
        Depot = 1024,

        /// <summary>
        /// Mouvements avec les informations de base de leur écriture
        /// </summary>
        EcritureMouvement = InfoBase,

        /// <summary>
        /// Aucun mouvement chargé depuis la base
        /// </summary>
        PasDeMouvementEnBase = Null,

        /// <summary>
        ///  InfoComple | InfoAnalytique|Mouvements avec l'analytique et le lettrage
        /// </summary>
        MouvementAvecAnalytiqueEtLettre = InfoBase,

        /// <summary>
        /// Mouvement avec ses montants arrêtés (les montants des informations de base)
        /// </summary>
        AvecArretsMontants = InfoBase,

        /// <summary>
        /// Contenu métier du mouvement : toutes ses informations
        /// </summary>
        Metier = All
    }
}
