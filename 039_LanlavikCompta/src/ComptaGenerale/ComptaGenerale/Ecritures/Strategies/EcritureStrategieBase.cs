using System;
using System.Collections.Generic;
using System.Media;
using System.Windows;
using System.Windows.Media;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.Strategies;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using TypeSolde = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSolde;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Production;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using SensMontant =Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    /// <summary>
    /// Implémentation de la stratégie ICoSaisieEcrituresStRule
    /// Encapsule le fournisseur de données
    /// </summary>
    public partial class EcritureStrategieBase : StrategieBase
    {
        /// <summary>
        /// Singleton
        /// </summary>
        private readonly RepresentationEcritureUI _representationEcritureUI;
        /// <summary>
        /// Singleton
        /// </summary>
        private readonly RepresentationMvtUI _representationMvtUI;
        /// <summary>
        /// Singleton pour la saisie 
        /// </summary>
        SaisieEcrituresUIRulesBase _saisieEcrituresUIRulesBase;
        /// <summary>
        /// Singleton pour la saisie des infos inter-dossier
        /// </summary>
        SaisieEcrituresRulesBase _saisieEcrituresRulesBase;

        /// <summary>
        /// Description du singleton
        /// </summary>
        static StrategieDescription<EcritureStrategieBase> _strategieBaseDescription = new StrategieDescription<EcritureStrategieBase>();

        /// <summary>
        /// Description de la stratégie
        /// Permet de créer des instances ou des singletons de la stratégie
        /// </summary>
        public static StrategieDescription<EcritureStrategieBase> StrategieBaseDescription
        {
            get { return _strategieBaseDescription; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public EcritureStrategieBase()
        {
            // These two representations are shared by most methods and are reinitialised at the
            // start of each call. A caller must not rely on their content after another method of
            // this class has run.
            _representationEcritureUI = new RepresentationEcritureUI();
            _representationMvtUI = new RepresentationMvtUI();
        }

        /// <summary>
        /// Fournir la représentation d'une écriture à partir d'une intance
        /// </summary>
        protected RepresentationEcritureUI RepresentationEcritureUI
        {
            get { return _representationEcritureUI; }
        }

        /// <summary>
        /// Fournir la représentation d'un mouvement à partir d'une intance
        /// </summary>
        protected RepresentationMvtUI RepresentationMvtUI
        {
            get { return _representationMvtUI; }
        }

        /// <summary>
        /// Provider de données creation et modification d'écritures GC
        /// </summary>
        protected FournisseurDonneesEcriture FournisseurDonneesEcriture
        {
            get
            {
                // The data provider is looked up again on each access rather than stored in a
                // field.
                return InstanceFor<FournisseurDonneesEcriture>(Ecritures.FournisseurDonneesEcriture.DefaultDescription);
            }
        }

        /// <summary>
        /// Get Saisie ecritures UI rules
        /// </summary>
        public SaisieEcrituresUIRulesBase SaisieEcrituresUIRulesBase
        {
            get
            {
                // The rules object is created on first access and then kept, so the events
                // attached elsewhere always target the same instance.
                if (_saisieEcrituresUIRulesBase != null)
                {
                    return _saisieEcrituresUIRulesBase;
                }

                _saisieEcrituresUIRulesBase = DonnerInstanceSaisieEcrituresUIRulesBase();
                return _saisieEcrituresUIRulesBase;
            }
        }

        /// <summary>
        /// Get Saisie ecritures rules
        /// </summary>
        public SaisieEcrituresRulesBase SaisieEcrituresRulesBase
        {
            get
            {
                if (_saisieEcrituresRulesBase != null)
                {
                    return _saisieEcrituresRulesBase;
                }
                _saisieEcrituresRulesBase = DonnerInstanceSaisieEcrituresRulesBase();
                return _saisieEcrituresRulesBase;
            }
        }

        /// <summary>
        /// Fournit l'instance des règles d'interface de la saisie propre à la stratégie (aucune pour la stratégie de base)
        /// </summary>
        protected virtual SaisieEcrituresUIRulesBase DonnerInstanceSaisieEcrituresUIRulesBase()
        {
            return null;
        }

        /// <summary>
        /// Fournit l'instance des règles de la saisie propre à la stratégie (aucune pour la stratégie de base)
        /// </summary>
        protected virtual SaisieEcrituresRulesBase DonnerInstanceSaisieEcrituresRulesBase()
        {
            return null;
        }


        /// <summary>
        /// Provider de données creation d'écritures GC
        /// </summary>
        protected MouvementStrategieBase MouvementStrategie
        {
            get
            {
                return InstanceFor<MouvementStrategieBase>(MouvementStrategieBase.StrategieBaseDescription);
            }
        }


        /// <summary>
        /// Affichage ou non des libélés des journaux dans le SaisieEcriture 
        /// </summary>
        /// <returns>Renvoi le droit JournalLibelle</returns>
        public BusinessResult<RightType> DonnerDroitsJournalLibelle()
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitJournalLibelle(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Mode d'affichage des Journaux
        /// </summary>
        /// <returns>Le mode d'affichage des journaux en charge</returns>
        public virtual BusinessResult<ModeAffichageJournal> DonnerModeAffichageJournal()
        {
            return SaisieEcrituresUIRulesBase.DonnerModeAffichageJournal(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Mode d'affichage des Journaux Pour la Modification et la Consultation
        /// </summary>
        /// <param name="provenance">Provenance de la consultation du journal</param>
        /// <param name="dossierId"> Identifiant du Dossier Courant</param>
        /// <param name="exerciceId"> Identifiant de l'Exercice Courant</param>
        /// <param name="journalId">Identifiant du Journal</param>
        /// <returns>Le mode d'affichage des journaux en charge</returns>
        public virtual BusinessResult<ModeAffichageJournal> DonnerModeAffichageJnlModification(ProvenanceEcriture provenance, Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerModeAffichageJnlModification(provenance, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Affichage ou non de la colonne Libellé de Pièce 
        /// </summary>
        /// <returns>Renvoi le droit LibellePiece</returns>
        public BusinessResult<RightType> AfficherLibellePiece()
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsAffichageLibellePiece(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Affichage ou non de la colonne Num de Pièce 
        /// </summary>
        /// <returns>Renvoi le droit DonnerDroitsAffichageNumeroFacture</returns>
        public BusinessResult<RightType> AfficherNumeroFacture()
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsAffichageNumeroFacture(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Affichage ou non de la colonne Date de Pièce 
        /// </summary>
        /// <returns>Renvoi le Droit DonnerDroitsAffichageDateFacture</returns>
        public BusinessResult<RightType> AfficherDateFacture()
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsAffichageDateFacture(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Affichage ou non de la colone MontantTVA
        /// </summary>
        /// <param name="etat"> Etat de l'affichage de l'écriture</param>
        /// <param name="estColonneSupprimee">Booléen indiquant si la colonne a été supprimée du paramétrage</param>
        /// <returns>Le droit d'affichage de la colonne MontantTVA.</returns>
        public virtual BusinessResult<RightType> AfficherMontantsTVAColonne(EtatEcriture etat, bool estColonneSupprimee)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsAffichageMontantsTVAColonne(etat, estColonneSupprimee, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR026 : Détermine si le montant TVA est affiché dans la cellule
        /// </summary>
        /// <param name="ecriture">Représentation de l'écriture</param>
        /// <param name="estMvtPrecedentExistant">Booléen indiquant si le mouvement précédent existe.</param>
        /// <param name="etat">Etat de l'affichage de l'écriture</param>
        /// <param name="estColonneSupprimee">Booléen indiquant si la colonne a été supprimée du paramétrage</param>
        /// <returns>La valeur indiquant si le montant de la TVA est affiché dans la cellule</returns>
        public virtual BusinessResult<bool> EstMontantTVAAffiche(EcritureUI ecriture, bool estMvtPrecedentExistant, EtatEcriture etat, bool estColonneSupprimee)
        {
            return SaisieEcrituresUIRulesBase.EstMontantTVAAffiche(ecriture, estMvtPrecedentExistant, etat, estColonneSupprimee, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Affichage ou non de la colone du jour d'un Mouvement
        /// </summary>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId"> Identifiant du Dossier Courant</param>
        /// <param name="exerciceId"> Identifiant de l'Exercice Courant</param>
        /// <param name="journalId">Identifiant du Journal</param>
        /// <returns>Le droit d'affichage de l'Argument spécifié</returns>
        public BusinessResult<RightType> AfficherJourMouvement(ProvenanceEcriture provenance, Guid dossierId,
                                                               Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsAffichageJourMouvement(provenance, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Affichage ou non de la colone du numero de Piece d'un Mouvement
        /// </summary>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="mode">Mode d'affichage de la saisie des écritures</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <returns>Le droit d'affichage de l'Argument spécifié</returns>
        public BusinessResult<RightType> AfficherNoPieceMouvement(EtatEcriture etat, ModeAffichageSaisieEcriture mode, ProvenanceEcriture provenance, Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsAffichageNoPieceMvt(etat, mode, provenance, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// Affichage ou non des colonnes DÉBIT et CRÉDIT de Mouvement 
        /// </summary>
        /// <returns>Renvoi le droit dd'affichage de l'argument spécifié</returns>
        public BusinessResult<RightType> AfficherMouvement(Guid? journalId, DateTime? datePiece)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsAffichageMouvement(journalId, datePiece, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// S2ECR_DR014 :Retourne un booléen indiquant si la cellule Contrepartie de l'entête doit être en création, modification ou inaccessible
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal de l'écriture</param>
        /// <returns>Renvoi le Droit DonnerDroitsCptContrepartieLigneEntete</returns>
        public BusinessResult<RightType> DonnerDroitsCptContrepartieLigneEntete(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsCptContrepartieLigneEntete(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }



        /// <summary>
        /// S2ECR_DR007 :Retourne un booléen indiquant si la cellule Contrepartie du mouvement maître doit être en création, modification ou inaccessible
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal de l'écriture</param>
        /// <returns>Renvoi le Droit DonnerDroitsCptContrepartieMaitre</returns>
        public BusinessResult<RightType> DonnerDroitsCptContrepartieMaitre(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsCptContrepartieMaitre(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR008 : Retourne un booléen indiquant si la cellule montant de la contrepartie doit être visible
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal de l'écriture</param>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="cptContrepartie">Identifiant du compte sur la cellule</param>
        /// <returns>Renvoi le Droit DonnerDroitsMontantContrepartieCellule</returns>
        public BusinessResult<RightType> DonnerDroitsMontantContrepartieCellule(Guid dossierId, Guid exerciceId, Guid journalId, ProvenanceEcriture provenanceEcri, Guid? cptContrepartie)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsMontantContrepartieCellule(dossierId, exerciceId, journalId, provenanceEcri, cptContrepartie, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR009 : Retourne un booléen indiquant si la colonne montant de la contrepartie doit être visible
        /// </summary>
        /// <param name="provenance">Provenance de l'écriture.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal de l'écriture.</param>
        /// <returns>Renvoi le droit DonnerDroitsMontantContrepartieColonne</returns>
        public BusinessResult<RightType> DonnerDroitsMontantContrepartieColonne(ProvenanceEcriture? provenance, Guid? dossierId, Guid? exerciceId, Guid? journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsMontantContrepartieColonne(provenance, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// S2ECR_DR011 : Retourne un booléen determinant si la cellule Libellé du Mouvement Maitre doit être grisée
        /// Date de création :31/10/2005
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="estEcritureEnModification">Booléen indiquant si l'on est en modif ou non de l'écriture</param>
        /// <returns>Descripteur de droit</returns>
        public BusinessResult<RightType> DonnerDroitsMouvementLibelle(EcritureUI ecritureUI, bool estEcritureEnModification)
        {
            // The shared representation is refreshed from the screen entry before each rules call,
            // so the rules never see the entry from a previous call.
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresRulesBase.DonnerDroitsMouvementLibelle(FournisseurDonneesEcriture, _representationEcritureUI, estEcritureEnModification);
        }

        /// <summary>
        /// S2ECR_DR016 : Retourne un booléen determinant si une colonne Extra-Compta doit être grisée
        /// Date de création : 03/01/06
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="donnee">L'ID de la colonne Extra-Compta</param>
        /// <param name="etat">L'état de l'écriture</param>
        /// <param name="compteId">Le compte du mouvement</param>
        /// <param name="numero">Numéro du compte du mouvement</param>
        /// <returns>Descripteur de droit</returns>
        public BusinessResult<RightType> DonnerDroitsColonneExtraCompta(EcritureUI ecritureUI, TypeAutreDonneeCpt donnee, EtatEcriture etat, Guid? compteId, string numero)
        {
            BusinessResult<RightType> bizRes = new BusinessResult<RightType>();

            // In add mode the rights come from the movement strategy. Column types other than
            // dates, quantities and number keep the empty default result.
            if (etat == EtatEcriture.EnAjout)
            {
                if (donnee == TypeAutreDonneeCpt.DateRelatif1 || donnee == TypeAutreDonneeCpt.DateRelatif2)
                {
                    bizRes = MouvementStrategie.DonnerDroitsAffichageDate(true, ecritureUI.DossierId, ecritureUI.ExerciceId, compteId, donnee, null);
                }
                else if (donnee == TypeAutreDonneeCpt.QuantiteRelatif1 || donnee == TypeAutreDonneeCpt.QuantiteRelatif2)
                {
                    bizRes = MouvementStrategie.DonnerDroitsAffichageQte(true, ecritureUI.DossierId, ecritureUI.ExerciceId, compteId, donnee, null);
                }
                else if (donnee == TypeAutreDonneeCpt.Numero)
                {
                    bizRes = MouvementStrategie.DonnerDroitsAffichageNumero(true, ecritureUI.DossierId, ecritureUI.ExerciceId, compteId, numero);
                }
            }
            else
            {
                // Préparation des données
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                bizRes = SaisieEcrituresRulesBase.DonnerDroitsColonneMvtExtraCompta(RepresentationEcritureUI, donnee, FournisseurDonneesEcriture);
            }

            return bizRes;
        }

        /// <summary>
        /// S2ECR_DR023 : Retourner le titre de la fiche ecritures
        /// Date de création : 03/01/06
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="contexte">Représentation du contexte d'ouverture de la fiche d'écriture</param>
        /// <returns>Chaine représentant le titre</returns>
        public BusinessResult<string> ObtenirTitreForm(Guid dossierId, ContexteSaisieEcriture contexte)
        {
            return SaisieEcrituresUIRulesBase.ObtenirTitreForm(dossierId, FournisseurDonneesEcriture, contexte);
        }


        /// <summary>
        /// CalculerDoitRafraichirEtPasserEnCreationApresSauvegarde : Méthode servant à récupérer 
        /// une BusinessResult de type booléen et avec une valeur associée à true si l'on doit rafraichir_
        /// et passer en création aprés sauvegarde de l'écriture courante.
        /// </summary>
        /// <param name="contexte">Représentation du contexte d'ouverture de la fiche d'écriture</param>
        /// <remarks></remarks>
        public bool DoitRafraichirEtPasserEnCreationApresSauvegarde(ContexteSaisieEcriture contexte)
        {
            return SaisieEcrituresUIRulesBase.DoitRafraichirEtPasserEnCreationApresSauvegarde(contexte);
        }

        /// <summary>
        /// S2ECR_DR025 : DonnerDroitAffichageActiviteAnalytique
        /// Méthode servant à déterminer les droits sur la cellule analytique
        /// </summary> 
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte de l'écriture</param>
        /// <param name="axeId">Identifiant de l'axe</param>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <remarks></remarks>
        public BusinessResult<RightType> DonnerDroitAffichageActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid compteId, Guid axeId, EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresUIRulesBase.DonnerDroitAffichageActiviteAnalytique(dossierId, exerciceId, compteId, axeId, RepresentationEcritureUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Contrôler la création de l'écriture
        /// </summary>
        /// <param name="ecritureUI">Représentation de l'écriture</param>
        /// <param name="tailleNoCompte">La taille maxi d'un numéro de compte pour le dossier courant</param>
        /// <param name="appelant">L'identifiant du module appelant.</param>
        /// <returns>Business Result</returns>
        public virtual BusinessResult ControlerCreationEcriture(EcritureUI ecritureUI, short tailleNoCompte, ModuleAppelant appelant)
        {
            // The handler is attached only for the duration of the rules call and removed in
            // finally. The rules object is created once and kept, so a handler left attached would
            // still be there on the next call and show the dialog twice.
            SaisieEcrituresRulesBase.ConfirmationCodeTVAPresentEvent += _saisieEcrituresRulesBase_ConfirmationCodeTVAPresentEvent;
            try
            {
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                return SaisieEcrituresRulesBase.ControlerEcriture(_representationEcritureUI, FournisseurDonneesEcriture, tailleNoCompte, appelant);
            }
            finally
            {
                SaisieEcrituresRulesBase.ConfirmationCodeTVAPresentEvent -= _saisieEcrituresRulesBase_ConfirmationCodeTVAPresentEvent;
            }

        }

        /// <summary>
        /// Contrôler la modification de l'écriture
        /// </summary>
        /// <param name="ecriture">Ecriture UI Courante</param>
        /// <param name="ecritureEnBase">Ecriture UI EnBase</param>
        /// <param name="tailleNoCompte">Taille de compte </param>
        /// <param name="appelant">Module appelant</param>
        /// <returns>Résultat business</returns>
        public virtual BusinessResult ControlerModificationEcriture(Ecriture ecriture, Ecriture ecritureEnBase, short tailleNoCompte, ModuleAppelant appelant)
        {
            // Same attach-and-detach pattern as in creation: the VAT confirmation dialog must only
            // answer the check that is running now.
            SaisieEcrituresRulesBase.ConfirmationCodeTVAPresentEvent += _saisieEcrituresRulesBase_ConfirmationCodeTVAPresentEvent;
            try
            {
                return SaisieEcrituresRulesBase.ControlerEcritureModification(ecriture, ecritureEnBase, FournisseurDonneesEcriture, tailleNoCompte, appelant, false);
            }
            finally
            {
                SaisieEcrituresRulesBase.ConfirmationCodeTVAPresentEvent -= _saisieEcrituresRulesBase_ConfirmationCodeTVAPresentEvent;
            }
        }

        /// <summary>
        /// Effectuer les controles de suppression
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="appelant">Le module appelant</param>
        /// <returns>Le résultat.</returns>
        private BusinessResult ControlerSuppresion(EcritureUI ecritureUI, ModuleAppelant appelant)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresRulesBase.ControlerSuppression(RepresentationEcritureUI, appelant, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Contrôler la modification de l'écriture
        /// </summary>
        /// <param name="dateValidation">La date de validation.</param>
        /// <returns>Le résultat.</returns>
        public virtual BusinessResult ControlerAvantModificationEcriture(DateTime? dateValidation)
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Contrôler la suppression du mouvement
        /// </summary>
        /// <param name="dateValidation">La date de validation.</param>
        /// <param name="mvtUI">Le mouvement à supprimer</param>
        /// <returns>Le résultat.</returns>
        public virtual BusinessResult ControlerAvantSuppressionMouvement(DateTime? dateValidation, MouvementUI mvtUI)
        {
            return new BusinessResult();
        }

        /// <summary>
        /// S2ECR_DR017 : Indique au Controleur de la vue s'il doit afficher une boite de confirmation
        /// Date création : 2005-11-08
        /// </summary>
        /// <returns>Le Type de boite (noAfficher, avertissement, info)</returns>
        public BusinessResult<bool> AfficherBoiteConfirmation()
        {
            return SaisieEcrituresRulesBase.AfficherBoiteConfirmation(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR019 : Retourne si la validation auto de l'écriture est autorisée
        /// Date creation : 2005-10-28
        /// </summary>
        /// <returns>renvoi true si la validation auto de l'ecriture est autorisée</returns>
        public BusinessResult<bool> DesactivationValidAutoPossible()
        {
            return SaisieEcrituresRulesBase.DesactivationValidAutoPossible(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR021 : Retourne si la contrepartie et totalement visible
        /// Date creation : 2005-10-28
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture</param>
        /// <param name="soldeEcriture">Valeur du solde de l'écriture</param>
        /// <param name="typeSoldeEcriture">Type Solde Débiteur ou créditeur de l'écriture</param>
        /// <param name="cumulateurEcritureTVAUI">Cumulateur.</param>
        /// <returns>Un couple indiquant si le mvt de contrepartie auto est possible et un booléen.</returns>
        public virtual BusinessResult<bool> EstMvtContrepartieAutoPossible(EcritureUI ecritureUI, decimal soldeEcriture, TypeSolde typeSoldeEcriture, CumulateurEcritureTVAUI cumulateurEcritureTVAUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresUIRulesBase.EstMvtContrepartieAutoPossible(RepresentationEcritureUI, soldeEcriture, typeSoldeEcriture, cumulateurEcritureTVAUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR020 : methode pour creer un mouvement de contrepartie automatique
        /// Date creation : 2005-10-28
        /// </summary>
        /// <param name="mouvementUI">Représentation UI du mouvement de l'écriture</param>
        /// <param name="ecritureUI">Représentation UI de l'écriture</param>
        /// <param name="soldeEcriture">Valeur du solde de l'écriture</param>
        /// <param name="typeSoldeEcriture">Type Solde Débiteur ou créditeur de l'écriture</param>
        /// <returns>Le résultat</returns>
        public virtual BusinessResult CreerMvtContrepartieAuto(MouvementUI mouvementUI, EcritureUI ecritureUI, decimal soldeEcriture, TypeSolde typeSoldeEcriture)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return SaisieEcrituresRulesBase.CreerMvtContrepartieAuto(RepresentationMvtUI, RepresentationEcritureUI, soldeEcriture, typeSoldeEcriture, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Dit si le mouvement de contrepartie est le dernier mouvement de contrepartie de l'écriture
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture</param>
        /// <returns>vrai s'il s'agit du dernier mouvement de contrepartie</returns>
        public virtual bool EstDernierMvtDeContrepartie(EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresRulesBase.EstDernierMouvementDeContrepartie(RepresentationEcritureUI);
        }

        /// <summary>
        /// Compléter le mouvement de TVA depuis la ligne de récaptitulatif de TVA
        /// </summary>
        /// <param name="mouvementUI">Mouvement à compléter</param>
        /// <param name="ecriRecapTVA">Ligne de récap</param>
        /// <param name="position">Position du mouvement dans la liste.</param>
        /// <param name="listeRecap">La liste contenant la ou les lignes de récapitulatif TVA </param>
        /// <param name="parametrage">Paramètres de génération des mouvement d'écriture</param>
        /// <param name="cumulateur">Cumulateur de l'écriture</param>
        /// <returns>Le résultat.</returns>
        public virtual BusinessResult CompleterMvtTVADepuisRecapTVA(MouvementUI mouvementUI, EcritureRecapTVA ecriRecapTVA, int position, List<EcritureRecapTVA> listeRecap, ParamGenerationMvtUIDepuisRecapTVA parametrage, CumulateurEcritureTVAUI cumulateur)
        {
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return SaisieEcrituresUIRulesBase.CompleterMvtTVADepuisRecapTVA(RepresentationMvtUI, ecriRecapTVA, position, listeRecap, parametrage, cumulateur, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR021 : methode pour Alimenter les champs Montant Tva dans l'écran de la saisie des écritures
        /// Date creation : 2005-10-28
        /// </summary>
        /// <param name="ecriture">écriture</param>
        /// <param name="mouvementTVA">mouvement TVA à générer</param>
        /// <param name="mouvementInitial">Mouvement original sur lequel on va modifier la TVA</param>
        /// <param name="montantTVA">Le montant à calculer pour la tva</param>
        /// <param name="sensMontant">le sens</param>
        /// <param name="reprendreLibelleTVA">Reprendre le libille tva es paramètres</param>
        /// <param name="repartiteur">Le répartiteur d'arrondi à utiliser</param>
        /// <returns>Un booléen indiquant si une alimentation a eu lieu et le blocage su solde</returns>
        public virtual BusinessResult<bool> AlimenterMvtTVAAuto(EcritureUI ecriture, MouvementUI mouvementTVA, MouvementUI mouvementInitial, decimal montantTVA, SensMontant sensMontant, bool reprendreLibelleTVA, RepartiteurMontant repartiteur)
        {
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementTVA);
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecriture);
            // A separate representation is built for the original movement because the shared
            // RepresentationMvtUI field already holds the VAT movement set up just above. Reusing
            // the field would overwrite one movement with the other before AlimenterMvtTVAAuto
            // reads both.
            var representationMvtInitial = new RepresentationMvtUI();
            representationMvtInitial.InitialiserRepresentationMvtUI(mouvementInitial);
            return SaisieEcrituresRulesBase.AlimenterMvtTVAAuto(RepresentationEcritureUI, RepresentationMvtUI, representationMvtInitial, montantTVA, sensMontant, reprendreLibelleTVA, repartiteur, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Mettre à jour le montant de la ligne de comptabilisation de la tva
        /// </summary>
        /// <param name="ecritureUI">Ecriture UI </param>
        /// <param name="mouvementUI">Mouvement UI</param>
        /// <returns>Un business Result</returns>
        public BusinessResult<bool> MettreAJourMontantTVA(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return SaisieEcrituresRulesBase.MettreAJourMontantMouvementTVA(FournisseurDonneesEcriture, RepresentationMvtUI, RepresentationEcritureUI);
        }

        /// <summary>
        /// S2ECR_DR028 : Alimente l'écriture avec les informations nececessaires avant la validation F11 de l'écran saisie des écritures
        /// Les informations de l'écriture peuvent subir des changements, grace aux informations issues du compte et du journal de l'écriture courante.
        /// </summary>
        /// <param name="ecritureUI">Represenation de l'écriture de l'UI représentant le résultat de l'appel</param>
        /// <param name="mouvementUI">Représentation du mouvement </param>
        /// <param name="soldeEcriture">Solde de l'écriture</param>
        /// <param name="typeSoldeEcriture">Le type de solde de l'écriture</param>
        /// <param name="estMtTVAVisible">la colonne montant TVA visible</param>
        /// <param name="estSaisieMensuelle">Indique si l'on est en saisie mensuelle</param>
        /// <returns>Résultat Metier</returns>
        public virtual BusinessResult<AlimenterMvtValidationRetour> MajEcritureAvantValidationF11(EcritureUI ecritureUI, MouvementUI mouvementUI, decimal soldeEcriture, TypeSolde typeSoldeEcriture, bool estMtTVAVisible, bool estSaisieMensuelle)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            // The handler is attached only while the pre-F11 update runs. The finally block
            // detaches it even when the rules call throws.
            SaisieEcrituresRulesBase.ConfirmationRemplacerCptContrepartie += new EventHandler<ConfirmationEventArgs>(SaisieEcrituresRulesBase_ConfirmationRemplacerCptContrepartie);
            BusinessResult<AlimenterMvtValidationRetour> br;
            try
            {

                // Déclenchement de la maj
                br = SaisieEcrituresRulesBase.MajEcritureAvantValidationF11(
                    RepresentationEcritureUI,
                    RepresentationMvtUI,
                    soldeEcriture,
                    typeSoldeEcriture,
                    estMtTVAVisible,
                    estSaisieMensuelle,
                    FournisseurDonneesEcriture);

                // Recalcul du montant TTC si mouvement & BR OK, & on a tout précedemment modifié
                if (mouvementUI != null
                    && br.IsSuccess
                    && br.Value != null
                    && br.Value.AlimenterMouvement)
                {
                    var result = new BusinessResult();
                    // The precision is read from the entry's currency, so amounts are rounded to
                    // that currency's decimals, for example 2 for a currency with cents.
                    var precision = DonnerPrecisionDevise(ecritureUI.DeviseId);
                    result.Merge(precision);
                    SaisieEcrituresUIRulesBase.SaisieEcrituresMvtUIRulesBase.MAJMontantListeEcheance(mouvementUI, precision.Value);
                }

            }
            finally
            {
                // Detaching with a new delegate instance works because delegates compare equal
                // when they have the same target and method.
                SaisieEcrituresRulesBase.ConfirmationRemplacerCptContrepartie -= new EventHandler<ConfirmationEventArgs>(SaisieEcrituresRulesBase_ConfirmationRemplacerCptContrepartie);
            }

            return br;
        }

        /// <summary>
        /// Handler de confirmation..
        /// </summary>
        /// <param name="sender">expediteur de l'événement</param>
        /// <param name="e">informations concernant l'événement</param>
        private void SaisieEcrituresRulesBase_ConfirmationRemplacerCptContrepartie(object sender, ConfirmationEventArgs e)
        {
            // OK is the default button, and only OK lets the contra account be replaced.
            MessageBoxResult result = DialogBox.Confirm(ApplicationResources.Instance.GetString(e.RessourceId, e.RessourceParam()), MessageBoxResult.OK);
            e.Continuer = result == MessageBoxResult.OK;
        }



        /// <summary>
        /// S2ECR_DR029 : Alimente l'écriture avec les informations nececesaires avant la validation F11 de l'écran saisie des écritures
        /// Les informations de l'écriture peuvent subir des changements, grace aux informations issues du compte et du journal de l'écriture courante.
        /// </summary>
        /// <param name="ecritureUI">Represenation de l'écriture de l'UI représentant le résultat de l'appel</param>
        /// <returns>true si resultat OK</returns>
        public virtual bool EstCptContrepartiePresent(EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresRulesBase.EstCptContrepartiePresent(RepresentationEcritureUI);
        }

        /// <summary>
        /// S2ECR_DR033 : Affecter la date pièce de l'ecriture saisie mensuelle si Journal avec accés par défaut aux informations inter-dossier
        /// </summary>
        /// <param name="ecritureUI">Ecriture à contrôler</param>
        /// <returns>Resultat métier comportant une date pièce si besoin</returns>
        public BusinessResult<DateTime?> InitialiserDatePieceMensuelleHorsSituation(EcritureUI ecritureUI)
        {
            return SaisieEcrituresRulesBase.InitialiserDatePieceMensuelleHorsSituation(
                ecritureUI.DatePiece,
                ecritureUI.ProvenanceEcriture,
                ecritureUI.DossierId,
                ecritureUI.ExerciceId,
                ecritureUI.JournalId,
                FournisseurDonneesEcriture);
        }


        /// <summary>
        /// S2ECR_DR034 : Determiner si la date de piece est dans la période et l'exercice de l'ecriture
        /// </summary>
        /// <param name="ecritureUI">Ecriture à contrôler</param>
        /// <param name="mouvementUI">Le mouvement pour le premier contrôle initial</param>
        /// <param name="ecritureLieeAUnModele">Indique si l'écriture provient d'un modèle.</param>
        /// <returns>BusinessResult contenant la liste des ids de mouvements dont il ne faut pas calculer l'échéance</returns>
        public BusinessResult<List<Guid>> MajDatePiece(EcritureUI ecritureUI, MouvementUI mouvementUI, bool ecritureLieeAUnModele)
        {
            // Construction d'une liste qui contiendra les ids des mouvements dont nous faudra pas mettre à jour l'échéance
            BusinessResult<List<Guid>> bizRes = new BusinessResult<List<Guid>> { Value = new List<Guid>() };
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            // Appel UI Rules : initialisation date échéance
            BusinessResult bizCalc = SaisieEcrituresUIRulesBase.InitialiserDateEcheanceEcriture(ecritureUI, FournisseurDonneesEcriture);
            bizRes.Merge(bizCalc);
            if (bizRes.IsSuccess)
            {
                // The representation is rebuilt here because InitialiserDateEcheanceEcriture has
                // just changed the entry; the old snapshot would carry the previous due date.
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                var br = SaisieEcrituresRulesBase.InitialiserEcheanceMouvement(RepresentationEcritureUI, RepresentationMvtUI, ecritureUI.DateEcheance, FournisseurDonneesEcriture);
                bizRes.Merge(br);

                // The flag is only written back on success; a failed calculation leaves the
                // movement's previous value in place.
                if (br.IsSuccess && mouvementUI != null)
                {
                    mouvementUI.EstEcheanceRenseignee = br.Value;
                }

                // Changing the piece date can change the exchange rate, and the rules ask the user
                // to confirm through this event. It is attached only for this call.
                SaisieEcrituresRulesBase.ConfirmationMajTauxChangeEvent += SaisieEcrituresRulesBase_ConfirmationMajTauxChangeEvent;
                try
                {
                    // Maj taux de change
                    bizRes.Merge(
                        SaisieEcrituresRulesBase.MettreAJourTauxChangeSuiteChangementDate(
                            RepresentationEcritureUI,
                            FournisseurDonneesEcriture));
                }
                finally
                {
                    SaisieEcrituresRulesBase.ConfirmationMajTauxChangeEvent -= SaisieEcrituresRulesBase_ConfirmationMajTauxChangeEvent;
                }

                //mise à jour de la liste des id de mouvements dont il ne faut pas mettre à jour l'échéance
                //on le fait ici car sinon ça applique 3 fois les modifs faites dans MettreAJourTauxTVASuiteChangementDtPiece ce qui peut poser PB en cas de changement de solde
                if (ecritureUI.ListeMouvement != null && ecritureUI.ListeMouvement.Count > 0)
                {
                    BusinessResult brTauxTVA = SaisieEcrituresRulesBase.MettreAJourTauxTVASuiteChangementDtPiece(
                         RepresentationEcritureUI,
                         RepresentationMvtUI,
                         ecritureLieeAUnModele,
                         bizRes.Value, FournisseurDonneesEcriture);

                    // Merge final
                    bizRes.Merge(brTauxTVA);
                }
            }

            return bizRes;
        }

        /// <summary>
        /// S2ECR_DR030 : Déterminer si la date de piece est dans la période et l'exercice de l'ecriture
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <returns>BusinessResult contenant la liste des ids de mouvements dont il ne faut pas mettre à jour l'échéance</returns>
        public BusinessResult MettreAJourPeriodeEcriture(EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresRulesBase.MettreAJourPeriodeEcriture(RepresentationEcritureUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// DR000 : Déterminer si la date de facture courante rend nécessaire une mise à jour du taux de change
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <returns>Resultat métier</returns>
        public BusinessResult<bool> MajChangementDateFacture(EcritureUI ecritureUI)
        {
            BusinessResult<bool> bizRes = new BusinessResult<bool>();

            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            // Detaching in finally keeps the confirmation handler from staying attached to the
            // rules object after the rate update.
            SaisieEcrituresRulesBase.ConfirmationMajTauxChangeEvent += new EventHandler<ConfirmationEventArgs>(SaisieEcrituresRulesBase_ConfirmationMajTauxChangeEvent);
            try
            {

                // Recalcul taux de change suivant date de facture courante
                bizRes = SaisieEcrituresRulesBase.MettreAJourTauxChangeSuiteChangementDate(
                    RepresentationEcritureUI,
                    FournisseurDonneesEcriture);
            }
            finally
            {
                SaisieEcrituresRulesBase.ConfirmationMajTauxChangeEvent -= new EventHandler<ConfirmationEventArgs>(SaisieEcrituresRulesBase_ConfirmationMajTauxChangeEvent);
            }

            return bizRes;
        }

        /// <summary>
        /// S2ECR_DR035 : Initialiser les éléments de l'écriture (l'ID, le dossier, l'exercice, le tiers et la 
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI</param>
        /// <param name="dossierId">L'Id du dossier</param>
        /// <param name="exerciceId">L'Id de l'exercice</param>
        /// <param name="codeColla">Le code collectif</param>
        /// <param name="masqueSaisie">Le type de la saisie</param>
        /// <returns>Resultat Métier</returns>
        public BusinessResult InitialiserEcriture(EcritureUI ecritureUI, Guid dossierId, Guid exerciceId, string codeColla, MasqueSaisieEcriture masqueSaisie)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            return SaisieEcrituresRulesBase.InitialiserEcriture(RepresentationEcritureUI, dossierId, exerciceId, FournisseurDonneesEcriture, codeColla, masqueSaisie);
        }


        /// <summary>
        /// S2ECR_DR032 : Initialiser l'ecriture courante
        /// </summary>
        /// <param name="ecritureUI">UI de l'ecriture courante</param>
        /// <param name="ecriturePrecedenteUI">UI de l'ecriture précédente</param>
        /// <param name="listeEcrituresChargeesId">Liste des identifiants d'écritures déjà chargées</param>
        /// <param name="contexte">Contexte Ouverture saisie écriture.</param>
        /// <param name="journalId">Identifiant du journal (si code copie = 1).</param>
        /// <param name="modeAffichage">Mode d'affichage pour l'écriture</param>
        /// <param name="dtPieceDejaInitialisee">Booléen indiquant si la date de pièce a déjà été initialisée</param>
        /// <param name="contexteLibelleAuto">Contexte d'utilisation du libellé automatique.</param>
        /// <returns>Message Metier : Warning,Info,Error</returns>
        public virtual BusinessResult InitialiserEcriture(
            EcritureUI ecritureUI,
            EcritureUI ecriturePrecedenteUI,
            List<Guid> listeEcrituresChargeesId,
            ContexteSaisieEcriture contexte,
            Guid? journalId,
            ModeAffichageSaisieEcriture modeAffichage,
            bool dtPieceDejaInitialisee,
            ContexteLibelleAuto contexteLibelleAuto)
        {
            BusinessResult bizRes = new BusinessResult();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            // Both duplication modes first copy the loaded entry. Only
            // DuplicationAvecAccesAuxInterdossier can then go on to the standard initialisation
            // below.
            if ((contexte.ModeAffichage == ModeAffichageSaisieEcriture.Duplication)
                || (contexte.ModeAffichage == ModeAffichageSaisieEcriture.DuplicationAvecAccesAuxInterdossier))
            {
                // DR031 : Initialiser l'ecriture dupliquée et l'ajouter à la liste ventilée à la suite de la liste des écritures préchargées
                bizRes.Merge(SaisieEcrituresUIRulesBase.InitialiserEcritureDupliquee(ecritureUI, contexte.EcritureChargee, FournisseurDonneesEcriture, modeAffichage));
            }

            if (bizRes.IsSuccess && contexte.ModeAffichage != ModeAffichageSaisieEcriture.Duplication)
            {
                // At this point the mode is never plain Duplication. The condition is therefore
                // false only for a duplication with inter-dossier access whose journal is already
                // set, and that case skips the standard initialisation.
                if (contexte.ModeAffichage != ModeAffichageSaisieEcriture.DuplicationAvecAccesAuxInterdossier // On ne pas faire l'intialisation pour la dupication avec accès aux inter dossier
                    || (contexte.ModeAffichage == ModeAffichageSaisieEcriture.DuplicationAvecAccesAuxInterdossier
                    && Lanlavik.GuidHelper.IsNullOrEmpty(ecritureUI.JournalId)))
                {
                    // The entry to balance against starts empty and is only filled when a previous
                    // entry exists, so the rules never receive null.
                    RepresentationEcritureUI repEcritureAEqualiser = new RepresentationEcritureUI();
                    if (ecriturePrecedenteUI != null)
                    {
                        repEcritureAEqualiser.InitialiserRepresentationEcritureUI(ecriturePrecedenteUI);
                    }
                    bizRes.Merge(SaisieEcrituresRulesBase.InitialiserEcriture(RepresentationEcritureUI, repEcritureAEqualiser, FournisseurDonneesEcriture, listeEcrituresChargeesId, journalId, dtPieceDejaInitialisee, contexteLibelleAuto));
                }
            }
            // The due date is filled last, once the journal and account data it depends on have
            // been set by the previous steps.
            if (bizRes.IsSuccess)
            {
                bizRes.Merge(AlimenterDateEcheanceEcriture(ecritureUI));
            }

            return bizRes;
        }

        /// <summary>
        /// Alimenter date échéance.
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture.</param>
        /// <returns>Le résultat métier.</returns>
        private BusinessResult AlimenterDateEcheanceEcriture(EcritureUI ecritureUI)
        {
            BusinessResult result = new BusinessResult();

            // Date d'échéance renseignée
            if (!ecritureUI.DateEcheance.HasValue)
            {
                // Appel UI Rules : initialisation date échéance
                result.Merge(SaisieEcrituresUIRulesBase.InitialiserDateEcheanceEcriture(ecritureUI, FournisseurDonneesEcriture));
            }
            else
            {
                // Si l'on n'a pas le droit d'afficher la première cellule d'échéance, on efface la date inutile.
                BusinessResult<RightType> bizCalc = DonnerDroitAffichageDateEcheance();
                result.Merge(bizCalc);
                // Any right other than Saisie (read-only or inaccessible) clears the date, so a
                // value the user cannot see or change is not saved. If the rights query fails, the
                // date is left as it is.
                if (result.IsSuccess && !RightType.Update.Equals(bizCalc.Value))
                {
                    ecritureUI.DateEcheance = null;
                }
            }
            return result;
        }

        /// <summary>
        /// MettreAJourNoPieceSuiteChangementExercice : Méthode servant à mettre à jour_
        /// les informations de l'écriture courant en fonction du changement d'exercice
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <remarks></remarks>
        public virtual BusinessResult MettreAJourNoPieceSuiteChangementExercice(EcritureUI ecritureUI)
        {
            BusinessResult bizRes = new BusinessResult();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationEcritureUI representationEcritureUIUCALLER = new RepresentationEcritureUI();
            bizRes.Merge(SaisieEcrituresRulesBase.MettreAJourNoPieceSuiteChangementExercice(RepresentationEcritureUI, representationEcritureUIUCALLER, FournisseurDonneesEcriture));

            return bizRes;
        }

        /// <summary>
        /// S2ECR_DR010 : Duplication d'une écriture EN INSERT
        /// </summary>
        /// <param name="ecriture">Écriture à dupliquer</param>
        /// <param name="tailleNumeroCompte">Taille des numéros de comptes dans le dossier en cours</param>
        /// <param name="codeColla">Code collectif du tiers associé à la pièce à copier</param>
        /// <returns>Business résult contenant l'Ecriture créée</returns>
        public BusinessResult<Ecriture> DupliquerEcriture(Ecriture ecriture, short tailleNumeroCompte, string codeColla)
        {
            // Brancher les handler
            SaisieEcrituresRulesBase.ChoixDatePieceEvent += new EventHandler<ChoixDatePieceDuplicationEventArgs>(this.SaisieEcrituresRulesBase_ChoixDatePieceEvent);
            SaisieEcrituresRulesBase.ConfirmationMajTauxChangeEvent += SaisieEcrituresRulesBase_ConfirmationMajTauxChangeEvent;
            try
            {
                // Lancement de la copies en lançant une duplication en creation
                return SaisieEcrituresRulesBase.DupliquerEcriture(ecriture, FournisseurDonneesEcriture, tailleNumeroCompte, ecriture.EcritureInfosBase.DatePiece, codeColla,true);
            }
            finally
            {
                // Débrancher les handler
                SaisieEcrituresRulesBase.ChoixDatePieceEvent -= new EventHandler<ChoixDatePieceDuplicationEventArgs>(SaisieEcrituresRulesBase_ChoixDatePieceEvent);
                SaisieEcrituresRulesBase.ConfirmationMajTauxChangeEvent -= SaisieEcrituresRulesBase_ConfirmationMajTauxChangeEvent;
            }
        }

        /// <summary>
        /// S2ECR_DR027 : Déterminer si le journal est en saisie mensuelle
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal.</param>
        /// <returns>Resultat métier indiquant si le journal est en saisie mensuelle</returns>
        public BusinessResult<bool> EstJournalSaisieMensuelle(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresRulesBase.EstJournalSaisieMensuelle(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR037: Déterminer si le journal est en saisie mensuelle
        /// </summary>
        /// <param name="provenance">La provenance de l'écriture en cours.</param>
        /// <returns>Resultat métier indiquant si la provenance est en saisie mensuelle.</returns>
        public BusinessResult<bool> EstProvenanceSaisieMensuelle(ProvenanceEcriture provenance)
        {
            return SaisieEcrituresRulesBase.EstProvenanceSaisieMensuelle(provenance);
        }

        /// <summary>
        /// S2ECR_DR038 : Contrôler la suppression du mouvement courant par rapport au mouvement suivant
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="mouvementUI">UI du mouvement courant</param>
        /// <param name="mouvementSuivant">Mouvement suivant par rapport au mouvement courant</param>
        /// <param name="etatEcriture">Etat de l'écriture</param>
        /// <param name="etatMouvement">Etat du mouvement</param>
        /// <returns>Message metier : Warning,Error</returns>
        public virtual BusinessResult ControlerSuppressionMvt(EcritureUI ecritureUI, MouvementUI mouvementUI, MouvementUI mouvementSuivant, EtatEcriture etatEcriture, EtatEcriture etatMouvement)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            BusinessResult bizResult = new BusinessResult();

            // GC11940 - Il ne faut vérifier la suppression gestion commerciale que si le mouvement à supprimer n'est pas le maitre
            if (mouvementSuivant != null)
            {
                bizResult.Merge(SaisieEcrituresRulesBase.ControlerSuppressionMvtGC(ecritureUI.DossierId, ecritureUI.ExerciceId, mouvementSuivant.CompteId, ecritureUI.ProvenanceEcriture, FournisseurDonneesEcriture));
            }

            // The existing-movement deletion check runs only when both the entry and the movement
            // are in modification, no earlier check failed, and a movement was given.
            if (bizResult.IsSuccess && etatEcriture == EtatEcriture.EnModification && etatMouvement == EtatEcriture.EnModification && mouvementUI != null)
            {
                bizResult.Merge(SaisieEcrituresRulesBase.ControlerSuppressionMouvementEcritureExistante(RepresentationMvtUI, RepresentationEcritureUI, ModuleAppelant.SaisieEcritures, FournisseurDonneesEcriture));
            }

            return bizResult;
        }

        /// <summary>
        /// S2ECR_DR039 : Contrôler l'insertion d'un mouvement
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte du mouvement</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerInsertionMvt(Guid dossierId, Guid exerciceId, Guid compteId, ProvenanceEcriture provenance)
        {
            return SaisieEcrituresRulesBase.ControlerInsertionMvt(dossierId, exerciceId, compteId, provenance, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR040 : Contrôler la suppression de l'écriture
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <remarks></remarks>
        /// <param name="appelant">Le module appelant.</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerSuppressionEcriture(EcritureUI ecritureUI, EtatEcriture etat, ModuleAppelant appelant)
        {
            // An entry that is still being added has nothing stored yet, so deleting it needs no
            // check and returns an empty success.
            if (etat == EtatEcriture.EnAjout)
            {
                return new BusinessResult();
            }

            BusinessResult bizResult = new BusinessResult();

            // The sales-management check comes first; the general deletion checks only run if it
            // passes.
            bizResult.Merge(SaisieEcrituresRulesBase.ControlerSuppressionEcritureGC(ecritureUI.ProvenanceEcriture));

            if (bizResult.IsSuccess)
            {
                bizResult.Merge(ControlerSuppresion(ecritureUI, appelant));
            }

            return bizResult;
        }


        /// <summary>
        /// S2ECR_DR041 : Controler la modification de l'écriture
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationEcriture(EcritureUI ecritureUI)
        {
            // Préparation des données
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresRulesBase.ControlerModificationEcriture(RepresentationEcritureUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR042 : Controler la modification de l'écriture si linkée gestcom
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModifEcriSituation(EcritureUI ecritureUI)
        {
            return SaisieEcrituresRulesBase.ControlerModifEcriSituation(ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.PeriodeId, ecritureUI.JournalId, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// S2ECR_DR043 : Controler la modification de l'écriture si linkée gestcom
        /// </summary>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationEcriGC(ProvenanceEcriture provenance, EtatEcriture etat)
        {
            BusinessResult bizresult;

            // Outside modification there is no stored entry to compare against, so an empty
            // success is returned.
            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationEcriGC(provenance, FournisseurDonneesEcriture);
            }
            else
            {
                bizresult = new BusinessResult();
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR044 : Controler la modification du type de document d'une piece
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationTypeDocument(EcritureUI ecritureUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            // Préparation des données
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationTypeDocument(RepresentationEcritureUI, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR045 : Controler la modification du mode de réglemernt
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationModeReglement(EcritureUI ecritureUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            // Préparation des données
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationModeReglement(RepresentationEcritureUI, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR046 : Controler la modification du commentaire de la pièce
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationCommentaire(EcritureUI ecritureUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            // Préparation des données
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationCommentaire(RepresentationEcritureUI, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR047 : Controler la modification du libelle du mouvement
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="mouvementUI">Le mouvement à controler</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationLibelleMvt(EcritureUI ecritureUI, MouvementUI mouvementUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            // Préparation des données
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationLibelleMvt(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR048 : Controler la modification de l'information Extra compta d'un mouvement
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="mouvementUI">Le mouvement à controler</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationExtraComptaMvt(EcritureUI ecritureUI, MouvementUI mouvementUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            // Préparation des données
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationExtraComptaMvt(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR049 : Controler la modification de la date d'échéance d'un mouvement
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationDateEcheance(EcritureUI ecritureUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            // Préparation des données
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationDateEcheance(RepresentationEcritureUI, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR050 :Controler la modification du libelle de la pièce
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerModificationLibellePiece(EcritureUI ecritureUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            // Préparation des données
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationLibellePiece(RepresentationEcritureUI, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR051 : Controler la modification des Dates relatif du mouvement
        /// </summary>
        /// <param name="ecritureUI">L'UI de l'écriture</param>
        /// <param name="mouvementUI">Le mouvement à controler</param>
        /// <param name="etat">Etat de l'écriture (ajout ou modif) </param>
        /// <param name="compteId">Le compte à contrôller</param>
        /// <param name="date1">La date relative 1</param>
        /// <param name="date2">La date relative 2</param>
        /// <param name="libelleDate1">Le libellé de la date relative 1</param>
        /// <param name="libelleDate2">Le libellé de la date relative 2</param>
        /// <returns>Message metier : Warning,Error</returns>
        public BusinessResult ControlerDate1Date2Mouvement(EcritureUI ecritureUI, MouvementUI mouvementUI, EtatEcriture etat, Guid compteId, DateTime? date1, DateTime? date2, string libelleDate1, string libelleDate2)
        {
            BusinessResult businessResult = new BusinessResult();

            // Relative dates are extra-accounting data, so in modification they go through the
            // same check as the other extra-accounting columns.
            if (etat == EtatEcriture.EnModification)
            {
                // Préparation des données
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                businessResult.Merge(SaisieEcrituresRulesBase.ControlerModificationExtraComptaMvt(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture));
            }

            // The check that date 2 is not before date 1 runs in every state, once the
            // modification check has passed.
            if (businessResult.IsSuccess)
            {
                businessResult.Merge(MouvementStrategie.ControlerDate2SuperieureDate1(ecritureUI.DossierId, ecritureUI.ExerciceId, compteId, date1, date2, libelleDate1, libelleDate2));
            }
            return businessResult;
        }

        /// <summary>
        /// S2ECR_DR053 : Initialiser un mouvement puis le mouvement suivant
        /// </summary>
        /// <param name="mouvementUICourant">LE mouvement courant</param>
        /// <param name="jourMvtPrecedent">Le jour du mouvement précédent</param>
        /// <param name="ecritureUI">L'UI est de l'écriture</param>
        /// <param name="tailleNoCompte">Taille de no de compte</param>
        /// <param name="estEcritureEnModification">Indicateur de modification de l'écriture</param>
        /// <param name="initialisationAuto">Indique si la méthode doit être lancée en automatique</param>
        /// <param name="ecritureUIPrecedente">Représentation de l'écriture précédente</param>
        /// <param name="sessionIdentique">Indique si la session est la mêmes pour les deux écrituresIdentifie s'il s'agit d'une session différente de celle de l'écriture par défaut</param>
        /// <param name="contexteLibelleAuto">Contexte d'utilisation du libellé automatique.</param>
        /// <returns>Resultat metier. Info,Error,Warning</returns>
        public virtual BusinessResult InitialiserMouvement(MouvementUI mouvementUICourant, int? jourMvtPrecedent, EcritureUI ecritureUI, short tailleNoCompte, bool estEcritureEnModification, bool initialisationAuto, EcritureUI ecritureUIPrecedente, bool sessionIdentique, ContexteLibelleAuto contexteLibelleAuto)
        {
            BusinessResult bizRes = new BusinessResult();

            // Mouvement courant
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            // This method uses a local representation rather than the shared RepresentationMvtUI
            // field. The helpers called later in the method may reinitialise that field, which
            // would change the current movement under this call.
            RepresentationMvtUI representationMouvementCourant = new RepresentationMvtUI();
            representationMouvementCourant.InitialiserRepresentationMvtUI(mouvementUICourant);

            if (bizRes.IsSuccess)
            {
                // The dossier's bookkeeping mode is read once here and passed to the rules, which
                // use it to initialise the movement.
                ModeTenueComptabilite? mode = FournisseurDonneesEcriture.DonnerModeTenueComptabilite(ecritureUI.DossierId);
                // Whether the entry has any VAT summary lines is passed as a flag; a null or empty
                // list counts as none.
                var bizCalc = SaisieEcrituresRulesBase.InitialiserMouvement(representationMouvementCourant, RepresentationEcritureUI, FournisseurDonneesEcriture, tailleNoCompte, estEcritureEnModification, initialisationAuto, !ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty(), contexteLibelleAuto, mode);
                bizRes.Merge(bizCalc);
                if (bizCalc.IsSuccess)
                {
                    // DR043 : Initialiser date d'échéance du mouvement courant
                    var bizCalc2 = SaisieEcrituresUIRulesBase.InitialiserMouvement(RepresentationEcritureUI, mouvementUICourant, jourMvtPrecedent, FournisseurDonneesEcriture);
                    bizRes.Merge(bizCalc2);
                }
            }

            // Lancement uniquement si saisie mensuelle
            if (bizRes.IsSuccess)
            {
                // The monthly-entry step runs only for monthly input; this result decides that,
                // and a failure stops the step.
                BusinessResult<bool> resultSaisieMensuelle = EstSaisieMensuelle(ecritureUI.ProvenanceEcriture, ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId);
                bizRes.Merge(resultSaisieMensuelle);
                if (bizRes.IsSuccess && resultSaisieMensuelle.Value)
                {
                    bizRes.Merge(InitialiserMouvementSaisieMensuelle(mouvementUICourant, ecritureUI, ecritureUIPrecedente, sessionIdentique));
                }
            }

            return bizRes;
        }

        /// <summary>
        /// S2ECR_DR056 : Initialiser le mouvement lorsqu'il s'agit d'une saisie mensuelle
        /// </summary>
        /// <param name="mouvementUI">Mouvement concerné</param>
        /// <param name="ecritureUI">Ecriture</param>
        /// <param name="ecritureUIPrecedente">Ecriture précédente</param>
        /// <param name="sessionIdentique">Indique si la session est la même sur les deux écritures</param>
        /// <returns>Resultat métier : Info,Warning,Error</returns>
        protected BusinessResult InitialiserMouvementSaisieMensuelle(MouvementUI mouvementUI, EcritureUI ecritureUI, EcritureUI ecritureUIPrecedente, bool sessionIdentique)
        {
            //on prépare les entités pour le passage de paramètres
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);


            // The movement and the previous entry each get their own representation. The shared
            // RepresentationEcritureUI field is already holding the current entry.
            RepresentationMvtUI rmvt = new RepresentationMvtUI();
            rmvt.InitialiserRepresentationMvtUI(mouvementUI);

            // When there is no previous entry, an empty representation is passed rather than null,
            // so the rules layer always receives an object.
            RepresentationEcritureUI reui = new RepresentationEcritureUI();
            if (ecritureUIPrecedente != null)
            {
                reui.InitialiserRepresentationEcritureUI(ecritureUIPrecedente);
            }

            return SaisieEcrituresRulesBase.InitialiserMouvementSaisieMensuelle(rmvt,RepresentationEcritureUI,FournisseurDonneesEcriture,reui,sessionIdentique);
        }

        /// <summary>
        /// S2ECR_DR057 : Controler le journal
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="journalId">L'identifiant du journal</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="provenance">La provenance de l'écriture.</param>
        /// <returns>Messages metier : Warning,Error</returns>
        public BusinessResult ControlerJournal(EcritureUI ecritureUI, Guid journalId, EtatEcriture etat, ProvenanceEcriture provenance)
        {
            BusinessResult bizresult = new BusinessResult();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            BusinessResult bizContrJnl = SaisieEcrituresRulesBase.ControlerJournal(RepresentationEcritureUI, ecritureUI.DossierId, ecritureUI.ExerciceId, journalId, FournisseurDonneesEcriture, provenance);
            bizresult.Merge(bizContrJnl);

            // The journal change check applies only to a stored entry, and its result is merged
            // after the general journal check.
            if (etat == EtatEcriture.EnModification)
            {
                BusinessResult bizContrModifJournal = SaisieEcrituresRulesBase.ControlerModifJournal(RepresentationEcritureUI, journalId, FournisseurDonneesEcriture);
                bizresult.Merge(bizContrModifJournal);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR058 : Controler le journal maitre
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal de l'écriture.</param>
        /// <param name="provenance">Provenance de l'écriture.</param>
        /// <returns>Messages metier : Warning,Error</returns>
        public BusinessResult ControlerJournalMaitre(EcritureUI ecritureUI, Guid dossierId, Guid exerciceId, Guid journalId, ProvenanceEcriture provenance)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresRulesBase.ControlerJournal(RepresentationEcritureUI, dossierId, exerciceId, journalId, FournisseurDonneesEcriture, provenance);
        }

        /// <summary>
        /// S2ECR_DR059 : Controler le journal compte de liaison
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="numeroCompte">Numéro de compte</param>
        /// <param name="bipMessage">True si bip souhaité</param>
        /// <returns>Messages metier : Warning,Error</returns>
        public virtual BusinessResult ControlerJournalCompte(Guid dossierId, Guid exerciceId, Guid journalId, string numeroCompte, bool bipMessage)
        {
            // The rules may ask for a beep during the check; the handler plays the system sound
            // and is detached in finally.
            SaisieEcrituresRulesBase.BeepEvent += new EventHandler(SaisieEcrituresRulesBase_BeepEvent);
            BusinessResult bizResult = new BusinessResult();
            try
            {
                bizResult = SaisieEcrituresRulesBase.ControlerJournalCompte(dossierId, exerciceId, journalId, numeroCompte, FournisseurDonneesEcriture, bipMessage);
            }
            finally
            {
                SaisieEcrituresRulesBase.BeepEvent -= new EventHandler(SaisieEcrituresRulesBase_BeepEvent);
            }

            return bizResult;
        }

        /// <summary>
        /// S2ECR_DR060 : Mettre à jour le libellé du journal
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal de l'écriture.</param>
        /// <returns>Message metier</returns>
        public BusinessResult<string> MajLibelleJournal(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresRulesBase.MajLibelleJournal(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR066 : Donner la couleur de fond de la cellule code journal
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal de l'écriture.</param>
        /// <returns>Message metier</returns>
        public virtual BusinessResult<SolidColorBrush> DonnerCouleurCodeJournal(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerCouleurCodeJournal(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR067 : Donner la liste des journaux en fonction des droits fichiers sur les Journaux
        /// </summary>
        /// <returns>liste des journaux autorises</returns>
        public BusinessResult<List<TypeJournal>> DonnerListeJournauxAutorises()
        {
            return SaisieEcrituresRulesBase.DonnerListeJournauxAutorises(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR068 : Donner le libellé du journal
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="journalId">L'identifiant du journal</param>
        /// <returns>le libellé du journal</returns>
        public BusinessResult<string> DonnerLibelleJournal(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresRulesBase.DonnerLibelleJournal(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR069 : Donner la classe d'écriture associée au journal
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <returns>Business result avec la classe associée au journal</returns>
        public virtual BusinessResult<ClasseEcriture> DonnerClasseEcritureJournal(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresRulesBase.DonnerClasseEcritureJournal(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR070 : MAJ du libellé de la pièce dans l'écriture suite au changement du journal copie et du libellé de pièce (s'il est renseigné par l'utilisateur)
        /// </summary>
        /// <param name="ecritureUI">Ecriture UI</param>
        /// <param name="contexteLibelleAuto">Contexte d'utilisation du libellé automatique.</param>
        /// <returns>Business result</returns>
        public BusinessResult MajChangementLibellePiece(EcritureUI ecritureUI, ContexteLibelleAuto contexteLibelleAuto)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            return SaisieEcrituresRulesBase.MajChangementLibellePiece(RepresentationEcritureUI, FournisseurDonneesEcriture, contexteLibelleAuto);
        }

        /// <summary>
        /// S2ECR_DR071 : Mettre à jour le montant de la contrepartie du mouvement d'entête
        /// </summary>
        /// <param name="ecritureUI">Ecriture UI</param>
        /// <param name="type">Type montant débit ou crédit</param>
        public void MajMontantContrepartie(EcritureUI ecritureUI, TypeMontant type)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            SaisieEcrituresRulesBase.MajMontantContrepartie(RepresentationEcritureUI, type);
        }

        /// <summary>
        /// S2ECR_DR072 : Mettre à jour le montant du compte de contrepartie du mouvement d'entête
        /// </summary>
        /// <param name="ecritureUI">Ecriture UI</param>
        /// <param name="mouvementUI">Mouvement UI</param>
        /// <param name="contexteLibelleAuto">Contexte d'utilisation du libellé automatique.</param>
        /// <returns> Business result avec montant, true si libellé mouvement actuel renseigné par utilisateur</returns>
        public BusinessResult<bool> MajChangementCptContrepartieId(EcritureUI ecritureUI, MouvementUI mouvementUI,
            ContexteLibelleAuto contexteLibelleAuto)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            BusinessResult<bool> returnBizRes = SaisieEcrituresRulesBase.MajChangementCptContrepartieId(RepresentationEcritureUI, FournisseurDonneesEcriture, false, contexteLibelleAuto);
            // The due date is recomputed only after the contra account change succeeds, because
            // the account can change the payment terms.
            if (returnBizRes.IsSuccess)
            {
                var bizCalc = SaisieEcrituresUIRulesBase.InitialiserDateEcheanceEcriture(ecritureUI, FournisseurDonneesEcriture);
                returnBizRes.Merge(bizCalc);
                if (bizCalc.IsSuccess)
                {
                    // The representation is rebuilt because InitialiserDateEcheanceEcriture has
                    // just changed the entry's due date.
                    RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                    RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                    var br = SaisieEcrituresRulesBase.InitialiserEcheanceMouvement(RepresentationEcritureUI, RepresentationMvtUI, ecritureUI.DateEcheance, FournisseurDonneesEcriture);
                    returnBizRes.Merge(br);

                    if (br.IsSuccess && mouvementUI != null)
                    {
                        mouvementUI.EstEcheanceRenseignee = br.Value;
                    }
                }
            }
            return returnBizRes;
        }

        /// <summary>
        /// S2ECR_DR073 : Mettre à jour le montant du compte de contrepartie du mouvement d'entête
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du Journal</param>
        /// <returns>Business result avec id du compte contrepartie</returns>
        public BusinessResult<Guid?> DonnerCptContrepartieSuivantJnl(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresRulesBase.DonnerCptContrepartieSuivantJnl(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// Donner Sens montant (Debit - Credit)
        /// </summary>
        /// <param name="montantDebit">Montant Debit</param>
        /// <param name="montantCredit">Montant Credit</param>
        /// <returns>Sens du montant.</returns>
        public static SensMontant? DeterminerSensMontant(decimal? montantDebit, decimal? montantCredit)
        {
            return Ecritures.EcritureRules.DeterminerSensMontant(montantDebit, montantCredit);
        }

        /// <summary>
        /// S2ECR_DR074 : Determiner le sens du montant a saisir dans l'écriture du recapitulatif de TVA
        /// </summary>
        /// <param name="sensContrepartie">Le sens de l'ecriture actuelle.</param>
        /// <param name="montantTVA">Montant de la TVA.</param>
        /// <param name="estAutoliquidation">Touche ALT pour autoliquidation appuyée ou non.</param>
        /// <returns>Le sens du montant à utiliser</returns>
        public SensMontant DeterminerSensEcritureRecapTVA(SensMontant sensContrepartie, decimal montantTVA, bool estAutoliquidation)
        {
            return SaisieEcrituresUIRulesBase.DeterminerSensEcritureRecapTVA(sensContrepartie, montantTVA, estAutoliquidation);

        }

        /// <summary>
        /// S2ECR_DR075 : Controler le compte de contrepartie
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="compteContrepartiePropose">Le compte proposé comme contrepartie</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="tailleNoCompte">Taille max des numéros de comptes sur le dossier</param>
        /// <returns>Le résultat</returns>
        public BusinessResult ControlerCptContrepartie(EcritureUI ecritureUI, Guid? compteContrepartiePropose, EtatEcriture etat, short tailleNoCompte)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            SaisieEcrituresRulesBase.ConfirmationUtilisationCompteGCEvent += SaisieEcrituresRulesBase_ConfirmationCompteGCEvent;
            try
            {
                BusinessResult bizresult;

                // Modification and creation use different rule methods; the last flag passed is
                // true in the first case and false in the second.
                if (etat == EtatEcriture.EnModification)
                {
                    bizresult = SaisieEcrituresRulesBase.ControlerModifCptContrepartie(RepresentationEcritureUI, compteContrepartiePropose, FournisseurDonneesEcriture, tailleNoCompte, true);
                }
                else
                {
                    bizresult = SaisieEcrituresRulesBase.ControlerCptContrepartie(RepresentationEcritureUI, compteContrepartiePropose, FournisseurDonneesEcriture, tailleNoCompte, false);
                }

                // The sub-account check needs an account, so it is skipped when no contra account
                // is proposed.
                if (bizresult.IsSuccess && compteContrepartiePropose.HasValue)
                {
                    bizresult.Merge(SaisieEcrituresRulesBase.ControlerCreationSousCompte(ecritureUI.DossierId, ecritureUI.ExerciceId, compteContrepartiePropose.Value, FournisseurDonneesEcriture));
                }

                return bizresult;
            }
            finally
            {
                SaisieEcrituresRulesBase.ConfirmationUtilisationCompteGCEvent -= SaisieEcrituresRulesBase_ConfirmationCompteGCEvent;
            }
        }


        /// <summary>
        /// S2ECR_DR076 : Controler le numero de compte
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="exerciceId">Id de l'exercice.</param>
        /// <param name="journalId">Id du journal de l'écriture.</param>
        /// <param name="numeroCompte">numero du compte à vérifier.</param>
        /// <param name="tailleNoCompte">La taille maximale d'un numéro de compte pour le dossier</param>
        /// <param name="montantDebit">le montant du débit</param>
        /// <param name="montantCredit">le montant du crédit</param>
        /// <returns>Business Result</returns>
        public BusinessResult ControlerNumeroCompte(Guid dossierId, Guid exerciceId, Guid journalId, string numeroCompte, short tailleNoCompte, decimal? montantDebit, decimal? montantCredit)
        {
            return SaisieEcrituresRulesBase.ControlerNumeroCompte(dossierId, exerciceId, journalId, numeroCompte, tailleNoCompte, montantDebit, montantCredit, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR076 : Controler le numero de compte
        /// </summary>
        /// <param name="dossierId">Id du dossier.</param>
        /// <param name="exerciceId">Id de l'exercice.</param>
        /// <param name="journalId">Id du journal de l'écriture.</param>
        /// <param name="compteId">Id du compte à vérifier.</param>
        /// <param name="tailleNoCompte">La taille maximale d'un numéro de compte pour le dossier</param>
        /// <param name="montantDebit">le montant du débit</param>
        /// <param name="montantCredit">le montant du crédit</param>
        /// <returns>Business Result</returns>
        public BusinessResult ControlerNumeroCompte(Guid dossierId, Guid exerciceId, Guid journalId, Guid compteId, short tailleNoCompte, decimal? montantDebit, decimal? montantCredit)
        {
            BusinessResult result = new BusinessResult();
            // The sub-account number is checked first; the full account check only runs if it
            // passes.
            result.Merge(SaisieEcrituresRulesBase.ControlerNumeroSousCompte(dossierId, exerciceId, compteId, tailleNoCompte, FournisseurDonneesEcriture));
            if (result.IsSuccess)
            {
                result.Merge(SaisieEcrituresRulesBase.ControlerNumeroCompte(dossierId, exerciceId, journalId, compteId, tailleNoCompte, montantDebit, montantCredit, FournisseurDonneesEcriture));
            }
            return result;
        }

        /// <summary>
        /// S2ECR_DR077 : Controler le jour d'un mouvement
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="mvtUI">UI du mouvement</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="jourMvt">Le jour du mouvement</param>
        /// <returns>Messages metier : Error, Warn</returns>
        public BusinessResult ControlerJourMouvement(EcritureUI ecritureUI, MouvementUI mvtUI, EtatEcriture etat, int? jourMvt)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            // S2ECR_DR077 Contrôler le jour d'un mouvement
            if (etat == EtatEcriture.EnModification)
            {
                RepresentationMvtUI rmvt = new RepresentationMvtUI();
                rmvt.InitialiserRepresentationMvtUI(mvtUI);
                // In modification the day is checked against the stored movement, so that movement
                // gets its own representation.
                return SaisieEcrituresRulesBase.ControlerModificationJourMvt(RepresentationEcritureUI, rmvt, FournisseurDonneesEcriture, ecritureUI.DatePiece, jourMvt);
            }
            return SaisieEcrituresRulesBase.ControlerJourMvt(RepresentationEcritureUI, FournisseurDonneesEcriture, ecritureUI.DatePiece, jourMvt);
        }

        /// <summary>
        /// S2ECR_DR079 : Controler le libelle d'un mouvemet
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="mvtUI">UI du mouvement</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Business résult</returns>
        public BusinessResult ControlerNoPieceMouvement(EcritureUI ecritureUI, MouvementUI mvtUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            if (etat == EtatEcriture.EnModification)
            {
                RepresentationMvtUI rmvt = new RepresentationMvtUI();
                rmvt.InitialiserRepresentationMvtUI(mvtUI);
                bizresult = SaisieEcrituresRulesBase.ControlerModificationNoPieceMvt(RepresentationEcritureUI, rmvt, FournisseurDonneesEcriture);   
            }

            return bizresult;
        }

       
        /// <summary>
        /// S2ECR_DR081 : Controler le code TVA
        /// </summary>
        /// <remarks> OptionalReturnStatement false </remarks>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="mouvementUI">Représentation mouvement de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="tvaIdPropose">L'id de la TVA sased</param>
        /// <param name="tailleNoCompte">Taille maxi d'un numéro de compte pour le dossier courant</param>
        /// <returns>Le resultat metier contenant le mouvement transformé.</returns>
        public BusinessResult ControlerCodeTVA(EcritureUI ecritureUI, MouvementUI mouvementUI, EtatEcriture etat, Guid? tvaIdPropose, short tailleNoCompte)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            SaisieEcrituresRulesBase.ConfirmationCodeTVACoherentEvent += new EventHandler<ConfirmationEventArgs>(EcritureStrategieBase_ConfirmationCodeTVACoherentEvent);
            try
            {
                // Creation and modification have separate VAT code checks; the confirmation
                // handler covers both and is detached in finally.
                if (etat == EtatEcriture.EnModification)
                {
                    return SaisieEcrituresRulesBase.ControlerModifCodeTVA(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture, tvaIdPropose, tailleNoCompte);
                }

                return SaisieEcrituresRulesBase.ControlerCreationCodeTVA(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture, tvaIdPropose, tailleNoCompte);
            }
            finally
            {
                SaisieEcrituresRulesBase.ConfirmationCodeTVACoherentEvent -= new EventHandler<ConfirmationEventArgs>(EcritureStrategieBase_ConfirmationCodeTVACoherentEvent);
            }
        }

        void EcritureStrategieBase_ConfirmationCodeTVACoherentEvent(object sender, ConfirmationEventArgs e)
        {
            // The default answer is No, so the user must say Yes explicitly to accept the VAT
            // code.
            MessageBoxResult retour = DialogBox.ShowMessage(ApplicationResources.Instance.GetString(e.RessourceId, e.RessourceParam()), MessageBoxButton.YesNo, MessageBoxResult.No);
            e.Continuer = retour == MessageBoxResult.Yes;
        }

        /// <summary>
        /// S2ECR_DR081 : Définit la date de référence pour le calcul de la TVA pour les écritures gestion commerciale
        /// </summary>
        /// <param name="dateFacture">date de facture courante</param>
        /// <param name="datePiece">date de piece courante</param>
        /// <returns>Date de référence à utiliser.</returns>
        public virtual DateTime? DonnerDateReferenceTVA(DateTime? dateFacture, DateTime? datePiece)
        {
            return SaisieEcrituresRulesBase.DonnerDateReferenceTVA(dateFacture, datePiece);
        }

        /// <summary>
        /// S2ECR_DR96 : Controler le code TVA
        /// </summary>
        /// <param name="mouvementUI">Le mouvement courant.</param>
        /// <param name="ecritureUI">L'écriture courante.</param>
        /// <param name="valeurTauxTVApropose">L'ID de la TVA demandée</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Messages metier : info</returns>
        public BusinessResult ControlerTauxTVA(MouvementUI mouvementUI, EcritureUI ecritureUI, decimal? valeurTauxTVApropose, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI representationMvtUI = new RepresentationMvtUI();
            representationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            // The rate-change confirmation is only needed during this call; the modification check
            // below runs after it has been detached.
            SaisieEcrituresRulesBase.ConfirmationTauxTvaOkEvent += new EventHandler<ConfirmationEventArgs>(SaisieEcrituresRulesBase_ConfirmationTauxTvaOkEvent);
            try
            {
                bizresult.Merge(SaisieEcrituresRulesBase.ControlerChangementTauxTVA(FournisseurDonneesEcriture, representationMvtUI, RepresentationEcritureUI, valeurTauxTVApropose));
            }
            finally
            {
                SaisieEcrituresRulesBase.ConfirmationTauxTvaOkEvent -= new EventHandler<ConfirmationEventArgs>(SaisieEcrituresRulesBase_ConfirmationTauxTvaOkEvent);
            }

            // The modification check is merged even when the rate-change check failed, so both
            // messages can be returned.
            if (etat == EtatEcriture.EnModification)
            {
                bizresult.Merge(SaisieEcrituresRulesBase.ControlerModifTauxTVA(RepresentationEcritureUI, representationMvtUI, FournisseurDonneesEcriture));
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR097 : Contole d'un valeur de taux TVA s'il existe bien à la date de reference pour la saisie des écritures
        /// </summary>
        /// <param name="valeurTauxTva">Un objet valeur de taux TVA</param>
        /// <param name="datePiece">La date de la pièce</param>
        /// <returns>Vrai si valeur de taux OK sur la date contenue dans l'ecriture</returns>
        public static bool ControlerValeurTauxTVADate(ValeurTauxTVA valeurTauxTva, DateTime datePiece)
        {
            // Null is passed for the middle argument, so only the piece date is used as the
            // reference date.
            return SaisieEcrituresRulesBase.ControlerValeurTauxTVADate(valeurTauxTva, null, datePiece);
        }

        /// <summary>
        /// S2ECR_DR098 : Alimenter mouvement TVA automatiquement à partir du compte de TVA lié au code TVA
        /// </summary>
        /// <param name="tvaId">L'ID de la TVA deamndée</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="estMvtModifie">Vrai si premier mouvement modifié, faux si saisie d'un nouveau mouvement</param>
        /// <param name="estColonneSupprimee">Booléen indiquant si la colonne montant TVA a été supprimée ou non du paramétrage</param>
        /// <param name="ecritureUI">Ecriture courante</param>
        /// <param name="mouvementUI">Mouvement courant</param>
        /// <param name="nombreDecimalesArrondi">Nb Décimales Arrondi</param>
        /// <param name="estLibelleMouvementExistantDejaRenseigne">True si Libellé mouvement Tva existant en base</param>
        /// <param name="tvaIdInitial">MouvementUI d'origine</param>
        /// <param name="tauxTVAInitial">MouvementUI d'origine</param>
        /// <returns></returns>
        public virtual BusinessResult MajChangementCompteMvtId(
            Guid tvaId,
            EtatEcriture etat,
            bool estMvtModifie,
            bool estColonneSupprimee,
            EcritureUI ecritureUI,
            MouvementUI mouvementUI,
            short nombreDecimalesArrondi,
            bool estLibelleMouvementExistantDejaRenseigne,
            Guid? tvaIdInitial,
            decimal? tauxTVAInitial)
        {
            BusinessResult bizresult = new BusinessResult();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            // In add mode the extra-accounting data of the old account is cleared before the
            // account change is applied; if clearing fails, the change is skipped.
            if (etat == EtatEcriture.EnAjout)
            {
                BusinessResult bizEffacementCpt = SaisieEcrituresRulesBase.EffacerDonneesExtraComptaSuiteChangementCpt(RepresentationMvtUI, FournisseurDonneesEcriture);
                bizresult.Merge(bizEffacementCpt);
                if (bizEffacementCpt.IsSuccess)
                {
                    var bizCalc = SaisieEcrituresRulesBase.MajChangementCompteMvtId(tvaId, RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture, false);
                    bizresult.Merge(bizCalc);
                }


            }
            else
            {
                // Ajout d'un paramètre pour savoir si le libellé du mouvement existant est déjà renseigné
                bizresult = SaisieEcrituresRulesBase.MajChangementCptMvtIdModif(tvaId, RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture, estLibelleMouvementExistantDejaRenseigne);
            }

            if (bizresult.IsSuccess)
            {
                var bizCalc = CalculerMontantTVA(etat, estColonneSupprimee, ecritureUI, mouvementUI, nombreDecimalesArrondi);
                bizresult.Merge(bizCalc);

                // The due date is only recomputed when the VAT amount calculation succeeded.
                if (bizresult.IsSuccess)
                {
                    // The representations are rebuilt because CalculerMontantTVA has just changed
                    // the movement.
                    RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                    RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                    var br = SaisieEcrituresRulesBase.InitialiserEcheanceMouvement(RepresentationEcritureUI, RepresentationMvtUI, ecritureUI.DateEcheance, FournisseurDonneesEcriture);
                    bizresult.Merge(br);

                    if (br.IsSuccess && mouvementUI != null)
                    {
                        mouvementUI.EstEcheanceRenseignee = br.Value;
                    }
                }
            }

            // Only the first analytic axis is checked. When the new account does not allow
            // analytic entry there, its assignments are cleared.
            if (bizresult.IsSuccess && mouvementUI != null && !mouvementUI.ListeAffectationAnalytique.IsNullOrEmpty())
            {
                BusinessResult<RightType> brDroit = MouvementStrategie.DonnerDroitsCelluleActiviteAnalytique(mouvementUI.DossierId, mouvementUI.ExerciceId, mouvementUI.CompteId, mouvementUI.ListeAffectationAnalytique[0].AxeId);
                bizresult.Merge(brDroit);
                if (bizresult.IsSuccess && brDroit.Value != RightType.Update)
                {
                    mouvementUI.ListeAffectationAnalytique[0].ListeAffectations.Clear();
                }
            }

            // Récapitulatifs de TVA.
            if (estMvtModifie)
            {
                // The base implementation always returns false, so this branch only does something
                // in derived strategies that override it.
                var resultEstRecap = EstRecapTvaAAfficherSelonParametres(ecritureUI.DossierId);
                bizresult.Merge(resultEstRecap);

                if (bizresult.IsSuccess && resultEstRecap.Value)
                {
                    bizresult.Merge(TraitementEcriturePourRecapTva(etat, tvaIdInitial, tauxTVAInitial, ecritureUI, mouvementUI));
                }
            }
            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR100 : Calcul du montant de la TVA
        /// </summary>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="estColonneSupprimee">La colonne montant TVA a-t-elle été supprimée?</param>
        /// <param name="ecritureUI">Ecriture courante</param>
        /// <param name="mouvementUI">Mouvement courant</param>
        /// <param name="nombreDecimalesArrondi">Nombre de décimales pour l'arrondi</param>
        /// <returns>Résultat.</returns>
        public virtual BusinessResult CalculerMontantTVA(EtatEcriture etat, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, short nombreDecimalesArrondi)
        {
            return SaisieEcrituresUIRulesBase.CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, FournisseurDonneesEcriture, nombreDecimalesArrondi);
        }


        /// <summary>
        /// S2ECR_DR101 : Retourner la TVAId associée au code saisi par l'utilisateur
        /// </summary>
        /// <param name="code">Le code TVA</param>
        /// <param name="ecritureUI">La ligne contenant le code</param>
        /// <returns>Resultat Métier TVAId ou Null si pas de correpondance de code TVA</returns>
        public BusinessResult<Guid> DonnerTVAId(string code, EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresRulesBase.DonnerTVAId(code, RepresentationEcritureUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR116 : Méthode permettant de mettre à jour le montant de la tva pour le premier mouvement après changement de code TVA
        /// </summary>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="estMvtModifie">Mouvement modifié: true, mouvement nouveau: false</param>
        /// <param name="estColonneSupprimee">La colonne montant TVA a-t-elle été supprimée?</param>
        /// <param name="ecritureUI">ecriture</param>
        /// <param name="mouvementUI">mouvement de tva</param>
        /// <param name="nombreDecimalesArrondi">Nombre de décimales pour l'arrondi</param>
        /// <param name="tvaIdInitial">UI Mouvement d'origine</param>
        /// <param name="tauxTVAInitial">UI Mouvement d'origine</param>
        /// <returns></returns>
        public BusinessResult MajChangementTvaId(EtatEcriture etat, bool estMvtModifie, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, short nombreDecimalesArrondi, Guid? tvaIdInitial, decimal? tauxTVAInitial)
        {
            var bizresult = new BusinessResult();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            // The new VAT code is applied before the amount is recalculated, because the
            // calculation reads the code's rate.
            bizresult.Merge(SaisieEcrituresRulesBase.MajChangementTVAId(FournisseurDonneesEcriture, RepresentationMvtUI, RepresentationEcritureUI));

            bizresult.Merge(SaisieEcrituresUIRulesBase.CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, FournisseurDonneesEcriture, nombreDecimalesArrondi));

            if (estMvtModifie)
            {
                var resultEstRecap = EstRecapTvaAAfficherSelonParametres(ecritureUI.DossierId);
                bizresult.Merge(resultEstRecap);

                if (bizresult.IsSuccess && resultEstRecap.Value)
                {
                    bizresult.Merge(TraitementEcriturePourRecapTva(etat, tvaIdInitial, tauxTVAInitial, ecritureUI, mouvementUI));
                }
            }
            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR100 : Contrôler la modification du numero de facture (sur modification uniquement)
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Messages Metier</returns>
        public BusinessResult ControlerModificationNoFacture(EcritureUI ecritureUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            // Modification uniquement.
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModificationNoFacture(RepresentationEcritureUI, FournisseurDonneesEcriture);
            }
            return bizresult;
        }


        /// <summary>
        /// S2ECR_DR104 : Contrôler la modification du montant de la contrepartie
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Business Result</returns>
        public BusinessResult ControlerMontantContrepartie(EcritureUI ecritureUI, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModifMontantContrepartie(RepresentationEcritureUI, FournisseurDonneesEcriture);
            }
            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR105 : Contrôle le montant TVA si le calcul n'a pas déjà été fait
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <returns>Business Result</returns>
        public virtual BusinessResult ControlerMontantContrepartieSiRecapTVAAffiche(EcritureUI ecritureUI)
        {
            return SaisieEcrituresUIRulesBase.ControlerMontantContrepartieSiRecapTVAAffiche(ecritureUI);

        }

        /// <summary>
        /// S2ECR_DR106 : Contrôle le montant de la contrepartie TVA
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <returns>Business Result</returns>
        public virtual BusinessResult ControlerMontantContrepartie(EcritureUI ecritureUI)
        {
            return SaisieEcrituresUIRulesBase.ControlerMontantContrepartie(ecritureUI);
        }

        /// <summary>
        /// S2ECR_DR091 : Contrôle de la date de pièce en saisies des écritures
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="datePiece">La date de sasie</param>
        /// <param name="etat">L'état de l'écriture</param>
        /// <returns>Business Résult</returns>
        public virtual BusinessResult ControlerDatePiece(EcritureUI ecritureUI, DateTime? datePiece, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            // The last argument is true only for an entry being added.
            bizresult.Merge(SaisieEcrituresRulesBase.ControlerDatePiece(RepresentationEcritureUI, datePiece, FournisseurDonneesEcriture, etat == EtatEcriture.EnAjout));

            //DR024 Contrôler les dates des relatifs 1
            bizresult.Merge(SaisieEcrituresUIRulesBase.ControlerDatePiece(ecritureUI, datePiece, FournisseurDonneesEcriture));

            if (etat == EtatEcriture.EnModification)
            {
                bizresult.Merge(SaisieEcrituresRulesBase.ControlerModifDatePiece(RepresentationEcritureUI, datePiece, FournisseurDonneesEcriture));
            }

            return bizresult;
        }

        /// <summary>
        /// Determiner si la date de pièce est dans une autre période que celle en cours.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="datePiece">Date de pièce de l'écriture en cours.</param>
        /// <returns>Exercice dont la période est concernée.</returns>
        public virtual BusinessResult<Exercice> ControlerDateDansExerciceDifferent(Guid dossierId, Guid exerciceId, DateTime? datePiece)
        {
            // The piece date must have a value: .Value throws InvalidOperationException when it is
            // null.
            return SaisieEcrituresRulesBase.ControlerDateDansExerciceDifferent(dossierId, exerciceId, datePiece.Value, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// S2ECR_DR089 : Controler le numero de piece sur la cellule
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="noPiece">Numero de piece propose</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <returns>Business Résult</returns>
        public BusinessResult ControlerNoPiece(EcritureUI ecritureUI, string noPiece, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            // The general piece number check runs first; in modification its result is replaced by
            // the modification check, which runs the general check again and adds its own.
            bizresult = SaisieEcrituresRulesBase.ControlerNoPiece(RepresentationEcritureUI, noPiece, FournisseurDonneesEcriture);

            if (etat == EtatEcriture.EnModification)
            {
                bizresult = SaisieEcrituresRulesBase.ControlerModifNoPiece(RepresentationEcritureUI, noPiece, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR099 : Contrôler la date de facture en saisie des écritures
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="dateFactureProposee">Date proposée pour la facture</param>
        /// <param name="etat">L'état de l'écriture courante</param>
        /// <returns>Business Result</returns>
        public BusinessResult ControlerDateFacture(EcritureUI ecritureUI, DateTime? dateFactureProposee, EtatEcriture etat)
        {
            BusinessResult bizresult = new BusinessResult();

            if (etat == EtatEcriture.EnModification)
            {
                // The stored entry is only compared in modification; the check of the invoice date
                // against the piece date always runs if no error came before.
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

                BusinessResult bizres = SaisieEcrituresRulesBase.ControlerModifDateFacture(_representationEcritureUI, FournisseurDonneesEcriture);
                bizresult.Merge(bizres);
            }
            if (bizresult.IsSuccess)
            {
                // The invoice date is checked against the current piece date of the entry.
                BusinessResult bizres = SaisieEcrituresRulesBase.ControlerDateFacture(dateFactureProposee, ecritureUI.DatePiece);
                bizresult.Merge(bizres);
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR108 : Controler les  informations du compte
        /// </summary>
        /// <param name="mouvementUI">Le mouvement.</param>
        /// <param name="ecritureUI">L'écriture.</param>
        /// <param name="cptExoId">Le compte en cours de validation</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="provenance">La provenance de l'écriture.</param>
        /// <param name="etatmvt">L'état courant du mouvement.</param>
        /// <param name="tailleNoCompte">La taille maximale d'un numéro de compte pour le dossier</param>
        /// <returns>Business Result 11 cas.</returns>
        public BusinessResult ControlerCompte(MouvementUI mouvementUI, EcritureUI ecritureUI, Guid cptExoId, EtatEcriture etat, ProvenanceEcriture provenance, EtatMouvement etatmvt, short tailleNoCompte)
        {
            BusinessResult bizresult = new BusinessResult();

            // Modification d'un mouvement
            bool mvtModif = false;
            // mvtModif records that the entry is in modification and is passed to the account
            // checks below.
            if (etat == EtatEcriture.EnModification)
            {
                mvtModif = true;
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                bizresult.Merge(SaisieEcrituresRulesBase.ControlerModifCompte(RepresentationMvtUI, RepresentationEcritureUI, cptExoId, FournisseurDonneesEcriture));
            }

            // The confirmation and beep handlers are attached only after the modification check
            // passes and are always detached in finally.
            if (bizresult.IsSuccess)
            {
                SaisieEcrituresRulesBase.ConfirmationUtilisationCompteGCEvent += SaisieEcrituresRulesBase_ConfirmationCompteGCEvent;
                SaisieEcrituresRulesBase.BeepEvent += new EventHandler(SaisieEcrituresRulesBase_BeepEvent);
                try
                {
                    if (etatmvt == EtatMouvement.Ajout)
                    {
                        // ListeMouvement must not be null here: its count is passed to the rules.
                        bizresult.Merge(SaisieEcrituresRulesBase.ControlerCreationCptMvt(ecritureUI.DossierId, ecritureUI.ExerciceId, cptExoId, ecritureUI.JournalId, provenance, tailleNoCompte, mvtModif, ecritureUI.ListeMouvement.Count, FournisseurDonneesEcriture));
                    }
                    else if (etatmvt == EtatMouvement.Modification)
                    {
                        // In modification the previous account and the proposed one are both
                        // passed so the change can be checked.
                        bizresult.Merge(SaisieEcrituresRulesBase.ControlerModificationCptMvt(ecritureUI.DossierId, ecritureUI.ExerciceId, mouvementUI.CompteId, cptExoId, ecritureUI.JournalId, provenance, tailleNoCompte, mvtModif, ecritureUI.ListeMouvement.Count, FournisseurDonneesEcriture));
                    }

                    if (bizresult.IsSuccess)
                    {
                        // The sub-account check uses the dossier and fiscal year of the movement,
                        // not of the entry.
                        bizresult.Merge(SaisieEcrituresRulesBase.ControlerCreationSousCompte(mouvementUI.DossierId, mouvementUI.ExerciceId, cptExoId, FournisseurDonneesEcriture));
                    }
                }
                finally
                {
                    SaisieEcrituresRulesBase.BeepEvent -= new EventHandler(SaisieEcrituresRulesBase_BeepEvent);
                    SaisieEcrituresRulesBase.ConfirmationUtilisationCompteGCEvent -= SaisieEcrituresRulesBase_ConfirmationCompteGCEvent;
                }
            }
            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR112 : Recopie du montant au debit ou au crédit dans le mouvement courant
        /// </summary>
        /// <param name="mouvement">UI du mouvement courant</param>
        /// <param name="mouvementPrecedent">UI du mouvement precedent</param>
        /// <param name="colonneAMettreAJour">Enumération indiquant la colonne à mettre à jour</param>
        /// <param name="ecritureUI">Ecriture courante</param>
        /// <param name="etat">Etat de l'écriture en cours</param>
        /// <param name="estMvtModifie">Booléen indiquant si l'on est en train de modifier un mouvement ou non</param>
        /// <param name="estColonneSupprimee">Booléen indiquant si la colonne montant TVA a été supprimée ou non du paramétrage</param>
        /// <param name="nbDecimalesArrondi">Nombre de décimales autorisées dans l'écran des écritures.</param>
        /// <param name="masque">Masque de saisie de l'écriture.</param>
        /// <returns>Business Result</returns>
        public BusinessResult RecopieMtDebitCredit(MouvementUI mouvement, MouvementUI mouvementPrecedent, TypeMontant colonneAMettreAJour, EcritureUI ecritureUI, EtatEcriture etat, bool estMvtModifie, bool estColonneSupprimee, short nbDecimalesArrondi, MasqueSaisieEcriture? masque)
        {
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvement);
            // The previous movement gets its own representation because the shared
            // RepresentationMvtUI field holds the current movement for the whole call.
            RepresentationMvtUI RepresentationMouvementUIPrecedent = new RepresentationMvtUI();
            RepresentationMouvementUIPrecedent.InitialiserRepresentationMvtUI(mouvementPrecedent);

            // The amount to copy is read from the previous movement and put on the opposite side;
            // it is checked before anything is copied.
            decimal? montantADCA = MouvementStrategie.SaisieEcrituresMvtRulesBase.DonnerMontantDCARecopierSensInverse(RepresentationMouvementUIPrecedent, colonneAMettreAJour);
            BusinessResult bizRes = this.ControlerModifMontantMvt(mouvement, ecritureUI, etat, ecritureUI.ProvenanceEcriture, montantADCA, TypeVersSensMontant(colonneAMettreAJour));
            if (bizRes.IsSuccess)
            {
                // The copy only happens when the amount check passed, so a rejected amount never
                // reaches the movement.
                MouvementStrategie.RecopieMtDebitCredit(mouvement, mouvementPrecedent, colonneAMettreAJour);
                bizRes.Merge(MajChangementMtDebitCredit(etat, estMvtModifie, estColonneSupprimee, ecritureUI, mouvement, colonneAMettreAJour, nbDecimalesArrondi));
            }
            return bizRes;
        }

        /// <summary>
        /// Only Debit and Credit can be converted; any other TypeMontant value throws
        /// NotImplementedException.
        /// </summary>
        private static SensMontant TypeVersSensMontant(TypeMontant typeMontant)
        {
            if (typeMontant.Equals(TypeMontant.Debit))
            {
                return SensMontant.Debit;
            }
            if (typeMontant.Equals(TypeMontant.Credit))
            {
                return SensMontant.Credit;
            }
            throw new NotImplementedException("TypeVersSensMontant : conversion non implémentée !");
        }
        /// <summary>
        /// S2ECR_DR113 : Contrôler la modification du montant mouvement
        /// </summary>
        /// <param name="mouvementUI">UI du mouvement</param>
        /// <param name="ecritureUI">UI de l'ecriture</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="provenance">La provenance de l'écriture</param>
        /// <param name="valeurProposee">La valeur proposée par le moteur d'evenements.</param>
        /// <param name="sens">Le sens du montant (Debit/Crédit)</param>
        /// <returns>Business Result</returns>
        public BusinessResult ControlerModifMontantMvt(MouvementUI mouvementUI, EcritureUI ecritureUI, EtatEcriture etat, ProvenanceEcriture provenance, decimal? valeurProposee, SensMontant sens)
        {
            BusinessResult bizresult = new BusinessResult();
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            // The stored movement is only compared in modification, but the sales-management check
            // and the amount direction check run in every state.
            if (etat == EtatEcriture.EnModification)
            {
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                bizresult = SaisieEcrituresRulesBase.ControlerModifMontantMvt(RepresentationMvtUI, RepresentationEcritureUI, FournisseurDonneesEcriture);
            }
            // mouvementUI must not be null: its CompteId is read here.
            BusinessResult bizresContrMAJGC = SaisieEcrituresRulesBase.ControlerModifMontantMvtGC(ecritureUI.DossierId, ecritureUI.ExerciceId, mouvementUI.CompteId, provenance, FournisseurDonneesEcriture);
            bizresult.Merge(bizresContrMAJGC);

            if (bizresult.IsSuccess)
            {
                bizresult.Merge(SaisieEcrituresRulesBase.ControlerSensSaisieMontant(ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId, mouvementUI.CompteId, valeurProposee, sens, FournisseurDonneesEcriture));
            }
            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR128 : MAJ lorsque le journal a changé dans le SaisieEcriture
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="ecriturePrecedenteUI">UI de l'écriture précédente</param>
        /// <param name="mouvementUI">UI du mouvement</param>
        /// <param name="listeEcrituresChargeesId">Liste des identifiants d'écritures chargés en mémoire</param>
        /// <param name="etat">mouvement ajout ou modif</param>
        /// <param name="classeJnlCourant">Classe d'écriture du journal courant à l'écran</param>
        /// <param name="classeJnlAncien">Classe d'écriture du journal en cours au dernier changement de journal</param>
        /// <param name="contexteLibelleAuto">Contexte d'utilisation du libellé automatique.</param>
        /// <param name="modeAffichage">Mode d'affichage pour l'écriture</param>
        /// <returns>Resultat Metier</returns>
        public BusinessResult MajChangementJournalId(
            EcritureUI ecritureUI,
            EcritureUI ecriturePrecedenteUI,
            MouvementUI mouvementUI,
            List<Guid> listeEcrituresChargeesId,
            bool etat,
            ClasseEcriture classeJnlCourant,
            ClasseEcriture? classeJnlAncien,
            ContexteLibelleAuto contexteLibelleAuto,
            ModeAffichageSaisieEcriture modeAffichage)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            // The previous entry goes into a local representation, while the shared field keeps
            // the current entry. Both are compared in VerifierSessionJournalEcriture.
            RepresentationEcritureUI representationEcritureCourante = new RepresentationEcritureUI();
            representationEcritureCourante.InitialiserRepresentationEcritureUI(ecriturePrecedenteUI);

            bool sessionIdentique = SaisieEcrituresRulesBase.VerifierSessionJournalEcriture(
                RepresentationEcritureUI,
                representationEcritureCourante,
                listeEcrituresChargeesId);

            BusinessResult bizresult = new BusinessResult();

            // MODIF PARTIELLE : PATCH LA SESSION A CHANGE MAIS NE PAS MODIFIER L'ECRITURE (LANCER L'ALGORITHME)
            if (etat)
            {
                var bizResultCreation = SaisieEcrituresRulesBase.MajChangementJournalIdCreation(
                    RepresentationEcritureUI,
                    representationEcritureCourante,
                    FournisseurDonneesEcriture,
                    sessionIdentique,
                    modeAffichage == ModeAffichageSaisieEcriture.Duplication,
                    classeJnlCourant,
                    classeJnlAncien,
                    contexteLibelleAuto);
                bizresult.Merge(bizResultCreation);
            }
            else
            {
                var bizResultModif = SaisieEcrituresRulesBase.MajChangementJournalIdModif(RepresentationEcritureUI, representationEcritureCourante, FournisseurDonneesEcriture, sessionIdentique, classeJnlCourant, classeJnlAncien, contexteLibelleAuto);
                bizresult.Merge(bizResultModif);
            }

            // Date d'échéance renseignée
            if (bizresult.IsSuccess)
            {
                // Appel UI Rules : initialisation date échéance
                var bizCalc = SaisieEcrituresUIRulesBase.InitialiserDateEcheanceEcriture(ecritureUI, FournisseurDonneesEcriture);
                bizresult.Merge(bizCalc);

                // DR045 : Initialiser date d'échéance du mouvement courant
                if (bizCalc.IsSuccess && mouvementUI != null)
                {
                    RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                    RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                    var br = SaisieEcrituresRulesBase.InitialiserEcheanceMouvement(RepresentationEcritureUI, RepresentationMvtUI, ecritureUI.DateEcheance, FournisseurDonneesEcriture);
                    bizresult.Merge(br);

                    // Positionnement true si un calcul d'échéance a eu lieu, false sinon pour que le traitement d'échéance soit bien fait sur clic "A l'amont" sur le code Journal
                    if (br.IsSuccess)
                    {
                        mouvementUI.EstEcheanceRenseignee = br.Value;
                    }
                }
            }
            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR131 : Vérifier si l'exercice est bien ouvert
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <returns>Business Result</returns>
        public BusinessResult VerifierOuvertureExercice(Guid dossierId, Guid exerciceId)
        {
            return SaisieEcrituresRulesBase.VerifierOuvertureExercice(dossierId, exerciceId, FournisseurDonneesEcriture);
        }

        /// <summary>
        ///  S2ECR_DR148 : Vérifier si l'exercice sélectionné est en révision
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <returns>Business Result</returns>
        public BusinessResult VerifierRevisionExercice(Guid dossierId, Guid exerciceId)
        {
            return SaisieEcrituresRulesBase.VerifierRevisionExercice(dossierId, exerciceId, FournisseurDonneesEcriture, false);
        }

        /// <summary>
        /// S2ECR_DR149 : Vérifier s'il existe des exercices encore ouverts
        /// </summary>
        /// <param name="filtre">Le filtre pour la recherche des exercices ouverts</param>
        /// <returns>Le résulatat métier</returns>
        public BusinessResult VerifierListeExerciceOuvert(FiltreExercice filtre)
        {
            return SaisieEcrituresRulesBase.VerifierListeExerciceOuvert(FournisseurDonneesEcriture, filtre);
        }

        /// <summary>
        /// S2ECR_DR132 : Définit les critères de chargement des écritures
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identidient de l'exercice</param>
        /// <param name="journalId">Identifiant du journal ou null.</param>
        /// <returns>Objet métier contenant le filtre ou message d'erreur.</returns>
        public virtual BusinessResult<FiltreEcriture> DonnerFiltreEcritureChargement(Guid dossierId, Guid exerciceId, Guid? journalId)
        {
            return SaisieEcrituresRulesBase.DonnerFiltreEcritureChargement(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        #region Méthodes diverses provenant du saisieecriture


        /// <summary>
        /// S2ECR_DR__ : Méthode permettant de calculer l'éclatment entre le montant HT et le montant TVA
        /// </summary>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="estColonneSupprimee">La colonne montant TVA a-t-elle été supprimée?</param>
        /// <param name="ecriture">L'ecriture courante</param>
        /// <param name="mvtCourant">Le mouvement courant</param>
        /// <param name="mvtSuivant">Le mouvement suivant</param>
        /// <param name="mvtPrecedent">Le mouvement précédent</param>
        /// <param name="estMvtSuivantExistant">Le suivant existe il?</param>
        /// <param name="nombreDecimalesArrondi">Nombre de décimales pour l'arrondi</param>
        /// <returns>Le resultat métier.</returns>
        public BusinessResult CalculerEclatementMontantHTTVA(EtatEcriture etat,bool estColonneSupprimee, EcritureUI ecriture, MouvementUI mvtCourant, MouvementUI mvtSuivant,
                                                             MouvementUI mvtPrecedent, bool estMvtSuivantExistant, short nombreDecimalesArrondi)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecriture);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mvtSuivant);

            SaisieEcrituresMvtRulesBase saisieEcrMvtRulesBase = MouvementStrategie.SaisieEcrituresMvtRulesBase;

            return SaisieEcrituresUIRulesBase.CalculerEclatementMontantHTTVA(etat, estColonneSupprimee, RepresentationEcritureUI, ecriture, mvtCourant, mvtSuivant, mvtPrecedent, RepresentationMvtUI, estMvtSuivantExistant, nombreDecimalesArrondi, FournisseurDonneesEcriture, saisieEcrMvtRulesBase);
        }

        /// <summary>
        /// S2ECR_DR__ : Methode permettant de recuperer le montant du debit et du credit du 1er mouvement(debit et le credit)
        /// </summary>
        /// <param name="montantDebit">le montant du debit</param>
        /// <param name="montantCredit">le montant du credit</param>
        /// <returns>Montant de contrepartie / montant TVA</returns>
        public decimal? DonnerMontantContrepartieEntete(decimal? montantDebit, decimal? montantCredit)
        {
            return SaisieEcrituresUIRulesBase.DonnerMontantContrepartieEntete(montantDebit, montantCredit);
        }

        /// <summary>
        /// S2ECR_DR158 : Méthode permettant de savoir si l'on est en saisie mensuelle
        /// </summary>
        /// <param name="provenance">Provenance écriture</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal.</param>
        /// <returns>Business Result</returns>
        public BusinessResult<bool> EstSaisieMensuelle(ProvenanceEcriture provenance, Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresRulesBase.EstSaisieMensuelle(provenance, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        #endregion Méthodes diverses provenant du saisieecriture

        /// <summary>
        /// S2ECR_DR__ : Méthode permettant de contrôler la cohérence entre le code analytique et l'ecriture (ecriture de gestion commerciale)
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture a contrôler</param>
        /// <param name="mouvementUI">UI du mouvement à controller</param>
        /// <returns>Business Résult</returns>
        public BusinessResult ControlerAnalytiqueMouvement(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            return SaisieEcrituresRulesBase.ControlerAnalytiqueMouvement(FournisseurDonneesEcriture, RepresentationEcritureUI, RepresentationMvtUI);
        }

        /// <summary>
        /// S2ECR_DR__ : Méthode permettant de déterminer le droit d'affichage des cellules qui correspondent au compte de contrepartie
        /// </summary>
        /// <param name="compteContrepartieId">Id du Compte de contrepartie associé à l'ecriture</param>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal de l'écriture</param>
        /// <returns>Le droit d'affichage des colonnes correspondant au compte de contrepartie</returns>
        public BusinessResult<RightType> DonnerDroitInfosCompteContrepartie(Guid? compteContrepartieId, ProvenanceEcriture provenanceEcri, Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitInfosCompteContrepartie(compteContrepartieId, provenanceEcri, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// S2ECR_DR__3 : DonnerDroitInfosCompteContrepartieMensuel
        /// </summary>
        /// <param name="compteContrepartieId">Id du Compte de contrepartie associé à l'ecriture</param>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal de l'écriture</param>
        /// <returns>Le droit sur les cellules du compte pour la saisie mensuelle</returns>
        public BusinessResult<RightType> DonnerDroitInfosCompteContrepartieMensuel(Guid? compteContrepartieId, ProvenanceEcriture provenanceEcri, Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitInfosCompteContrepartieMensuel(compteContrepartieId, provenanceEcri, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR__4 : DonnerVisibiliteParDefautInfosCompteContrepartie
        /// </summary>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal de l'écriture</param>
        /// <returns>Le droit d'affichage par défaut des colonnes correspondant au compte de contrepartie</returns>
        public BusinessResult<bool> DonnerVisibiliteParDefautInfosCompteContrepartie(ProvenanceEcriture provenanceEcri, Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerVisibiliteParDefautInfosCompteContrepartie(provenanceEcri, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR__4 : DonnerVisibiliteParDefautInfosCompteContrepartie
        /// </summary>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal de l'écriture</param>
        /// <returns>Le droit d'affichage par défaut des colonnes correspondant saisie mensuelle</returns>
        public BusinessResult<bool> DonnerVisibiliteParDefautInfosCompteContrepartieMensuelle(ProvenanceEcriture provenanceEcri, Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerVisibiliteParDefautInfosCompteContrepartieMensuelle(provenanceEcri, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR__ : DonnerDroitsCodeTVATauxTVA
        /// </summary>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <returns>Le resultat métier contenant le droit d'affichage.</returns>
        public BusinessResult<RightType> DonnerDroitsCodeTVATauxTVA(EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            return SaisieEcrituresRulesBase.DonnerDroitsCodeTVATauxTVA(_representationEcritureUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR035 : Méthode permettant de déterminer le droit d'affichage de la cellule N°Pièce d'un mouvement
        /// </summary>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal de l'écriture</param>
        /// <returns>Le droit d'affichage de la cellule No Pièce</returns>
        public BusinessResult<RightType> DonnerDroitAffichageNoPiece(ProvenanceEcriture? provenance, Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitAffichageNoPiece(provenance, dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// S2ECR_DR035 : Méthode permettant de déterminer le droit d'affichage de la cellule Type Document
        /// </summary>
        /// <returns>Le droit d'affichage de la cellule Type document</returns>
        public BusinessResult<RightType> DonnerDroitsAffichageTypeDocument()
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitsAffichageTypeDocument(FournisseurDonneesEcriture);
        }

        #region Méthodes diverses provenant du SaisieEcritureServices

        /// <summary>
		/// Retourner le numéro du compte
		/// </summary>
		/// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="compteId">identifiant du compte</param>
		/// <returns>le numero du compte sous forme de chaîne de caractères</returns>
        public BusinessResult<string> DonnerNumeroCompteContrepartie(Guid dossierId, Guid exerciceId, Guid? compteId)
        {
            return SaisieEcrituresRulesBase.DonnerNumeroCompteContrepartie(dossierId, exerciceId, compteId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Retourner le libellé du compte contrepartie
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="compteId">identifiant du compte</param>
        /// <returns>le libellé du compte sous forme de chaîne de caractères</returns>
        public BusinessResult<string> DonnerLibelleCompteContrepartie(Guid dossierId, Guid exerciceId, Guid? compteId)
        {
            return SaisieEcrituresRulesBase.DonnerLibelleCompteContrepartie(dossierId, exerciceId, compteId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner le mode de calcul des balances.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal.</param>
        /// <returns>Le mode de calcul des balances.</returns>
        public virtual BusinessResult<ModeCalculCptBalance> DonnerModeCalculBalance(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            return SaisieEcrituresRulesBase.DonnerModeCalculBalance(dossierId, exerciceId, journalId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR160 : MAJ selon la colonne Débit ou Crédit modifiée
        /// </summary>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="estMvtModifie">Booléen indiquant si l'on est en train de modifier un mouvement ou non</param>
        /// <param name="estColonneSupprimee">Booléen indiquant si la colonne montant TVA a été supprimée ou non du paramétrage</param>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="mouvementUI">UI du mouvement</param>
        /// <param name="typeMontant">Enumération indiquant la colonne à mettre à jour</param>
        /// <param name="nombreDecimalesArrondi">Nombre de décimales dans l'arrondi de l'application.</param>
        /// <returns>Business Result avec Montant et flag</returns>
        public BusinessResult MajChangementMtDebitCredit(EtatEcriture etat, bool estMvtModifie, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, TypeMontant typeMontant, short nombreDecimalesArrondi)
        {
            // This overload uses no VAT id, no rate and the default display mode, so the VAT
            // summary branch depends only on estMvtModifie.
            return MajChangementMtDebitCredit(etat, estMvtModifie, estColonneSupprimee, ecritureUI, mouvementUI, typeMontant, nombreDecimalesArrondi, null, null, ModeAffichageSaisieEcriture.Defaut);
        }

        /// <summary>
        /// S2ECR_DR161: Traiter le montant TVA
        /// </summary>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="estMvtModifie">Booléen indiquant si l'on est en train de modifier un mouvement ou non</param>
        /// <param name="estColonneSupprimee">Booléen indiquant si la colonne montant TVA a été supprimée ou non du paramétrage</param>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="mouvementUI">UI du mouvement</param>
        /// <param name="typeMontant">Enumération indiquant la colonne à mettre à jour</param>
        /// <param name="nombreDecimalesArrondi">Nombre de décimales dans l'arrondi de l'application.</param>
        /// <param name="tvaIdModifie">L'id de la TVA modifiée ou si pas modifiée</param>
        /// <param name="tauxTVAModifie">La valeur du taux TVA modifié ou si pas modifié.</param>
        /// <param name="mode">Le mode d'affichage de la saisie des écritures.</param>
        /// <returns>Business Result avec Montant et flag</returns>
        public BusinessResult MajChangementMtDebitCredit(EtatEcriture etat, bool estMvtModifie, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, TypeMontant typeMontant, short nombreDecimalesArrondi, Guid? tvaIdModifie, decimal? tauxTVAModifie, ModeAffichageSaisieEcriture mode)
        {
            var bizResult = new BusinessResult();

            var rulesMvt = MouvementStrategie.SaisieEcrituresMvtRulesBase;


            // The false argument and the movement rules are passed as they are; the due date and
            // the summary below only run if this update succeeds.
            bizResult.Merge(SaisieEcrituresUIRulesBase.MajChangementMtDebitCredit(
                    etat,
                    estColonneSupprimee,
                    ecritureUI,
                    mouvementUI,
                    FournisseurDonneesEcriture,
                    typeMontant,
                    nombreDecimalesArrondi,
                    false,
                    rulesMvt));

            if (bizResult.IsSuccess)
            {
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                var br = SaisieEcrituresRulesBase.InitialiserEcheanceMouvement(RepresentationEcritureUI, RepresentationMvtUI, ecritureUI.DateEcheance, FournisseurDonneesEcriture);
                bizResult.Merge(br);

                if (br.IsSuccess && mouvementUI != null)
                {
                    mouvementUI.EstEcheanceRenseignee = br.Value;
                }

                // RecapTVA affiché selon le mode de saisie et l'état de l'écriture.
                if (new SaisieSurPieceEcritureUIRules().EstRecapTvaAAfficherSelonModeAffichage(mode, estMvtModifie))
                {
                    var resultEstRecap = EstRecapTvaAAfficherSelonParametres(ecritureUI.DossierId);
                    bizResult.Merge(resultEstRecap);

                    if (bizResult.IsSuccess && resultEstRecap.Value)
                    {
                        bizResult.Merge(TraitementEcriturePourRecapTva(etat, tvaIdModifie, tauxTVAModifie, ecritureUI, mouvementUI));
                    }
                }
            }

            return bizResult;
        }

        /// <summary>
        /// S2ECR_DR174 : Traiter le montant TVA si modifié par l'utilisateur
        /// </summary>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="estMvtModifie">Booléen indiquant si le mouvement était déjà existant ou non</param>
        /// <param name="estColonneSupprimee">Booléen indiquant si la colonne montant TVA a été supprimée ou non du paramétrage</param>
        /// <param name="ecritureUI">UI de l'écriture</param>
        /// <param name="mouvementUI">UI du mouvement</param>
        /// <param name="nombreDecimalesArrondi">Nombre de décimales pour l'arrondi.</param>
        /// <param name="masque">Masque de saisie de l'écriture.</param>
        /// <param name="tvaIdInitial">Identifiant de la TVA à l'origine du mouvement.</param>
        /// <param name="tauxTVAInitial">Taux de TVA à l'origine du mouvement.</param>
        /// <returns>Business Result avec Montant et flag</returns>
        public BusinessResult MajChangementTauxTVA(EtatEcriture etat, bool estMvtModifie, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, short nombreDecimalesArrondi, MasqueSaisieEcriture? masque, Guid? tvaIdInitial, decimal? tauxTVAInitial)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            // The VAT amount is recalculated before the rate change is applied to the
            // representations; both results are merged.
            BusinessResult bizresult = SaisieEcrituresUIRulesBase.CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, FournisseurDonneesEcriture, nombreDecimalesArrondi);
            bizresult.Merge(SaisieEcrituresRulesBase.MajChangementTauxTVA(FournisseurDonneesEcriture, RepresentationMvtUI, RepresentationEcritureUI));

            // Récapitulatifs de TVA.
            if (bizresult.IsSuccess & estMvtModifie)
            {
                var resultEstRecap = EstRecapTvaAAfficherSelonParametres(ecritureUI.DossierId);
                bizresult.Merge(resultEstRecap);

                if (bizresult.IsSuccess && resultEstRecap.Value)
                {
                    bizresult.Merge(TraitementEcriturePourRecapTva(etat, tvaIdInitial, tauxTVAInitial, ecritureUI, mouvementUI));
                }
            }

            return bizresult;
        }

        /// <summary>
        /// Mise à jour/Calcul des récapitulatifs de TVA.
        /// </summary>
        /// <param name="etat">Etat de l'écriture.</param>
        /// <param name="tvaIdInitial">Identifiant de la tva initiale.</param>
        /// <param name="tauxTVAInitial">Valeur du taux de tva initial.</param>
        /// <param name="ecritureUI">UI de l''écriture.</param>
        /// <param name="mouvementUI">UI du mouvement.</param>
        /// <returns>Le résultat.</returns>
        private BusinessResult TraitementEcriturePourRecapTva(EtatEcriture etat, Guid? tvaIdInitial, decimal? tauxTVAInitial, EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            var business = new BusinessResult();

            var resultPrecisionDevise = DonnerPrecisionDevise(ecritureUI.DeviseId);
            business.Merge(resultPrecisionDevise);

            if (business.IsSuccess)
            {
                // The movement in the list is replaced by the edited instance with the same Id, so
                // the summary is computed from the current values. If no movement has that Id, the
                // list is left unchanged.
                var mvtUIInit = ecritureUI.ListeMouvement.Find(p => Equals(p.Id, mouvementUI.Id));
                if (mvtUIInit != null)
                {
                    ecritureUI.ListeMouvement.Replace(mvtUIInit, mouvementUI);
                }

                //Mise à jour de la Recap TVA : Traitement des changements de TVA/Code, effacement de la recap
                MouvementUI mvtUiTVAOriginal = new MouvementUI() { TVAId = tvaIdInitial, TauxTVA = tauxTVAInitial };

                business.Merge(SaisieEcrituresUIRulesBase.MettreAJourRecapTva(mvtUiTVAOriginal, ecritureUI, mouvementUI, etat, resultPrecisionDevise.Value, FournisseurDonneesEcriture));
            }

            return business;
        }

        /// <summary>
        /// S2ECR_DR118 : Met à jour le récapitulatif de TVA après modification d'une cellule du premier mouvement.
        /// </summary>
        /// <param name="etatEcriture">Etat de l'écriture en cours</param>
        /// <param name="ecritureUI">L'UI de l'écriture en cours</param>
        /// <param name="mouvementUI">Le mouvement en cours</param>
        /// <param name="estRecalculARealiser">Si vrai, on recalcul le montant de la TVA; si faux, on recalcul simplement le récap</param>
        /// <param name="tvaIdInitial">UI Mouvement d'origine</param>
        /// <param name="tauxTVAInitial">UI Mouvement d'origine</param>
        /// <returns>Resultat métier (success/error/info).</returns>
        public BusinessResult MajRecapitulatifTva(EtatEcriture etatEcriture, EcritureUI ecritureUI, MouvementUI mouvementUI, bool estRecalculARealiser, Guid? tvaIdInitial = null, decimal? tauxTVAInitial = null)
        {
            var bizresult = new BusinessResult();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            // InitialiserRepresentationMvt is called here rather than
            // InitialiserRepresentationMvtUI, as the other methods do.
            RepresentationMvtUI.InitialiserRepresentationMvt(mouvementUI);


            var resultPrecisionDevise = DonnerPrecisionDevise(ecritureUI.DeviseId);
            bizresult.Merge(resultPrecisionDevise);

            if (bizresult.IsSuccess)
            {
                // When recalculation is requested, the VAT code is applied again and the amount is
                // rounded with the currency precision. Otherwise only the summary is rebuilt.
                if (estRecalculARealiser)
                {
                    // Calcul de la ligne de récap
                    var bizCalc = SaisieEcrituresRulesBase.MajChangementTVAId(FournisseurDonneesEcriture, RepresentationMvtUI, RepresentationEcritureUI);
                    bizresult.Merge(bizCalc);
                    var bizTvaCalcul = SaisieEcrituresUIRulesBase.CalculerMontantTVA(etatEcriture, false, mouvementUI, FournisseurDonneesEcriture, resultPrecisionDevise.Value);
                    bizresult.Merge(bizTvaCalcul);
                }

                var resultEstRecap = EstRecapTvaAAfficherSelonParametres(ecritureUI.DossierId);
                bizresult.Merge(resultEstRecap);

                if (bizresult.IsSuccess && resultEstRecap.Value)
                {
                    bizresult.Merge(TraitementEcriturePourRecapTva(etatEcriture,tvaIdInitial,tauxTVAInitial,ecritureUI,mouvementUI));
                }
            }

            return bizresult;
        }

        /// <summary>
        /// S2ECR_DR0XX : Méthode statique servant à savoir si une mise à jour des mouvements TVA est nécessaire
        /// </summary>
        /// <param name="ecritureUI">Ecriture à analyser.</param>
        /// <param name="listeLigneRecapInitiale">Liste des lignes avant la mise à jour des mouvements TVA.</param>
        /// <returns>True s'il faut procéder à une mise à jour, true sinon.</returns>
        public static bool EstMajRecapitulatifTvaNecessaire(EcritureUI ecritureUI, List<EcritureRecapTVA> listeLigneRecapInitiale)
        {

            return SaisieEcrituresUIRulesBase.EstMajRecapitulatifTvaNecessaire(ecritureUI, listeLigneRecapInitiale);
        }


        /// <summary>
        /// Méthode permettant de calculer le montant du mouvement.
        /// </summary>
        /// <param name="mouvementUI">UI du mouvement à traiter.</param>
        /// <param name="ecritureUI">UI de l'ecriture à traiter.</param>
        /// <returns>le montant saisi</returns>
        public BusinessResult<decimal?> CalculerMontantMouvement(MouvementUI mouvementUI, EcritureUI ecritureUI)
        {
            BusinessResult<decimal?> br = new BusinessResult<decimal?>();
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI representationMvtUI = new RepresentationMvtUI();
            representationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return br;
        }
        #endregion Méthodes diverses provenant du SaisieEcritureServices

        #region Handlers

        private void SaisieEcrituresRulesBase_ConfirmationTauxTvaOkEvent(object sender, ConfirmationEventArgs e)
        {
            // The message has no parameters and defaults to Yes.
            MessageBoxResult result = DialogBox.ShowMessage(ApplicationResources.Instance.GetString(e.RessourceId, null), MessageBoxButton.YesNo, MessageBoxResult.Yes);
            e.Continuer = result == MessageBoxResult.Yes;
        }

        private void SaisieEcrituresRulesBase_BeepEvent(object sender, EventArgs e)
        {
            SystemSounds.Beep.Play();
        }

        void _saisieEcrituresRulesBase_ConfirmationCodeTVAPresentEvent(object sender, ConfirmationEventArgs e)
        {
            GererConfirmation(e);
        }

        private static void GererConfirmation(ConfirmationEventArgs e)
        {
            // Shared by several confirmations: Yes is the default, and any other answer stops the
            // operation.
            MessageBoxResult result = DialogBox.ShowMessage(ApplicationResources.Instance.GetString(e.RessourceId, e.RessourceParam()), MessageBoxButton.YesNo, MessageBoxResult.Yes);
            e.Continuer = result == MessageBoxResult.Yes;
        }

        private void SaisieEcrituresRulesBase_ChoixDatePieceEvent(object sender, ChoixDatePieceDuplicationEventArgs e)
        {
            DateTime? datePiece = null;
            // If the dialog is confirmed but returns no date, Continuer is still forced to false
            // below, so the duplication never goes ahead without a piece date.
            DialogResult dialogResult = UIFormProxy<SaisieDatePieceDuplicationFormProxy>.Instance.AfficherDialog(e.DatePieceIni, out datePiece);

            e.Continuer = (dialogResult == DialogResult.OK);
            if (datePiece.HasValue)
            {
                e.DatePiece = datePiece.Value;
            }
            else
            {
                // This overrides the OK answer from the dialog: without a date the operation
                // stops.
                e.Continuer = false;
            }
        }

        private void SaisieEcrituresRulesBase_ConfirmationMajTauxChangeEvent(object sender, ConfirmationEventArgs e)
        {
            GererConfirmation(e);
        }

        private void SaisieEcrituresRulesBase_ConfirmationCompteGCEvent(object sender, ConfirmationEventArgs e)
        {
            GererConfirmation(e);
        }
        #endregion Handlers

        /// <summary>
        /// Est-ce que l'on peut accéder aux charges privées.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="compteId">Identifiant du compte.</param>
        /// <returns>Business Result avec le résultat calcul.</returns>
        public BusinessResult<bool> EstChargesPriveAccessible(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            return SaisieEcrituresRulesBase.EstChargesPriveAccessible(dossierId, exerciceId, compteId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR149 : Est-ce que les affectations de règlements sont accessibles depuis la saisie d'écriture.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal.</param>
        /// <param name="compteId">Identifiant du compte du mouvement AU débit ou au crédit</param>
        /// <param name="deviseIdEcriture">Identifiant de la devise à analyser</param>
        /// <param name="masqueSaisieEcri">Masque de saisie de l'écriture</param>
        /// <returns>Business Result avec le résultat calcul.</returns>
        public BusinessResult<bool> EstAffectationRgltAccessible(Guid dossierId, Guid exerciceId, Guid journalId, Guid compteId, string deviseIdEcriture, MasqueSaisieEcriture masqueSaisieEcri)
        {
            return SaisieEcrituresRulesBase.EstAffectationRgltAccessible(dossierId, exerciceId, journalId, compteId, deviseIdEcriture, masqueSaisieEcri, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR118 : Retourner l'identifiant du compte Exploitant par défaut.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <returns>Business Result avec l'identifiant du compte exploitant.</returns>
        public BusinessResult<Guid?> DonnerCptIdExploitantDefaut(Guid dossierId, Guid exerciceId)
        {
            return SaisieEcrituresRulesBase.DonnerCptIdExploitantDefaut(dossierId, exerciceId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR121 : Créer le paramètres du calcul de la balance des comptes caisse.
        /// </summary>
        /// <param name="ecriture">Ecriture en cours.</param>
        /// <param name="tailleNoCompte">Taille maxi des numéro de compte.</param>
        /// <returns>Resultat métier avec le paramètre.</returns>
        public BusinessResult<ParamCalculCptBalance> CreerParamCalculBalanceComptesCaisse(EcritureUI ecriture, short tailleNoCompte)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecriture);
            return SaisieEcrituresRulesBase.CreerParamCalculBalanceComptesCaisse(RepresentationEcritureUI, FournisseurDonneesEcriture,tailleNoCompte);
        }

        /// <summary>
        /// S2ECR_DR122 : Contrôler que le solde en caisse soit différent de 0.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="listResultatCalculCptBalance">Les soldes des comptes calculés par le moteur d'algorithmes</param>
        /// <returns>Business Result.</returns>
        public BusinessResult ControlerSoldeCaisse(Guid dossierId, Guid exerciceId, List<ResultatCalculCptBalance> listResultatCalculCptBalance)
        {
            return SaisieEcrituresRulesBase.ControlerSoldeCaisse(dossierId, exerciceId, listResultatCalculCptBalance, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// S2ECR_DR125 : Contrôle le cpt de tiers suspense en compta générale
        /// </summary>
        /// <param name="ecriture">Ecriture à contrôler</param>
        /// <param name="exerciceCible">exercice cible</param>
        /// <param name="tailleNumeroCompte">Taille maxi d'un numero de compte</param>
        /// <param name="datePiece">Date proposée pour la pièce</param>
        /// <returns>Resultat métier avec l'écriture transformée</returns>
        public BusinessResult<Ecriture> ControlerCopierEcritureDupliquee(Ecriture ecriture, Guid exerciceCible, short tailleNumeroCompte, DateTime? datePiece)
        {
            return SaisieEcrituresRulesBase.ControlerCopierEcritureDupliquee(ecriture, exerciceCible, FournisseurDonneesEcriture, tailleNumeroCompte, datePiece);
        }

        /// <summary>
        /// S2ECR_DR164 : Donner le droit d'affichage de la fonction saisie assistée
        /// </summary>
        /// <returns>Resultat métier.</returns>
        public virtual BusinessResult<RightType> DonnerDroitSaisieAssiste()
        {
            return SaisieEcrituresRulesBase.DonnerDroitSaisieAssiste(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner le type du journal.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="journalId">Identifiant du journal.</param>
        /// <returns>Le type du journal.</returns>
        public virtual BusinessResult<TypeJournal> DonnerTypeJournal(Guid dossierId, Guid exerciceId, Guid journalId)
        {
            var bizResult = new BusinessResult<TypeJournal>();
            // When the journal is not found, the result carries no journal type but keeps the
            // provider's messages.
            var bult = FournisseurDonneesEcriture.DonnerJournal(dossierId, exerciceId, journalId);
            bizResult.Merge(bult);

            if (bult.IsSuccess && bult.Value != null)
            {
                bizResult.Value = bult.Value.TypeJournal;
            }

            return bizResult;
        }

        /// <summary>
        /// Effacer des données mémorisées.
        /// </summary>
        /// <param name="mouvementUI">Mouvement dont il faut effacer les données permettant la recopie des informations.</param>
        public void EffacerDonneesSuiteChangementCpte(MouvementUI mouvementUI)
        {
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            SaisieEcrituresUIRulesBase.EffacerDonneesSuiteChangementCpte(RepresentationMvtUI);
        }

        /// <summary>
        /// Déterminer si le résnagier a le droit de voir ou non l'écran d'edition d'une fiche d'immobilisation.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="compteId">Identifiant du compte du mouvement.</param>
        /// <param name="montantCredit">Montant au crédit du mouvement.</param>
        /// <param name="etatEcriture">Etat de l'écriture.</param>
        /// <returns>Business residu avec le droit.</returns>
        public virtual BusinessResult<RightType> DonnerDroitCessionImmo(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantCredit, EtatEcriture etatEcriture)
        {
            // Si le module immo n'est pas actif on retourne inacessible
            BusinessResult<RightType> bizLocal = SaisieEcrituresUIRulesBase.DonnerDroitImmo(FournisseurDonneesEcriture);
            // When immobilisation rights are inaccessible, or the query fails, the result is
            // returned as it is without a cession check.
            if (!bizLocal.IsSuccess || bizLocal.Value == RightType.Hidden)
            {
                return bizLocal;
            }

            var bizRes = SaisieEcrituresRulesBase.EstCessionImmoPossible(dossierId, exerciceId, compteId, montantCredit, etatEcriture == EtatEcriture.EnAjout, FournisseurDonneesEcriture);
            bizLocal.Merge(bizRes);
            // The cell becomes editable only when the cession is possible. Otherwise it is
            // read-only, and errors from the check are kept in the merged result.
            if (bizRes.IsSuccess && bizRes.Value)
            {
                bizLocal.Value = RightType.Update;
            }
            else
            {
                bizLocal.Value = RightType.ReadOnly;
            }

            return bizLocal;
        }

        /// <summary>
        /// Déterminer si le résnagier a le droit de voir ou non l'écran de création d'une fiche d'immobilisation.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="compteId">Identifiant du compte du mouvement.</param>
        /// <param name="montantDebit">Montant au débit du mouvement.</param>
        /// <param name="montantCredit">Montant au mouvement du mouvement.</param>
        /// <param name="etatEcriture">Etat de l'écriture.</param>
        /// <param name="creationDejaRealisee">Booléen indiquant si une création de fiche immobilisation a déjà été réalisée.</param>
        /// <returns>Business residu avec le droit.</returns>
        public virtual BusinessResult<RightType> DonnerDroitCreationImmo(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantDebit, decimal? montantCredit, EtatEcriture etatEcriture, bool creationDejaRealisee)
        {

            // Si le module immo n'est pas actif on retourne inacessible
            BusinessResult<RightType> bizLocal = SaisieEcrituresUIRulesBase.DonnerDroitImmo(FournisseurDonneesEcriture);
            // Same rule as for cession: inaccessible rights end the check. The flag for a creation
            // already done is passed so that a second creation can be refused.
            if (!bizLocal.IsSuccess || bizLocal.Value == RightType.Hidden)
            {
                return bizLocal;
            }

            var bizRes = SaisieEcrituresRulesBase.EstCreationImmoPossible(dossierId, exerciceId, compteId, montantDebit, montantCredit, etatEcriture == EtatEcriture.EnAjout, FournisseurDonneesEcriture, creationDejaRealisee);
            bizLocal.Merge(bizRes);
            if (bizRes.IsSuccess && bizRes.Value)
            {
                bizLocal.Value = RightType.Update;
            }
            else
            {
                bizLocal.Value = RightType.ReadOnly;
            }

            return bizLocal;
        }

        /// <summary>
        /// Lancer l'ouverture de l'appel vers le ressagier.
        /// </summary>
        /// <param name="mvtCourant">Mouvement concerné.</param>
        /// <param name="ecriture">Ecriture concernée.</param>
        /// <returns>Le résultat metier</returns>
        public virtual BusinessResult LancerOuvertureCessionImmo(MouvementUI mvtCourant, EcritureUI ecriture)
        {
            return SaisieEcrituresUIRulesBase.LancerOuvertureCessionImmo(mvtCourant, ecriture, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner l'état courant de l'écriture.
        /// </summary>
        /// <param name="ecriture">L'écriture concernée.</param>
        /// <returns>L'état courant de l'écriture.</returns>
        public virtual EtatEcriture DonnerEtatEcriture(UpdatableObjectBase ecriture)
        {
            return SaisieEcrituresUIRulesBase.DonnerEtatEcriture(ecriture);
        }

        /// <summary>
        /// Dit si l'on a accés à la saisie du mode de règlement
        /// </summary>
        /// <returns>Resultat métier.</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageModeReglement()
        {
            return SaisieEcrituresRulesBase.DonnerDroitAffichageModeReglement(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Dit si l'on a accè à la colonne date d'échéance.
        /// </summary>
        /// <returns>Resultat métier.</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageDateEcheance()
        {
            return SaisieEcrituresUIRulesBase.DonnerDroitAffichageDateEcheance(FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Est-ce que l'accès automatique de la saisie de l'échéance est possible. 
        /// Cette cellule indépendante peut exister auto ou non.
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture.</param>
        /// <param name="mouvementUI">Représentation UI du mouvement.</param>
        /// <returns>Résultat metier avec True si possible. False sinon.</returns>
        public virtual BusinessResult<bool> EstAccesAutoSaisieEcheancePossible(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            return SaisieEcrituresRulesBase.EstAccesAutoSaisieEcheancePossible(RepresentationEcritureUI, RepresentationMvtUI, ecritureUI.DateEcheance, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Est-ce qu'un affichage de l'échéance est possible et nécessaite un affichage.
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture.</param>
        /// <param name="mouvementUI">Représentation UI du mouvement.</param>
        /// <returns>Résultat metier avec True si possible. False sinon.</returns>
        public virtual BusinessResult<bool> EstAffichageSaisieEcheanceNecessaire(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            return SaisieEcrituresRulesBase.EstAffichageSaisieEcheanceNecessaire(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Faire la vue sur les droits à donner pour la colonne dont la date spécifiée est le premier arguement et l'etat de l'écriture le second
        /// </summary>
        /// <param name="etat">Etat de l'écriture.</param>
        /// <param name="ecriture">Ecriture concernée.</param>
        /// <returns>Le resultat métier</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageEcheanceMvt(EtatEcriture etat, EcritureUI ecriture)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecriture);
            return SaisieEcrituresUIRulesBase.DonnerDroitAffichageEcheanceMvt(etat, RepresentationEcritureUI);
        }

        /// <summary>
        /// MAJ de la cellule d'Echéance de l'écriture (Ecriture UI).
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture.</param>
        /// <param name="mouvementUI">Représentation UI du mouvement.</param>
        /// <returns>Resultat métier.</returns>
        public virtual BusinessResult MAJEcheanceEcriture(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            // Initialisation des échéances (par défaut cellule d'échéance de l'écriture).
            var result = SaisieEcrituresRulesBase.MAJEcheanceEcriture(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture);
            // mouvementUI must not be null here: unlike the other due-date methods, it is written
            // without a null check.
            if (result.IsSuccess)
            {
                mouvementUI.EstEcheanceRenseignee = result.Value;
            }
            return result;
        }

        /// <summary>
        /// Initialiser les premières échéances d'un mouvement.
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture.</param>
        /// <param name="mouvementUI">Représentation UI du mouvement.</param>
        /// <returns>Resultat métier avec EcheanceMouvementUI.</returns>
        public virtual BusinessResult<EcheanceMouvementUI> InitialiserPremiereEcheanceMvt(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            return SaisieEcrituresUIRulesBase.InitialiserPremiereEcheanceMvt(ecritureUI, mouvementUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Initialiser les échéances d'un mouvement.
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture.</param>
        /// <param name="mouvementUI">Représentation UI du mouvement.</param>
        /// <returns>Resultat métier.</returns>
        public virtual BusinessResult<bool> InitialiserEcheanceMouvement(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            // Initialisation des échéances (par défaut cellule d'échéance de l'écriture).
            var result = SaisieEcrituresRulesBase.InitialiserEcheanceMouvement(RepresentationEcritureUI, RepresentationMvtUI, ecritureUI.DateEcheance, FournisseurDonneesEcriture);
            if (result.IsSuccess && mouvementUI != null)
            {
                mouvementUI.EstEcheanceRenseignee = result.Value;
            }
            return result;
        }

        /// <summary>
        /// Déterminer le mouvement id à utiliser pour l'initialisation de l'échéance.
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture.</param>
        /// <returns>Resultat métier avec true si l'on doit prendre le mouvement maitre, null ou Id mouvement. </returns>
        public virtual BusinessResult<Guid?> DeterminerMvtIdPourInitialisationEcheance(EcritureUI ecritureUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            return SaisieEcrituresRulesBase.DeterminerMvtIdPourInitialisationEcheance(RepresentationEcritureUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// MAJ Echécance du changement de mode de règlement.
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture.</param>
        /// <param name="mouvementUI">Représentation UI du mouvement en cours de création.</param>
        /// <remarks>Attention le mouvement peut ne pas être initialisé.</remarks>
        /// <param name="etat">Etat de l'écriture.</param>
        /// <returns>Resultat métier.</returns>
        public virtual BusinessResult MAJModeReglementEcriture(EcritureUI ecritureUI, MouvementUI mouvementUI, EtatEcriture etat)
        {
            BusinessResult bizres = new BusinessResult();

            // S2ECR_DR182 : Initialiser l'échéance à partir du mode de règlement
            if (etat == EtatEcriture.EnAjout)
            {
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                // Initialisation des échéances (par défaut cellule d'échéance de l'écriture).
                var result = SaisieEcrituresRulesBase.InitialiserEcheanceMouvement(RepresentationEcritureUI, RepresentationMvtUI, ecritureUI.DateEcheance, FournisseurDonneesEcriture);
                bizres.Merge(result);
                if (result.IsSuccess && mouvementUI != null)
                {
                    mouvementUI.EstEcheanceRenseignee = result.Value;
                }
            }
            else
            {
                SaisieEcrituresUIRulesBase.ConfirmationModificationModeReglementEvent += new EventHandler<ConfirmationEventArgs>(SaisieEcrituresUIRulesBase_ConfirmationModificationModeReglementEvent);
                try
                {
                    SaisieEcrituresUIRulesBase.MAJChangementModeReglementEcriture(ecritureUI);
                }
                finally
                {
                    SaisieEcrituresUIRulesBase.ConfirmationModificationModeReglementEvent -= new EventHandler<ConfirmationEventArgs>(SaisieEcrituresUIRulesBase_ConfirmationModificationModeReglementEvent);
                }
            }

            return bizres;
        }

        void SaisieEcrituresUIRulesBase_ConfirmationModificationModeReglementEvent(object sender, ConfirmationEventArgs e)
        {
            // No default button is given here; only an explicit Yes lets the change of payment
            // method go on.
            MessageBoxResult result = DialogBox.ShowMessage(ApplicationResources.Instance.GetString(e.RessourceId, e.RessourceParam()), MessageBoxButton.YesNo);
            e.Continuer = result == MessageBoxResult.Yes;
        }

        /// <summary>
        /// S2PRM_DR001 : Est-ce que le code TVA existe et autoliquidation ?
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="tvaId">Identifiant de la TVA concernée.</param>
        /// <returns><c>true</c> si tva ratachée et autoliquidation.</returns>
        public virtual BusinessResult<bool> EstTVARatacheAutoLiquidation(Guid dossierId, Guid tvaId)
        {
            return EcritureRules.EstTVARatacheAutoLiquidation(dossierId, tvaId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Initialiser les paramètres pour les écritures d'emprunts et de contrats.
        /// </summary>
        /// <param name="ecritureUI">Représentation UI de l'écriture.</param>
        /// <param name="mouvementUI">Représentation UI du mouvement  en cours.</param>
        /// <param name="sensMontant">Sens montant du mouvement.</param>
        /// <returns>Resultat métier avec les informations d'initialisation.</returns>
        public BusinessResult<InfoAlimentationEcriture> InitialiserParamEmpruntContrat(EcritureUI ecritureUI, MouvementUI mouvementUI, SensMontant sensMontant)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            return SaisieEcrituresRulesBase.InitialiserParamEmpruntContrat(RepresentationEcritureUI, RepresentationMvtUI, sensMontant, FournisseurDonneesEcriture);
        }


        /// <summary>
        /// Alimenter un mouvement pour une écriture d'emprunt et de contrat.
        /// </summary>
        /// <param name="mouvementUI">Représentation UI du mouvement.</param>
        /// <param name="infoAlimentationMouvement">Informations pour l'alimentation.</param>
        /// <param name="libelleMvt">Libelle du mouvement en cours.</param>
        /// <param name="colMtTVAVisible">Indique si la colonne montant TVA est visible.</param>
        /// <param name="tailleNoCompte">Taille maxi d'un numéro de compte.</param>
        /// <returns>Le résultat métier.</returns>
        public BusinessResult AlimenterMvtRembEmpruntContrat(MouvementUI mouvementUI, InfoAlimentationMouvement infoAlimentationMouvement, string libelleMvt, bool colMtTVAVisible, short tailleNoCompte)
        {
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return SaisieEcrituresRulesBase.AlimenterMvtRembEmpruntContrat(RepresentationMvtUI, infoAlimentationMouvement, libelleMvt, colMtTVAVisible, tailleNoCompte, FournisseurDonneesEcriture);
        }

        #region Méthodes issues de la déduplication en 2020 entre CALRETIAUI et compta defaut.

        /// <summary>
        /// S2ECR_DR027.1 : Modifier l'écriture avant de la sauvegarder.
        /// </summary>
        /// <param name="ecriture">Ecriture à modifier</param>
        /// <param name="ecritureLieeAUnModele">Indique si l'écriture provient d'un modèle.</param>
        /// <returns>Resultat métier avec atrue si mouvement de contrepartie créé.</returns>
        public BusinessResult<bool> ModifierEcritureAvantValidation(EcritureUI ecriture, bool ecritureLieeAUnModele)
        {
            return SaisieEcrituresUIRulesBase.ModifierEcritureAvantValidation(ecriture, ecritureLieeAUnModele, FournisseurDonneesEcriture);
        }


        #endregion

        /// <summary>
        /// S2ECR_DR170 : Déterminer les droits d'affichage de la méthode d'identification de la classe d'écriture d'un mouvement.
        /// </summary>
        /// <param name="ecritureUI">Ecriture avec représentation UI</param>
        /// <param name="mode">Mode d'affichage de la saisie des écritures</param>
        /// <returns>Le résultat métier.</returns>
        public virtual BusinessResult<RightType> DonnerDroitClasseEcritureMouvement(EcritureUI ecritureUI, ModeAffichageSaisieEcriture mode)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresUIRulesBase.DonnerDroitClasseEcritureMouvement(RepresentationEcritureUI, mode);
        }

        /// <summary>
        /// Contrôler modification de la classe écriture mouvement.
        /// </summary>
        /// <param name="mouvementUI">Mouvement à contrôler</param>
        /// <param name="ecritureUI">Ecriture du mouvement</param>
        /// <param name="etat">Etat de l'écriture</param>
        /// <param name="classeEcriture">Classe d'écriture à contrôler</param>
        /// <returns>Le résultat métier.</returns>
        internal virtual BusinessResult ControlerModifClasseEcriMouvement(MouvementUI mouvementUI, EcritureUI ecritureUI, EtatEcriture etat, ClasseEcriture classeEcriture)
        {
            if (etat == EtatEcriture.EnModification)
            {
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
                return SaisieEcrituresRulesBase.ControlerModifClasseEcriMouvement(RepresentationEcritureUI, RepresentationMvtUI, classeEcriture, FournisseurDonneesEcriture);
            }

            return new BusinessResult();
        }

        /// <summary>
        /// Contrôle d'une modification de l'information analytique.
        /// </summary>
        /// <param name="ecritureUI">Ecriture.</param>
        /// <param name="mouvementUI">Mouvement à contrôler.</param>
        /// <returns>Le résultat métier.</returns>
        internal virtual BusinessResult ControlerModifAnalytique(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            return SaisieEcrituresRulesBase.ControlerModifAnalytique(RepresentationEcritureUI, RepresentationMvtUI, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner le dernier numéro de pièce utilisable dans les critères des écritures en cours.
        /// </summary>
        /// <param name="ecriture">L'écriture de l'UI en cours.</param>
        /// <param name="eEcriturePrecedente">L'écriture de l'UI précédente.</param>
        /// <param name="listeEcrituresChargeesId">La liste des écritures chargées.</param>
        /// <returns>Le résultat métier contenant le no pièce.</returns>
        public virtual BusinessResult<string> DonnerDernierNoPieceUtilisable(EcritureUI ecriture, EcritureUI eEcriturePrecedente, List<Guid> listeEcrituresChargeesId)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecriture);
            // A local representation is used for the previous entry so that it does not overwrite
            // the current entry held in the shared field.
            RepresentationEcritureUI representationEcritureAEqualiser = new RepresentationEcritureUI();
            representationEcritureAEqualiser.InitialiserRepresentationEcritureUI(eEcriturePrecedente);

            bool sessionIdentique = SaisieEcrituresRulesBase.VerifierSessionJournalEcriture(
                RepresentationEcritureUI,
                representationEcritureAEqualiser,
                listeEcrituresChargeesId);

            return _saisieEcrituresRulesBase.DonnerDernierNoPieceUtilisable(RepresentationEcritureUI, representationEcritureAEqualiser, FournisseurDonneesEcriture, sessionIdentique);
        }

        /// <summary>
        /// Faire l'evaluation complementaire sur le cumul des debit.
        /// </summary>
        /// <param name="totalDebit">Le total debit sur lequel appliqué la plus-value.</param>
        /// <param name="operation">L'opération du debit.</param>
        /// <returns>Le résultat de l'évaluation sur le total debit.</returns>
        public virtual decimal? EvaluationComplementaireTotalDebit(decimal? totalDebit, EcritureUI operation)
        {
            // The base strategy returns the total unchanged; derived strategies can add to it.
            return totalDebit;
        }

        /// <summary>
        /// Faire l'evaluation complementaire sur le cumul des crédits
        /// </summary>
        /// <param name="totalCredit">Le total credit sur lequel appliqué la plus-value.</param>
        /// <param name="operation">L'opération du credit.</param>
        /// <returns>Le résultat de l'évaluation sur le total crédits.</returns>
        public virtual decimal? EvaluationComplementaireTotalCredit(decimal? totalCredit, EcritureUI operation)
        {
            return totalCredit;

        }

        /// <summary>
        /// Donner la devise par défaut.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="cptContrepartieId">Identifiant du compte de contrepartie.</param>
        /// <returns>Business result avec la devise par défaut.</returns>
        public BusinessResult<string> DonnerDeviseParDefaut(Guid dossierId, Guid exerciceId, Guid cptContrepartieId)
        {
            return SaisieEcrituresRulesBase.DonnerDeviseParDefaut(dossierId, exerciceId, cptContrepartieId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner la devise en cours.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="deviseId">Identifiant de la devise.</param>
        /// <returns>Business result avec devise en cours.</returns>
        public BusinessResult<DeviseEntreprise> DonnerDevise(Guid dossierId, string deviseId)
        {
            return InstanceFor<DeviseDataProvider>(DeviseDataProvider.DefaultDescription).DonnerDevise(dossierId, deviseId);
        }

        /// <summary>
        /// Evaluer l'affichage devise.
        /// </summary>
        /// <param name="deviseBase">Devise en cours.</param>
        /// <returns>Business result avec l'évaluation.</returns>
        public BusinessResult<RightType> EvaluerAffichageDevise(string deviseBase)
        {
            // Without a current company the currency column is made inaccessible.
            BusinessResult<RightType> result = null;
            Entreprise entrep = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise;

            if (entrep != null)
            {
                //Recherche de l'entreprise liée au dossier actif
                result = SaisieEcrituresRulesBase.EvaluerAffichageDevise(ControlerEntrepriseGereDevise(), entrep.Id, deviseBase, FournisseurDonneesEcriture);
            }
            else
            {
                result = new BusinessResult<RightType>();
                result.Value = RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// Evaluer le contrôle pour la colonne devise pour le produit CPT ou GCC.
        /// </summary>
        /// <returns>Vraie si la colonne est visible pour l'entreprise.</returns>
        public bool ControlerEntrepriseGereDevise()
        {
            bool entrepriseGereDevise = false;

            Entreprise entrep = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise;

            // Any missing link in the company data counts as a company without currency
            // management.
            if (entrep != null && entrep.Description != null && entrep.Description.InformationsComptables != null)
            {
                entrepriseGereDevise = entrep.Description.InformationsComptables.EstGestionDevise;
            }

            return entrepriseGereDevise;
        }

        /// <summary>
        /// Contrôle si la devise de l'entreprise est différente de l'euro.
        /// </summary>
        /// <param name="deviseBase">La devise de référence</param>
        /// <returns>Business result.</returns>
        public BusinessResult<bool> ControlerDeviseDifferenteDeviseBaseSurDossier(string deviseBase)
        {
            // The current company must not be null: its Id is read here.
            return SaisieEcrituresRulesBase.ControlerDeviseDifferenteDeviseBaseSurDossier(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise.Id, deviseBase, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Comparer deux devises.
        /// </summary>
        /// <param name="deviseBase">Devise du dossier.</param>
        /// <param name="deviseAComparer">Devise de l'écriture.</param>
        /// <returns>Vrai si les deux devises sont identiques.</returns>
        public bool ComparerDeviseAvecDeviseBase(string deviseBase, string deviseAComparer)
        {
            return SaisieEcrituresRulesBase.ComparerDeviseAvecDeviseBase(deviseBase, deviseAComparer);
        }

        /// <summary>
        /// Evaluer l'accès depuis la colonne cellule.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="cptContrepartieId">Identifiant du compte de contrepartie.</param>
        /// <param name="deviseBase">Devise en cours.</param>
        /// <returns>Business result avec l'accès.</returns>
        public BusinessResult<RightType> DonnerDroitDeviseCellule(Guid dossierId, Guid exerciceId, Guid cptContrepartieId, string deviseBase)
        {
            return SaisieEcrituresRulesBase.DonnerDroitDeviseCellule(dossierId, exerciceId, cptContrepartieId, deviseBase, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Evaluer l'accès depuis la colonne entête.
        /// </summary>
        /// <param name="ecriture">Ecriture representationUI.</param>
        /// <param name="estEcriEnModif">Indique si l'écriture est en modification.</param>
        /// <returns>Business result avec l'accès.</returns>
        public BusinessResult<RightType> DonnerDroitDeviseColonne(EcritureUI ecriture, bool estEcriEnModif)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecriture);
            return SaisieEcrituresRulesBase.DonnerDroitDeviseColonne(RepresentationEcritureUI, estEcriEnModif, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Evaluer l'accès depuis la colonne taux de change.
        /// </summary>
        /// <param name="deviseEcriture">Devise de l'écriture.</param>
        /// <param name="deviseBase">Devise de référence.</param>
        /// <param name="estTauxDetermine">Indique si le taux de change est déterminé.</param>
        /// <returns>Business result avec le droit.</returns>
        public BusinessResult<RightType> DonnerDroitTauxChangeCellule(string deviseEcriture, string deviseBase, bool estTauxDetermine)
        {
            return SaisieEcrituresRulesBase.DonnerDroitTauxChangeCellule(deviseEcriture, deviseBase, estTauxDetermine, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Contrôler la modification de la devise de l'ecritue.
        /// </summary>
        /// <param name="ecritureUI">Représentation de l'écriture.</param>
        /// <param name="etat">Etat de l'écriture.</param>
        /// <returns>Le business result avec le résultat métier.</returns>
        public BusinessResult ControlerModificationDeviseEcriture(EcritureUI ecritureUI, EtatEcriture etat)
        {
            var bizresult = new BusinessResult();

            if (etat == EtatEcriture.EnModification)
            {
                RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
                bizresult = SaisieEcrituresRulesBase.ControlerModificationDeviseEcriture(RepresentationEcritureUI, FournisseurDonneesEcriture);
            }

            return bizresult;
        }

        /// <summary>
        /// Donner le taux de change pour la devise sélectionnée.
        /// </summary>
        /// <param name="deviseArrivee">Identifiant de la devise sélectionnée.</param>
        /// <param name="dateReference">Date de réference pour la recherche de la devise.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Business result avec le taux de change.</returns>
        public BusinessResult<Decimal> DonnerTauxChangeParDefaut(string deviseArrivee, DateTime dateReference, Guid dossierId)
        {
            return SaisieEcrituresRulesBase.DonnerTauxChangeParDefaut(deviseArrivee, dateReference, dossierId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Donner la precision de la devise en cours.
        /// </summary>
        /// <param name="deviseId">Identifiant de la devise.</param>
        /// <returns>Business result avec la précision de la devise sélectionnée.</returns>
        public BusinessResult<short> DonnerPrecisionDevise(string deviseId)
        {
            return SaisieEcrituresRulesBase.DonnerPrecisionDeviseEcriture(deviseId, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Tester la saisie d'un taux de change.
        /// </summary>
        /// <param name="deviseEcriture">Devise de l'écriture.</param>
        /// <param name="tauxChangeATester">Taux de change en cours à tester.</param>
        /// <returns>Business result avec le résultat.</returns>
        public BusinessResult ControlerDeviseTauxChange(string deviseEcriture, decimal? tauxChangeATester)
        {
            return SaisieEcrituresRulesBase.ControlerTauxChangeObligatoire(deviseEcriture, tauxChangeATester, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Contrôler le changement de devise depuis l'écriture.
        /// </summary>
        /// <param name="ecritureUI">Représentation de l'écriture.</param>
        /// <param name="deviseArrivee">Devise sélectionnée.</param>
        /// <param name="dateReference">Date de référence.</param>
        /// <returns>Business result avec le résultat du changement de devise.</returns>
        public BusinessResult<bool> MajChangementDevise(EcritureUI ecritureUI, string deviseArrivee, DateTime dateReference)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            return SaisieEcrituresRulesBase.MajTauxChangeChangementDevise(RepresentationEcritureUI, deviseArrivee, dateReference, FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Contrôler le changement de devise depuis l'écriture.
        /// </summary>
        /// <param name="ecritureUI">Représentation de l'écriture.</param>
        /// <param name="nbDecimale">Nombre de décimales de la précision de la devise.</param>
        public void MajMontantAvecPrecision(EcritureUI ecritureUI, int nbDecimale)
        {
            this.RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            SaisieEcrituresUIRulesBase.MajMontantAvecPrecision(this.RepresentationEcritureUI, nbDecimale);
        }

        /// <summary>
        /// S2ECR_DR172 : Récapitulatif TVA saisie des écritures affichée selon paramètres et écriture en cours.
        /// </summary>
        /// <param name="ecritureUI">Ecriture en cours.</param>
        /// <param name="estEcriEnModif">Bouléen indique si l'écriture est en modificaiton.</param>
        /// <returns>Le résultat metier avec true ou false.</returns>
        public virtual BusinessResult<bool> EstRecapTvaAAfficherSelonParamEtEcriture(EcritureUI ecritureUI, bool estEcriEnModif)
        {
            // Base default: no VAT summary. The summary branches in this class only run in derived
            // strategies that override these methods.
            return new BusinessResult<bool>() { Value = false };
        }

        /// <summary>
        /// S2ECR_DR173 : Récapitulatif TVA saisie des écritures affichée selon paramètres.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours.</param>
        /// <returns>Le résultat metier avec true ou false.</returns>
        public virtual BusinessResult<bool> EstRecapTvaAAfficherSelonParametres(Guid dossierId)
        {
            return new BusinessResult<bool>() { Value = false };
        }

        /// <summary>
        /// Méthode permettant de savoir si le récapitulatif de TVA doit s'afficher selon l'écriture.
        /// </summary>
        /// <param name="ecritureUI">Ecriture en cours.</param>
        /// <param name="estEcriEnModif">Bouléen indique si l'écriture est en modificaiton.</param>
        /// <param name="masque">Masque de l'écriture.</param>
        /// <returns>Le résultat metier avec true ou false.</returns>
        public virtual BusinessResult<bool> EstRecapTvaAAfficherSelonEcriture(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture masque)
        {
            return new BusinessResult<bool>() { Value = false };
        }

        /// <summary>
        /// S2ECR_DR172.1 : Récapitulatif TVA saisie des écritures affichée dans le cas spécifique d'un solde auto.
        /// </summary>
        /// <param name="ecritureUI">Ecriture en cours.</param>
        /// <param name="estEcriEnModif">Bouléen indique si l'écriture est en modificaiton.</param>
        /// <param name="masque">Masque de l'écriture.</param>
        /// <returns>Le résultat metier avec true ou false.</returns>
        public virtual BusinessResult<bool> EstRecapTvaAAfficherCasSoldeAuto(EcritureUI ecritureUI, bool estEcriEnModif, MasqueSaisieEcriture masque)
        {
            return new BusinessResult<bool>() { Value = false };
        }

        /// <summary>
        /// Recalcule les montants de récap TVA en conséquence en fonction du changement de montants sur la ligne en cours.
        /// </summary>
        /// <param name="ecritureUI">Ecriture en cours.</param>
        /// <param name="ligne">Ligne à traiter.</param>
        /// <param name="montant">Montant en cours.</param>
        /// <returns>Le résultat métier.</returns>
        public virtual BusinessResult MettreAJourMontantsRecapTVA(EcritureUI ecritureUI, EcritureRecapTVA ligne, decimal? montant)
        {
            // The base strategy has no summary to update and returns an empty success.
            return new BusinessResult();
        }

        /// <summary>
        /// Détermine la liste des filtres des comptes.
        /// </summary>
        /// <param name="ecritureUI">Représentation de l'écriture en cours.</param>
        /// <param name="estRecapTVAAffiche">Booléen indiquant si le récap TVA est affiché ou non.</param>
        /// <returns>Liste de filtre.</returns>
        public virtual BusinessResult<List<Int16>> DeterminerListeFiltreCompte(EcritureUI ecritureUI, bool estRecapTVAAffiche)
        {
            RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            return SaisieEcrituresUIRulesBase.DeterminerListeFiltreCompte(_representationEcritureUI, estRecapTVAAffiche, FournisseurDonneesEcriture);
        }
	}
}
