using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Préférences utilisateur de la saisie des écritures
    /// </summary>
    public class CO_PrefEcritureUtilisateur
    {
        /// <summary>
        /// Saisie Active
        /// Off : pas de gestion brouillard, saisie directe...
        /// On : gestion du brouillard ect...
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.SaisieActive)]
        public bool? SaisieActive { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstSaisieActiveObligatoire { get; set; }

        /// <summary>
        /// Saisie Assitee
        /// Off : le mode est manuel
        /// On : le mode est Assistée : des filtrages et controles prévus
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.SaisieAssitee)]
        public bool? SaisieAssitee { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstSaisieAssiteeObligatoire { get; set; }

        /// <summary>
        /// Mode Affichage Journal
        /// Liste des ecritures saisies
        /// dernieres ecritures saisies
        /// Synthese des saisies
        /// Mode DateDEffet
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.ModeAffichageJournal)]
        public ModeAffichageJournal? ModeAffichageJournal { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstModeAffichageJournalObligatoire { get; set; }

        /// <summary>
        /// Nb d'ecritures affiche dans le brouillard
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.NombreEcrituresBrouillard)]
        public int? NombreEcrituresBrouillard { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstNombreEcrituresBrouillardObligatoire { get; set; }

        /// <summary>
        /// Affichage ecritures provenant de la saisie
        /// Seules les ecritures provenant de la saisie sont affichées
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.EcrituresUniquementProvenantSaisie)]
        public bool? EcrituresUniquementProvenantSaisie { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstEcrituresUniquementProvenantSaisieObligatoire { get; set; }

        /// <summary>
        /// Affichage Recap TVA Bas ecran
        /// Lors de la saisie d'une ecriture, le recapitulatif des montants de TVA est affiché en bas d'ecran
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AffichageRecapTVABasEcran)]
        public bool? AffichageRecapTVABasEcran { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAffichageRecapTVABasEcranObligatoire { get; set; }

        /// <summary>
        /// Apres la saisie du montant repasser aux axes analytiques
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AnalytiqueApresMontant)]
        public bool? AnalytiqueApresMontant { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAnalytiqueApresMontantObligatoire { get; set; }

        /// <summary>
        /// Affichage Libelle du journal
        /// AFfiche le libellé du journal dans la fenêtre d'saisie d'ecriture
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AffichageLibelleJournal)]
        public bool? AffichageLibelleJournal { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAffichageLibelleJournalObligatoire { get; set; }

        /// <summary>
        /// AFfiche le numero du compte de contrepartie
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AffichageCompteContrepartie)]
        public bool? AffichageCompteContrepartie { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAffichageCompteContrepartieObligatoire { get; set; }

        /// <summary>
        /// Affiche la saisie du compte de contrepartie si le compte est un compte TVA et tiers
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.SaisieCompteContrepartie)]
        public bool? SaisieCompteContrepartie { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstSaisieCompteContrepartieObligatoire { get; set; }

        /// <summary>
        /// Affichage du montant de contrepartie
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AffichageMontantContrepartie)]
        public bool? AffichageMontantContrepartie { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAffichageMontantContrepartieObligatoire { get; set; }

        /// <summary>
        /// Saisie du montant de contrepartie si le compte est un compte de TVA ou Tiers
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.SaisieMontantContrepartie)]
        public bool? SaisieMontantContrepartie { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstSaisieMontantContrepartieObligatoire { get; set; }

        /// <summary>
        /// Affiche le libellé du compte
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AffichageLibelleCompte)]
        public bool? AffichageLibelleCompte { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAffichageLibelleCompteObligatoire { get; set; }

        /// <summary>
        /// Affiche la saisie du libellé du mouvement
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.SaisieLibelleMouvement)]
        public bool? SaisieLibelleMouvement { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstSaisieLibelleMouvementObligatoire { get; set; }

        /// <summary>
        /// Affiche le montant de la TVA d'un mouvement de TVA ( montant indicatif )
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.SaisieMontantsTVA)]
        public bool? SaisieMontantsTVA { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstSaisieMontantsTVAObligatoire { get; set; }

        /// <summary>
        /// Affichage des prix moyens pour les saisie des lignes de stocks
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AffichagePrixMoyens)]
        public bool? AffichagePrixMoyens { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAffichagePrixMoyensObligatoire { get; set; }

        /// <summary>
        /// Affichage des documents attachés depuis une ecritures
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AffichageDocumentsAttaches)]
        public bool? AffichageDocumentsAttaches { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAffichageDocumentsAttachesObligatoire { get; set; }

        /// <summary>
        /// Calcule automatique des TVA lors de la saisie du montant d'ecriture
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.CalculAutomatiqueTVA)]
        public bool? CalculAutomatiqueTVA { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstCalculAutomatiqueTVAObligatoire { get; set; }

        /// <summary>
        /// Prise en compte de l'incrementation Auto aprés validation de l'ecriture
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.IncrementAutoNumeroPiece)]
        public TypeIncrementAutoNoPiece? IncrementAutoNumeroPiece { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstIncrementAutoNumeroPieceObligatoire { get; set; }

        /// <summary>
        /// Utilisation des comptes associés pour les comptes interdit à la saisie en comptable
        /// ( Utilisation de C.Associées )
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.UtilisationComptesAssocies)]
        public bool? UtilisationComptesAssocies { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstUtilisationComptesAssociesObligatoire { get; set; }

        /// <summary>
        /// Activation du compte associé a la saisie du libelle de la piece en cours (compte associé dans stocks)
        /// ( Utilisation de C.Associées, actif si le champs collectif du compte est "Oui" )
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.ActivationCompteLibellePiece)]
        public bool? ActivationCompteLibellePiece { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstActivationCompteLibellePieceObligatoire { get; set; }

        /// <summary>
        /// Reprise du libelle de l'ecriture precedente dans la saisie en cours
        /// ( si taille champs libellé est superieure a la taille champs libellé du mouvement alors le libellé est repris )
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.RepriseLibelleEcriturePrecedente)]
        public bool? RepriseLibelleEcriturePrecedente { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstRepriseLibelleEcriturePrecedenteObligatoire { get; set; }

        /// <summary>
        /// Reprise du libelle d'un compte du PC dans le mouvement d'ecriture, dans les comptes selectionnés ci-dessous
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.RepriseLibellePlanComptable)]
        public bool? RepriseLibellePlanComptable { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstRepriseLibellePlanComptableObligatoire { get; set; }

        /// <summary>
        /// Liste des Comptes dont le libelle sera repris dans la saisie du mouvement courant
        /// ( si le libelle du compte de la liste est superieure au libellé du mouvement alors on reprend le libelle du compte )
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.ComptesAuLibelleRepris)]
        public string ComptesAuLibelleRepris { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstComptesAuLibelleReprisObligatoire { get; set; }

        /// <summary>
        /// Affichage de confirmation lors de la validation d'une ecriture
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AffichageConfirmationValidation)]
        public bool? AffichageConfirmationValidation { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAffichageConfirmationValidationObligatoire { get; set; }

        /// <summary>
        /// Validation automatique de l'ecriture si l'ecriture est equilibrée et qu'il y a pas de TVA
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.ValidationAutoSiEquilibreContrepartie)]
        public bool? ValidationAutoSiEquilibreContrepartie { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstValidationAutoSiEquilibreContrepartieObligatoire { get; set; }

        /// <summary>
        /// Validation automatique de l'ecriture si l'ecriture est equilibrée et qu'il y a de la TVA et que les ecritures de TVA sont équilibrées
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.ValidationAutoSiCoherenceTVA)]
        public bool? ValidationAutoSiCoherenceTVA { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstValidationAutoSiCoherenceTVAObligatoire { get; set; }

        /// <summary>
        /// Modalité de génération du libellé des mouvements de contrepartie :
        /// - Automatique : le libellé des mouvements de contrepartie est généré automatiquement dès que l'on a saisi un nouveau mouvement.
        /// - Automatique par colonne-mouvement : le libellé des mouvements de contrepartie est généré automatiquement yc. si une modif à posteriori est survenue sur une colonne du mouvement de départ.
        /// - Manuelle : le libellé des mouvements de contrepartie n'est pas généré automatiquement à la saisie (c'est l'utilisateur qui  se charge de le saisir).
        /// </summary>
        [SaisieEcrituresPrefUtilisateurAttribute(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.LibelleContrepartieAutogeneree)]
        public ModeAlimentationLibelleSaisie? LibelleContrepartieAutogeneree { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstLibelleContrepartieAutogenereeObligatoire { get; set; }

        /// <summary>
        /// Modalité de génération du numéro des mouvements de contrepartie yc. si dans le paramétrage comptal le compte prédéfini est
        /// obligatoire :
        /// - Automatique : le numéro des mouvements de contrepartie est généré automatiquement dès que l'on a saisi un nouveau mouvement.
        /// - Automatique par colonne-mouvement : le numéro des mouvements de contrepartie est généré automatiquement yc. si une modif à posteriori est survenue sur une colonne du mouvement de départ.
        /// - Manuelle : le numéro des mouvements de contrepartie n'est pas généré automatiquement à la saisie (c'est l'utilisateur qui se charge de le saisir).
        /// </summary>
        [SaisieEcrituresPrefUtilisateurAttribute(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.NumeroContrepartieAutogeneree)]
        public ModeAlimentationLibelleSaisie? NumeroContrepartieAutogeneree { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstNumeroContrepartieAutogenereeObligatoire { get; set; }

        /// <summary>
        /// Modalité de génération du libellé des éventuels mouvements de TVA yc. si dans le paramétrage comptal le compte prédéfini est
        /// obligatoire :
        /// - Automatique : le libellé des mouvements de TVA est généré automatiquement dès que l'on a saisi un nouveau mouvement.
        /// - Automatique par colonne-mouvement : le libellé des mouvements de TVA est généré automatiquement yc. si une modif à posteriori est survenue sur une colonne du mouvement de départ.
        /// - Manuelle : le libellé des mouvements de TVA n'est pas généré automatiquement à la saisie (c'est l'utilisateur qui se charge de le saisir).
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.LibelleTVAAutogeneree)]
        public ModeAlimentationLibelleSaisie? LibelleTVAAutogeneree { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstLibelleTVAAutogenereeObligatoire { get; set; }

        /// <summary>
        /// Controler la contre partie associée au compte
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.ControleContrepartie)]
        public bool? ControleContrepartie { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstControleContrepartieObligatoire { get; set; }

        /// <summary>
        /// Journaux qui sont filtrés dans la saisire des ecritures
        /// </summary>
        [SaisieEcrituresPrefUtilisateurAttribute(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.TypesJournauxAutorises)]
        public List<TypeJournal> TypesJournauxAutorises { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstTypesJournauxAutorisesObligatoire { get; set; }

        /// <summary>
        /// Liste des comptes autorisés lors de la saisie comparaison racine compte mouvement
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.RacinesComptesAutorisees)]
        public string RacinesComptesAutorisees { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstRacinesComptesAutoriseesObligatoire { get; set; }
        /// <summary>
        /// Liste de comptes autorisés à la saisie limitée dans les mouvements
        /// Liste des comptes autorisés pour la saisie limitée
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.LimitationListeComptesMvt)]
        public bool? LimitationListeComptesMvt { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstLimitationListeComptesMvtObligatoire { get; set; }

        /// <summary>
        /// Appel Auto de la saisie des immo
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AppelAutoSaisieImmo)]
        public bool? AppelAutoSaisieImmo { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAppelAutoSaisieImmoObligatoire { get; set; }

        /// <summary>
        /// Appel Auto de la saisie des emprunts
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AppelAutoSaisieEmprunt)]
        public bool? AppelAutoSaisieEmprunt { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAppelAutoSaisieEmpruntObligatoire { get; set; }

        /// <summary>
        /// Appel Auto de la saisie des contrats
        /// </summary>
        [SaisieEcrituresPrefUtilisateur(EnumIdentifiant = SaisieEcrituresPrefUtilisateur.AppelAutoSaisieContrat)]
        public bool? AppelAutoSaisieContrat { get; set; }
        /// <summary>
        /// Indique s'il le champs est obligatoire ou non
        /// </summary>
        public bool EstAppelAutoSaisieContratObligatoire { get; set; }
    }
}
