using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumérateur spécifiant les différents niveaux de contenu pour une écriture
    /// </summary>
    [Flags]
    public enum NiveauContenuEcriture
    {
        /// <summary>
        /// Aucun contenu
        /// </summary>
        None = 0,
        /// <summary>
        /// Clé de l'écriture
        /// </summary>
        Cle = 1,
        /// <summary>
        /// Informations de base de l'écriture
        /// </summary>
        Base = 2,
        /// <summary>
        /// Informations complémentaires de l'écriture
        /// </summary>
        InfoComplementaire = 4,
        /// <summary>
        /// Informations de saisie de l'écriture
        /// </summary>
        Saisie = 8,
        /// <summary>
        /// Commentaire de l'écriture
        /// </summary>
        Commentaire = 16,
        /// <summary>
        /// Mouvements de l'écriture
        /// </summary>
        Mouvements = 32,
        /// <summary>
        /// Mouvements avec les montants à afficher
        /// </summary>
        MouvementsAvecMontantsAAfficher = 64,
        /// <summary>
        /// Documents GED associés à l'écriture
        /// </summary>
        AvecGED = 128,

        /// <summary>
        /// Tout le contenu de l'écriture
        /// </summary>
        All = 255,
        /// <summary>
        /// Informations auxiliaires (tiers) de l'écriture
        /// </summary>
        EcritureAuxiliaire = 256,
        /// <summary>
        /// Immobilisations de l'écriture
        /// </summary>
        EcritureImmobilisation = 512,
        /// <summary>
        /// Informations complémentaires des immobilisations de l'écriture
        /// </summary>
        EcritureInfosComplementaireImmo = 1024,
        /// <summary>
        /// Informations complémentaires de TVA de l'écriture
        /// </summary>
        EcritureInfosComplementaireTVA = 2048,
        /// <summary>
        /// TVA de l'écriture
        /// </summary>
        EcritureTVA = 4096,

        /// <summary>
        /// Écriture complète pour filtrage
        /// </summary>
        FiltreComplet = All,

        /// <summary>
        /// Informations de l'écriture (clé, base et informations complémentaires), sans ses mouvements
        /// </summary>
        Infos = Cle | Base | InfoComplementaire,

        /// <summary>
        /// Contenu métier de l'écriture : ses informations, sa saisie, son commentaire et ses mouvements
        /// </summary>
        Metier = Infos | Saisie | Commentaire | Mouvements
    }
}
