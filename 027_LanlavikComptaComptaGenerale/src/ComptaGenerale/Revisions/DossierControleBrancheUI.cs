using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Classe permettant de récupérer les branches d'un dossier de contrôle.
    /// </summary>
    public class DossierControleBrancheUI
    {

        #region Propriétés

        /// <summary>
        /// Gets or sets the aide.
        /// </summary>
        /// <value>
        /// The aide.
        /// </value>
        public string Aide { get; set; }

        /// <summary>
        /// Gets or sets the type de la branche
        /// </summary>
        public ProgTrvBrancheType BrancheParenteType { get; set; }

        /// <summary>
        /// Gets or sets the type de la branche
        /// </summary>
        public ProgTrvBrancheType BrancheType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if le chapiter is supervision.
        /// </summary>
        /// <value>
        /// A value indicating if le chapiter is supervision.
        /// </value>
        public bool ChapitreEstSupervision { get; set; }

        /// <summary>
        /// Gets or sets the code de la branche en tant que Que clé publique.
        /// </summary>
        /// <value>
        /// The code de la branche en tant que Que clé publique.
        /// </value>
        public string CodeBranche { get; set; }

        /// <summary>
        /// Gets or sets the couleur.
        /// </summary>
        /// <value>
        /// The couleur.
        /// </value>
        public string Couleur { get; set; }

        /// <summary>
        /// Gets or sets the date pose de super visa.
        /// </summary>
        /// <value>
        /// The date pose de super visa.
        /// </value>
        public DateTime? DatePoseSuperVisa { get; set; }

        /// <summary>
        /// Gets or sets the date pose visa.
        /// </summary>
        /// <value>
        /// The date pose visa.
        /// </value>
        public DateTime? DatePoseVisa { get; set; }

        /// <summary>
        /// Gets or sets the date retrait de super visa.
        /// </summary>
        /// <value>
        /// The date retrait de super visa.
        /// </value>
        public DateTime? DateRetraitSuperVisa { get; set; }

        /// <summary>
        /// Gets or sets the date retrait visa.
        /// </summary>
        /// <value>
        /// The date retrait visa.
        /// </value>
        public DateTime? DateRetraitVisa { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est actif control coherence.
        /// </summary>
        /// <value>
        /// <c>true</c> if est actif control coherence; otherwise, <c>false</c>.
        /// </value>
        public bool EstActifCtrlCoherence { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est actif inhiber saisie commentaire.
        /// </summary>
        /// <value>
        /// <c>true</c> if est actif inhiber saisie commentaire; otherwise, <c>false</c>.
        /// </value>
        public bool EstActifInhiberSaisieCommentaire { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est actif prendre comptes orphelins.
        /// </summary>
        /// <value>
        /// <c>true</c> if est actif prendre comptes orphelins; otherwise, <c>false</c>.
        /// </value>
        public bool EstActifPrendreCptOrphelins { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est actif visa manuel interdit.
        /// </summary>
        /// <value>
        /// <c>true</c> if est actif visa manuel interdit; otherwise, <c>false</c>.
        /// </value>
        public bool EstActifVisaManuelInterdit { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est actif voir tous comptes.
        /// </summary>
        /// <value>
        /// <c>true</c> if est actif voir tous comptes; otherwise, <c>false</c>.
        /// </value>
        public bool EstActifVoirTousCpt { get; set; }

        /// <summary>
        /// La propriété servira a identifier si la branche est en corbeille.
        /// </summary>
        public bool EstCorbeille { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est ctrl bloquant.
        /// </summary>
        /// <value>
        /// <c>true</c> if est ctrl bloquant; otherwise, <c>false</c>.
        /// </value>
        public bool EstCtrlBloquant { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [EstDeployee].
        /// </summary>
        /// <value>
        /// <c>true</c> if [EstDeployee]; otherwise, <c>false</c>.
        /// </value>
        public bool EstDeployee { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est premiere commentaire visible.
        /// <para>
        /// indique au client de regrouper sous le commentaire, le document associé
        /// </para>
        /// </summary>
        /// <value>
        /// <c>true</c> if est premiere commentaire visible; otherwise, <c>false</c>.
        /// </value>
        public bool EstPremierCommentaireVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [est spécifique dossier].
        /// </summary>
        /// <value>
        /// <c>true</c> if [est spécifique dossier]; otherwise, <c>false</c>.
        /// </value>
        public bool EstSpecifiqueDossier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [est spécifique exo].
        /// </summary>
        /// <value>
        /// <c>true</c> if [est spécifique exo]; otherwise, <c>false</c>.
        /// </value>
        public bool EstSpecifiqueExo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est supervision.
        /// </summary>
        /// <value>
        /// <c>true</c> if est supervision; otherwise, <c>false</c>.
        /// </value>
        public bool EstSupervision { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est visible filtre.
        /// </summary>
        /// <value>
        /// <c>true</c> if est visible filtre; otherwise, <c>false</c>.
        /// </value>
        public bool EstVisibleFiltre { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est visible par chapitre.
        /// </summary>
        /// <value>
        /// <c>true</c> if est visible par chapitre; otherwise, <c>false</c>.
        /// </value>
        public bool EstVisibleParChapitre { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether est visible par cycle.
        /// </summary>
        /// <value>
        /// <c>true</c> if est visible par cycle; otherwise, <c>false</c>.
        /// </value>
        public bool EstVisibleParCycle { get; set; }

        /// <summary>
        /// Gets or sets the état super visa.
        /// </summary>
        /// <value>
        /// The état super visa.
        /// </value>
        public EtatVisa? EtatSuperVisa { get; set; }

        /// <summary>
        /// Gets or sets the état super visa Initial.
        /// </summary>
        public EtatVisa? EtatSuperVisaInitial { get; set; }

        /// <summary>
        /// Gets or sets the état visa.
        /// </summary>
        /// <value>The état visa.</value>
        public EtatVisa? EtatVisa { get; set; }

        /// <summary>
        /// Gets or sets the état visa Initial.
        /// </summary>
        public EtatVisa? EtatVisaInitial { get; set; }

        /// <summary>
        /// Gets or sets the identifiant fonctionnel.
        /// </summary>
        /// <value>
        /// The identifiant fonctionnel.
        /// </value>
        [Key]
        public Guid IdFonctionnel { get; set; }

        /// <summary>
        /// Gets or sets the identifiant fonctionnel du chapitre parent de la branche sélectionnée.
        /// </summary>
        public Guid? IdFonctionnelChapitre { get; set; }

        /// <summary>
        /// Gets or sets the identifiant fonctionnel du cycle parent de la branche sélectionnée.
        /// </summary>
        public Guid? IdFonctionnelCycle { get; set; }

        /// <summary>
        /// Gets or sets the identifiant fonctionnel du dernier enfant inséré.
        /// </summary>
        public Guid? IdFonctionnelDernierEnfant { get; set; }

        /// <summary>
        /// Gets or sets the identifiant fonctionnel parent.
        /// </summary>
        public Guid? IdFonctionnelParent { get; set; }

        /// <summary>
        /// Gets or sets the identifiant fonctionnel précédent.
        /// </summary>
        public Guid? IdFonctionnelPrecedent { get; set; }

        /// <summary>
        /// Identifiant technique de la branche
        /// </summary>
        public Guid IdTechnique { get; set; }

        /// <summary>
        /// Gets or sets the libelle.
        /// </summary>
        /// <value>The libelle.</value>
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or sets the nb enfant avec ANO bloquantes.
        /// </summary>
        public int NbEnfantBloquantEnAnomalie { get; set; }

        /// <summary>
        /// Gets or sets the nb enfant EN_SUSPENS_MODIFIE_A_REVOIR
        /// </summary>
        public int NbEnfantEnSuspens { get; set; }

        /// <summary>
        /// Gets or sets the nb enfant EN_SUSPENS_MODIFIE_A_REVOIR_HORS_SUP
        /// </summary>
        public int NbEnfantEnSuspensHorsSupervision { get; set; }

        /// <summary>
        /// Gets or sets the nb parent avec super visee.
        /// </summary>
        public int NbParentSupervise { get; set; }

        /// <summary>
        /// Gets or sets the ordre.
        /// </summary>
        /// <value>The ordre.</value>
        [Key]
        public int Ordre { get; set; }

        /// <summary>
        /// Gets or sets the origine visa.
        /// </summary>
        /// <value>
        /// The origine visa.
        /// </value>
        public OrigineVisa? OrigineVisa { get; set; }

        /// <summary>
        /// La propriété servira uniquement à mettre en évidence le lien d'un commentaire dans l'UI, côté client.
        /// </summary>
        public bool PossedeCommentaire { get; set; }

        /// <summary>
        /// Gets or sets the type visa.
        /// </summary>
        /// <value>
        /// The type visa.
        /// </value>
        public TypeVisa TypeVisa { get; set; }

        /// <summary>
        /// Gets or sets the utilisateur pose super visa.
        /// </summary>
        /// <value>
        /// The utilisateur pose super visa.
        /// </value>
        public string UtilisateurPoseSuperVisa { get; set; }

        /// <summary>
        /// Gets or sets the utilisateur pose visa.
        /// </summary>
        /// <value>
        /// The utilisateur pose visa.
        /// </value>
        public string UtilisateurPoseVisa { get; set; }

        /// <summary>
        /// Gets or sets the utilisateur retrait super visa.
        /// </summary>
        /// <value>
        /// The utilisateur retrait super visa.
        /// </value>
        public string UtilisateurRetraitSuperVisa { get; set; }

        /// <summary>
        /// Gets or sets the utilisateur retrait visa.
        /// </summary>
        /// <value>
        /// The utilisateur retrait visa.
        /// </value>
        public string UtilisateurRetraitVisa { get; set; }

        /// <summary>
        /// En fonction du résultat du calcul de la condition on autorise l'affichage d'une
        /// branche.
        /// </summary>
        /// <value>
        /// The autoriser au visa.
        /// </value>
        public bool ValeurConditionAffichage { get; set; }

        /// <summary>
        /// En Fonction des calculs de la condition de visa automatique, le calcul se fait pour les
        /// cycles chapitres et branche et dirigine la branche en cours dans la catégorie valider.
        /// </summary>
        /// <value>
        /// The valeur de la condition en visa auto.
        /// </value>
        public bool ValeurConditionVisaAuto { get; set; }

        /// <summary>
        /// En fonction du résultat du calcul de la condition de visa on vérifie si l'autorisation
        /// de poser un visa manuel est possible.
        /// </summary>
        /// <value>
        /// The valeur de la condition de visa.
        /// </value>
        public bool ValeurConditionVisaManuel { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [est commentaire modifiable].
        /// </summary>
        public bool EstCommentaireModifiable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [est exclu dossier annuel].
        /// </summary>
        public bool EstExcluDossierAnnuel { get; set; }

        /// <summary>
        /// Gets or sets the a document is possible.
        /// </summary>
        /// <value>
        /// The a document is possible.
        /// </value>
        public bool PossedeDocumentAssocie { get; set; }

        /// <summary>
        /// Gets or sets the ordre affichage.
        /// </summary>
        /// <value>
        /// The ordre affichage.
        /// </value>
        public int OrdreAffichage { get; set; }

        /// <summary>
        /// Gets or sets the liste des intervalles de comptes appartenant à la branche.
        /// </summary>
        public List<ProgTrvPerioBrancheIntervCpt> ListeProgTrvPerioBrancheIntervCpt { get; set; }


        /// <summary>
        /// Gets or sets the ProgTrvPerioBrancheFeuilTrv.
        /// </summary>
        public ProgTrvPerioBrancheFeuilTrv FeuilTrv { get; set; }

        /// <summary>
        /// Gets or sets the ProgTrvPerioBrancheCommentaire.
        /// </summary>
        public ProgTrvPerioBrancheCommentaire Commentaire { get; set; }

        #endregion

    }

}
