namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    #region

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// Représente les paramètres du traitement d'harmo clients/fournisseurs pour
    /// la reprise des comptes de TVA acompte spécifique à l'A Nouveau
    /// </summary>
    [DataContract]
    public class ParamHarmoANouveauClientPrest
    {
        #region Propriétés
        /// <summary>
        /// Obtient ou définit s'il faut effectuer l'harmo client.
        /// </summary>
        [DataMember]
        public bool EstHarmoCompteClient { get; set; }

        /// <summary>
        /// Obtient ou définit s'il faut effectuer l'harmo fournisseur.
        /// </summary>
        [DataMember]
        public bool EstHarmoCompteFournisseur { get; set; }

        /// <summary>
        /// Obtient ou définit s'il faut supprimer les mouvements sur les comptes tiers génériques.
        /// </summary>
        [DataMember]
        public bool EstSupprMvtComptesTiers { get; set; }

        /// <summary>
        /// Obtient ou définit s'il faut supprimer les comptes tiers génériques.
        /// </summary>
        [DataMember]
        public bool EstSupprComptesTiers { get; set; }

        /// <summary>
        /// Obtient ou définit le compte transitoire acompte qui contient les mouvements.
        /// </summary>
        [DataMember]
        public Guid CompteTransitoireId { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du dossier.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'exercice.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Obtient ou définit le code du collaborateur.
        /// </summary>
        [DataMember]
        public string CodeCollaborateur { get; set; }
        #endregion
    }
}
