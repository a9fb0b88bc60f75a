using System;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules
    {
        /// <summary>
        /// Contient les règles de l'écriture.
        /// </summary>
        private EcritureRules _ecritureRules;

        /// <summary>
        /// événement levé dans la méthode ModifierModeReglementPourTypeJournal afin d'afficher la question à l'utilisateur
        /// </summary>
        public event EventHandler<ConfirmationEventArgs> ConfirmationModificationModeReglementEvent;

        /// <summary>
        /// Cette méthode retourne les droits d'affichage du montant de contrepartie d'une cellule
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="cptContrepartieId">Id du compte de contrepartie</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>les droits d'affichage.</returns>
        public abstract BusinessResult<RightType> DonnerDroitsMontantContrepartieCellule(
            Guid dossierId,
            Guid exerciceId,
            Guid journalId,
            ProvenanceEcriture provenanceEcri,
            Guid? cptContrepartieId,
            IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture);

        /// <summary>
        /// Cette méthode retourne les droits d'affichage de la colonne du montant de contrepartie
        /// </summary>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>les droits d'affichage.</returns>
        public abstract BusinessResult<RightType> DonnerDroitsMontantContrepartieColonne(
            ProvenanceEcriture? provenance,
            Guid? dossierId,
            Guid? exerciceId,
            Guid? journalId,
            IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture);

        /// <summary>
        /// Casts MouvementUIRules to the entry-grid rules type; it is null when MouvementUIRules is
        /// of another type, and DonnerCouleurCodeJournal then fails on the colour lookup.
        /// </summary>
        public SaisieEcrituresMvtUIRulesBase SaisieEcrituresMvtUIRulesBase
        {
            get
            {
                return this.MouvementUIRules as SaisieEcrituresMvtUIRulesBase;
            }
        }

        /// <summary>
        /// Lazily creates one EcritureRules per instance and reuses it; there is no locking, so two
        /// threads reading it first at the same time may each build their own.
        /// </summary>
        public EcritureRules EcritureRules
        {
            get
            {
                if (_ecritureRules != null)
                    return _ecritureRules;

                _ecritureRules = new EcritureRules();
                return _ecritureRules;
            }
        }

        /// <summary>
        /// Donner les droits d'affichage du libellé du journal
        /// </summary>
        /// <param name="fournisseurDonnesEcriture">Le <see cref="IFournisseurDonneesSaisieEcriture" /> est utilisé pour accéder aux éléments de base de donnes</param>
        /// <returns>Les droits du libellé du journal</returns>
        public virtual BusinessResult<RightType> DonnerDroitJournalLibelle(IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            BusinessResult<ParamSaisieEcritures> paramEcrituresBR = fournisseurDonnesEcriture.DonnerParamEcriture();

            BusinessResult<RightType> result = new BusinessResult<RightType>();

            // The journal label shows read-only only in complete journal mode with the label
            // option on; a failed or empty settings lookup hides it.
            if (paramEcrituresBR.IsSuccess && paramEcrituresBR.Value != null &&
                paramEcrituresBR.Value.ModeAffichageJournal == ModeAffichageJournal.Complet && paramEcrituresBR.Value.AfficherLibelleJournal)
            {
                result.Value = RightType.ReadOnly;
            }
            else
            {
                result.Value = RightType.Hidden;
            }
            // The merge comes after Value is set, so settings errors are reported alongside the
            // fallback Hide.
            result.Merge(paramEcrituresBR);
            return result;
        }

        /// <summary>
        /// Donner le mode d'affichage du journal. Complet sauf pour la saisie mensuelle
        /// où le champ Journal n'est pas modifiable (OD Complet)
        /// </summary>
        /// <param name="fournisseurDonnesEcriture">Le <see cref="IFournisseurDonneesSaisieEcriture" /> est utilisé pour accéder aux éléments de base de donnes</param>
        /// <returns>Le mode de saisie</returns>
        public virtual BusinessResult<ModeAffichageJournal> DonnerModeAffichageJournal(IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            BusinessResult<ModeAffichageJournal> businessResult = new BusinessResult<ModeAffichageJournal>();
            BusinessResult<ParamSaisieEcritures> paramSaisieEcrituresBR = fournisseurDonnesEcriture.DonnerParamEcriture();
            // On failure or missing settings, Value keeps the enum default, and only the merged
            // messages show that the lookup failed.
            if (paramSaisieEcrituresBR.IsSuccess && paramSaisieEcrituresBR.Value != null)
            {
                businessResult.Value = paramSaisieEcrituresBR.Value.ModeAffichageJournal;
            }
            businessResult.Merge(paramSaisieEcrituresBR);
            return businessResult;
        }
        
        /// <summary>
        /// Cette méthode retourne le mode d'affichage de la colonne journal de la visionneuse.
        /// </summary>
        /// <returns>Le mode d'affichage de la colonne journal.</returns>
        public virtual ModeAffichageJournal DonnerModeAffichageJnlVisionneuse()
        {
            // The viewer always shows the journal column in complete mode, whatever the settings.
            return ModeAffichageJournal.Complet;
        }

        /// <summary>
        /// Cette méthode retourne le mode d'affichage du champ code journal de la zone entête en fonction du journal en cours 
        /// </summary>
        /// <param name="provenance">provenance de l'écriture</param>
        /// <param name="dossierId"> Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="fournisseurDonnesEcriture">Le <see cref="IFournisseurDonneesSaisieEcriture" /> est utilisé pour accéder aux éléments de base de donnes</param>
        /// <returns> Retourne un Lanlavik.Data.BusinessResult<ModeAffichageJournal> qui contient le mode d'affichage du journal</returns>
        public virtual BusinessResult<ModeAffichageJournal> DonnerModeAffichageJnlModification(
                                                             ProvenanceEcriture provenance,
                                                             Guid dossierId,
                                                             Guid exerciceId,
                                                             Guid journalId,
                                                             IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            BusinessResult<ModeAffichageJournal> modeAffichageJnlMRBR = new BusinessResult<ModeAffichageJournal>();

            BusinessResult<bool> estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(provenance, dossierId, exerciceId, journalId, fournisseurDonnesEcriture);
            modeAffichageJnlMRBR.Merge(estSaisieMensuelle);

            // Monthly entry restricts the journal code in the header. A failed check falls back to
            // Complet, and its messages stay in the result.
            if (modeAffichageJnlMRBR.IsSuccess && estSaisieMensuelle.Value)
            {
                modeAffichageJnlMRBR.Value = ModeAffichageJournal.Restrictif;
            }
            else
            {
                modeAffichageJnlMRBR.Value = ModeAffichageJournal.Complet;
            }

            return modeAffichageJnlMRBR;
        }

        /// <summary>
        /// Cette méthode retourne la brosse de le code journal en vérifiant s'il s'agit d'un OD ou non
        /// </summary>
        /// <param name="dossierId">identifiant du Dossier</param>
        /// <param name="exerciceId">identifiant de l'Exercice</param>
        /// <param name="journalId">identifiant du journal</param>
        /// <param name="fournisseur">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>un BusinessResult de type BrushStyle</returns>
        public virtual BusinessResult<SolidColorBrush> DonnerCouleurCodeJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<SolidColorBrush> result = new BusinessResult<SolidColorBrush>();
            // Transparent stays only if the colour lookup fails; on success it is replaced by the
            // mapped brush.
            result.Value = Brushes.Transparent;

            BusinessResult<CouleurBrosse> couleurBrosseBR = DonnerCouleurBrosseCodeJournal(dossierId, exerciceId, journalId, fournisseur);
            result.Merge(couleurBrosseBR);

            if (couleurBrosseBR.IsSuccess)
            {
                // Relies on SaisieEcrituresMvtUIRulesBase being non-null, so MouvementUIRules must
                // be of that type here.
                result.Value = SaisieEcrituresMvtUIRulesBase.CorrespondanceCouleurBrosseSolidColorBrush(couleurBrosseBR.Value);
            }

            return result;
        }

        /// <summary>
        /// Cette méthode retourne la brosse de le code journal en vérifiant s'il s'agit d'un OD ou non
        /// </summary>
        /// <param name="dossierId">identifiant du Dossier</param>
        /// <param name="exerciceId">identifiant de l'Exercice</param>
        /// <param name="journalId">identifiant du journal</param>
        /// <param name="fournisseur">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>un BusinessResult de type BrushStyle</returns>
        public virtual BusinessResult<CouleurBrosse> DonnerCouleurBrosseCodeJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<CouleurBrosse> result = new BusinessResult<CouleurBrosse>();

            BusinessResult<Journal> journalBR = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            result.Merge(journalBR);

            Journal journal = journalBR.Value;
            // Journals outside the OD class are red. OD journals, and a missing or failed journal
            // lookup, fall back to black.
            if (journalBR.IsSuccess && journalBR.Value != null && journal.ClasseEcriture != ClasseEcriture.Analytique)
            {
                result.Value = CouleurBrosse.Rouge;
            }
            else
            {
                result.Value = CouleurBrosse.Noir;
            }

            return result;
        }
        
        /// <summary>
        /// Cette méthode retourne les droits d'affichage des boutons de choix de la visualisation des mouvements (zone sortie journal).
        /// </summary>
        /// <param name="journalId">l'identifiant du journal</param>
        /// <param name="datePiece">la date d'écriture</param>
        /// <param name="fournisseur">le fournisseur de données</param>
        /// <returns>les droits d'affichage de boutons de visualisation des mouvements</returns>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageMouvement(Guid? journalId, DateTime? datePiece, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();

            // Without both a journal and a piece date the movement view buttons are read-only; a
            // null or empty Guid both count as missing.
            if (GuidHelper.IsNullOrEmpty(journalId) || datePiece == null)
            {
                result.Value = RightType.ReadOnly;
            }
            else
            {
                result.Value = RightType.Update;
            }

            return result;
        }

        /// <summary>
        /// Cette méthode retourne les droits d'affichage du libellé de la pièce
        /// </summary>
        /// <param name="fournisseurDonneesEcriture">le fournisseur de données de la base</param>
        /// <returns>les droits d'affichage</returns>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageLibellePiece(IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<ParamSaisieEcritures> paramSaisieEcrituresBR = fournisseurDonneesEcriture.DonnerParamEcriture();

            BusinessResult<RightType> result = new BusinessResult<RightType>();

            // The piece label is editable only when its entry is turned on in the settings;
            // otherwise it is hidden.
            if (paramSaisieEcrituresBR.IsSuccess && paramSaisieEcrituresBR.Value != null && paramSaisieEcrituresBR.Value.SaisieLibellePiece)
            {
                result.Value = RightType.Update;
            }
            else
            {
                result.Value = RightType.Hidden;
            }

            result.Merge(paramSaisieEcrituresBR);

            return result;
        }

        /// <summary>
        /// Donner les droits d'affichage du numéro de facture
        /// </summary>
        /// <param name="fournisseur">Le <see cref="IFournisseurDonneesSaisieEcriture" /> est utilisé pour accéder aux éléments de base de donnes</param>
        /// <returns>Les droits du numéro de facture</returns>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageNumeroFacture(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();

            BusinessResult<ParamSaisieEcritures> paramSaisieBR = fournisseur.DonnerParamEcriture();
            result.Merge(paramSaisieBR);

            // Compared with true explicitly; any other settings outcome hides the invoice number.
            if (paramSaisieBR.IsSuccess && paramSaisieBR.Value != null && paramSaisieBR.Value.AffichageNumeroFacture == true)
            {
                result.Value = RightType.Update;
            }
            else
            {
                result.Value = RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// Donner les droits d'affichage de la date de la facture
        /// </summary>
        /// <param name="fournisseur">Le <see cref="IFournisseurDonneesSaisieEcriture" /> est utilisé pour accéder aux éléments de base de donnes</param>
        /// <returns>Les droits de la date de la facture</returns>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageDateFacture(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();

            BusinessResult<ParamSaisieEcritures> paramSaisieBR = fournisseur.DonnerParamEcriture();
            result.Merge(paramSaisieBR);

            // Same rule as the invoice number: the invoice date is hidden unless its entry setting
            // is on.
            if (paramSaisieBR.IsSuccess && paramSaisieBR.Value != null && paramSaisieBR.Value.SaisieDateFacture == true)
            {
                result.Value = RightType.Update;
            }
            else
            {
                result.Value = RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// Cette méthode retourne les droits d'affichage des montants TVA d'une colonne de contrepartie dans le grid de saisie d'écriture.
        /// </summary>
        /// <param name="etat">l'état de l'élément de grid.</param>
        /// <param name="estColonneSupprimee">vrai si la colonne a été supprimée lors de l'enregistrement.</param>
        /// <param name="fournisseur">le fournisseur de données.</param>
        /// <returns>les droits d'affichage.</returns>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageMontantsTVAColonne(
            EtatEcriture etat,
            bool estColonneSupprimee,
            IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();
            result.Value = RightType.Hidden;

            // TVA amounts are offered only on columns not yet saved and not removed during save;
            // every other column keeps Hide without reading the settings.
            if (etat == EtatEcriture.Inexistant && // n'affiche que les colonnes non existantes
                !estColonneSupprimee)
            {
                // Paramètres généraux d'Ecritures.
                BusinessResult<ParamSaisieEcritures> paramSaisieBR = fournisseur.DonnerParamEcriture();
                result.Merge(paramSaisieBR);

                // Only a successful lookup that returns settings and turns on the TVA display
                // opens the amounts for writing.
                if (paramSaisieBR.IsSuccess && // on a reçu un retour sans problème
                    paramSaisieBR.Value != null && // il y a bien un retour pour les paramètres généraux
                    paramSaisieBR.Value.AffichageMontantsTVA) // Paramètre d'affichage des données TVA activé
                {
                    result.Value = RightType.Update;
                }
            }

            return result;
        }

        /// <summary>
        /// Cette méthode détermine les droits d'affichage de la date pivot dans la saisie d'écriture
        /// </summary>
        /// <param name="provenance">La provenance de l'écriture.</param>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <param name="exerciceId">Id de l'exercice en cours</param>
        /// <param name="journalId">Id du journal courant</param>
        /// <param name="fournisseur">Le fournisseur de données pour accéder aux éléments de la base</param>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageJourMouvement(ProvenanceEcriture provenance, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> day = new BusinessResult<RightType>();
            day.Value = RightType.Hidden;

            BusinessResult<bool> estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(provenance, dossierId, exerciceId, journalId, fournisseur);
            day.Merge(estSaisieMensuelle);

            // The day column shows only for monthly entry; a failed check hides it.
            if (day.IsSuccess && estSaisieMensuelle.Value)
            {
                day.Value = RightType.Update;
            }

            return day;
        }

        /// <summary>
        /// Cette méthode retourne les droits d'affichage du numéro de pièce
        /// </summary>
        /// <param name="etat">L'état de l'écriture</param>
        /// <param name="mode">Le mode de l'écriture</param>
        /// <param name="provenance">La provenance de l'écriture.</param>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <param name="exerciceId">Id de l'exercice en cours</param>
        /// <param name="journalId">Id du journal courant</param>
        /// <param name="fournisseur">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>les droits d'affichage.</returns>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageNoPieceMvt(EtatEcriture etat, ModeAffichageSaisieEcriture mode,  ProvenanceEcriture provenance, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> noPieceMvt = new BusinessResult<RightType>();
            noPieceMvt.Value = RightType.Hidden;

            BusinessResult<bool> estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(provenance, dossierId, exerciceId, journalId, fournisseur);
            noPieceMvt.Merge(estSaisieMensuelle);

            // Monthly entry always allows entering the piece number. Otherwise it stays hidden
            // except for a "Livre" journal that is being modified or entered in batch, where it is
            // read-only.
            if (noPieceMvt.IsSuccess && estSaisieMensuelle.Value)
            {
                noPieceMvt.Value = RightType.Update;
            }
            else
            {
                // The journal is read only when the entry is not monthly, so monthly entry costs
                // no journal lookup.
                BusinessResult<Journal> journalBR = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
                noPieceMvt.Merge(journalBR);

                // This tests the merged result, so an earlier failure from the monthly check also
                // keeps the number hidden.
                if (noPieceMvt.IsSuccess && journalBR.Value != null && journalBR.Value.TypeJournal == TypeJournal.Livre)
                {
                    // For a "Livre" journal in any other state or mode the number stays hidden.
                    if (etat == EtatEcriture.EnModification || mode == ModeAffichageSaisieEcriture.SaisieEnLot)
                    {
                        noPieceMvt.Value = RightType.ReadOnly;
                    }
                }
            }

            return noPieceMvt;
        }

        /// <summary>
        /// Cette méthode retourne les droits d'affichage du champ compte contrepartie dans les lignes d'entête
        /// </summary>
        /// <param name="dossierId">identifiant du Dossier</param>
        /// <param name="exerciceId">identifiant de l'Exercice</param>
        /// <param name="journalId">identifiant du journal</param>
        /// <param name="fournisseurDonneesEcriture">le fournisseur de données</param>
        /// <returns>les droits d'affichage.</returns>
        public virtual BusinessResult<RightType> DonnerDroitsCptContrepartieLigneEntete(
            Guid dossierId,
            Guid exerciceId,
            Guid journalId,
            IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();

            BusinessResult<ParamSaisieEcritures> paramSaisieBR = fournisseurDonneesEcriture.DonnerParamEcriture();
            result.Merge(paramSaisieBR);

            BusinessResult<RightType> maitreBR = DonnerDroitsCptContrepartieMaitre(
                dossierId,
                exerciceId,
                journalId,
                fournisseurDonneesEcriture);
            result.Merge(maitreBR);

            // The header-line field shows only when the master field is hidden, so the two never
            // show together. A failed master or settings lookup also hides it.
            if (maitreBR.IsSuccess && maitreBR.Value == RightType.Hidden && // le droit maitre est caché donc rien à afficher à l'écran
                paramSaisieBR.IsSuccess && paramSaisieBR.Value != null && paramSaisieBR.Value.AffichageCompteContrepartie)
            {
                // When the field is shown, the setting decides editability: Write if the offset
                // account may be entered, Read otherwise.
                if (paramSaisieBR.Value.SaisieCptContrepartie)
                {
                    result.Value = RightType.Update;
                }
                else
                {
                    result.Value = RightType.ReadOnly;
                }
            }
            else
            {
                result.Value = RightType.Hidden;
            }

            return result;
        }

        /// <summary>
        /// Cette méthode determine si le compte contrepartie sera affiché ou non
        /// </summary>
        /// <param name="dossierId">identifiant du Dossier</param>
        /// <param name="exerciceId">identifiant de l'Exercice</param>
        /// <param name="journalId">identifiant du journal</param>
        /// <param name="fournisseurDonneesEcriture">le fournisseur de données</param>
        /// <returns>true si visible, false sinon.</returns>
        public virtual BusinessResult<bool> EstCptContrepartieVisible(
            Guid dossierId,
            Guid exerciceId,
            Guid journalId,
            IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;

            //verifier les params ecritures en premier
            BusinessResult<ParamSaisieEcritures> paramSaisieBR = fournisseurDonneesEcriture.DonnerParamEcriture();
            result.Merge(paramSaisieBR);

            if (paramSaisieBR.IsSuccess && paramSaisieBR.Value != null)
            {
                if (paramSaisieBR.Value.AffichageCompteContrepartie)
                {
                    result.Value = true;
                }
                else if (paramSaisieBR.Value.ModeAffichageJournal == ModeAffichageJournal.Restrictif)
                {
                    //recuperer le journal pour verifier si on a un compte contrepartie
                    BusinessResult<Journal> journalBR = fournisseurDonneesEcriture.DonnerJournal(dossierId, exerciceId, journalId);
                    result.Merge(journalBR);

                    // Both null and empty Guid count as no offset account.
                    if (journalBR.IsSuccess && journalBR.Value != null && !GuidHelper.IsNullOrEmpty(journalBR.Value.CptContrepartieId))
                    {
                        result.Value = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Cette méthode retourne les droits d'affichage du champ compte contrepartie dans les lignes d'entête pour OD
        /// </summary>
        /// <param name="dossierId">identifiant du Dossier</param>
        /// <param name="exerciceId">identifiant de l'Exercice</param>
        /// <param name="journalId">identifiant du journal</param>
        /// <param name="fournisseurDonneesEcriture">le fournisseur de données</param>
        /// <returns>les droits d'affichage.</returns>
        public virtual BusinessResult<RightType> DonnerDroitsCptContrepartieMaitre(
            Guid dossierId,
            Guid exerciceId,
            Guid journalId,
            IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();

            BusinessResult<ParamSaisieEcritures> paramSaisieBR = fournisseurDonneesEcriture.DonnerParamEcriture();
            result.Merge(paramSaisieBR);

            BusinessResult<Journal> journalBR = fournisseurDonneesEcriture.DonnerJournal(dossierId, exerciceId, journalId);
            result.Merge(journalBR);

            // The master offset field exists only in restrictive journal mode and only for a
            // journal that was read; any failed lookup or other mode hides it.
            if (paramSaisieBR.IsSuccess && paramSaisieBR.Value != null &&
                paramSaisieBR.Value.ModeAffichageJournal == ModeAffichageJournal.Restrictif &&
                journalBR.IsSuccess && journalBR.Value != null)
            {
                //Si contrepartie car mode restrictif
                if (journalBR.Value.CptContrepartieId != null)
                {
                    result.Value = RightType.ReadOnly;
                }
                //sinon on cache la colonne du compte
                else
                {
                    result.Value = RightType.Hidden;
                }
            }
            else
            {
                result.Value = RightType.Hidden;
            }

            return result;
        }
        
        /// <summary>
        /// Déterminer les droits d'affichage des informations compte contrepartie
        /// </summary>
        /// <param name="compteContrepartieId">Id du compte de contrepartie</param>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="fournisseur">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>Les droits des informations du compte contrepartie</returns>
        public virtual BusinessResult<RightType> DonnerDroitInfosCompteContrepartie(Guid? compteContrepartieId, ProvenanceEcriture provenanceEcri, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> infosCptCourantBR = new BusinessResult<RightType>();
            infosCptCourantBR.Value = RightType.Hidden;

            // Without an offset account there is nothing to show, so this returns Hide before any
            // lookup.
            if (GuidHelper.IsNullOrEmpty(compteContrepartieId))
            {
                return infosCptCourantBR;
            }

            BusinessResult<bool> estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(provenanceEcri, dossierId, exerciceId, journalId, fournisseur);
            infosCptCourantBR.Merge(estSaisieMensuelle);

            // The non-monthly version: it opens the account info for writing only when the monthly
            // check succeeds and is false. Its monthly counterpart below does the reverse.
            if (infosCptCourantBR.IsSuccess && estSaisieMensuelle.Value == false)
            {
                infosCptCourantBR.Value = RightType.Update;
            }

            return infosCptCourantBR;
        }

        /// <summary>
        /// Déterminer les droits d'affichage de la colonne "n° mouvement contrepartie"
        /// </summary>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="fournisseurDonneesEcriture">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>Les droits des informations du compte contrepartie</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageNoPiece(ProvenanceEcriture? provenance, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<RightType> droitAffichageNoPieceBR = new BusinessResult<RightType>();
            // Write is the default when there is no provenance or the monthly-entry check fails;
            // only a confirmed monthly entry hides the number.
            RightType droitNoPiece = RightType.Update;

            BusinessResult<bool> estSaisieMensuelle = new BusinessResult<bool>();
            if (provenance.HasValue)
            {
                estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(provenance.Value, dossierId, exerciceId, journalId, fournisseurDonneesEcriture);
                droitAffichageNoPieceBR.Merge(estSaisieMensuelle);
            }

            // Without a provenance, estSaisieMensuelle stays a fresh result, which counts as
            // success with Value false, so the number keeps Write.
            if (estSaisieMensuelle.IsSuccess)
            {
                if (estSaisieMensuelle.Value)
                {
                    droitNoPiece = RightType.Hidden;
                }
                else
                {
                    droitNoPiece = RightType.Update;
                }
            }

            droitAffichageNoPieceBR.Value = droitNoPiece;

            return droitAffichageNoPieceBR;
        }

        /// <summary>
        /// Déterminer les droits d'affichage des informations compte contrepartie pour la saisie mensuelle
        /// </summary>
        /// <param name="compteContrepartieId">Id du compte de contrepartie</param>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="fournisseur">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>Les droits des informations du compte contrepartie</returns>
        public virtual BusinessResult<RightType> DonnerDroitInfosCompteContrepartieMensuel(Guid? compteContrepartieId, ProvenanceEcriture provenanceEcri, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> infosCptMensuelBR = new BusinessResult<RightType>();
            infosCptMensuelBR.Value = RightType.Hidden;

            if (GuidHelper.IsNullOrEmpty(compteContrepartieId))
            {
                return infosCptMensuelBR;
            }

            BusinessResult<bool> estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(provenanceEcri, dossierId, exerciceId, journalId, fournisseur);
            infosCptMensuelBR.Merge(estSaisieMensuelle);

            // Write only for a confirmed monthly entry with an offset account; every other case
            // keeps Hide.
            if (estSaisieMensuelle.IsSuccess && estSaisieMensuelle.Value)
            {
                infosCptMensuelBR.Value = RightType.Update;
            }

            return infosCptMensuelBR;
        }

        /// <summary>
        /// Déterminer la visibilité par défaut des informations compte contrepartie
        /// </summary>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="fournisseur">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>Les droits des informations du compte contrepartie</returns>
        public virtual BusinessResult<bool> DonnerVisibiliteParDefautInfosCompteContrepartie(ProvenanceEcriture provenanceEcri, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> infosCompteVisibleBR = new BusinessResult<bool>();

            BusinessResult<bool> estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(provenanceEcri, dossierId, exerciceId, journalId, fournisseur);
            infosCompteVisibleBR.Merge(estSaisieMensuelle);

            // When EstSaisieMensuelle fails, its Value is whatever it left, usually false, so
            // visibility defaults to true; the failure is still carried in the merged messages.
            infosCompteVisibleBR.Value = !estSaisieMensuelle.Value;

            return infosCompteVisibleBR;
        }

        /// <summary>
        /// Déterminer la visibilité par défaut des informations compte contrepartie pour la saisie mensuelle
        /// </summary>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="fournisseur">Le fournisseur de données pour accéder aux éléments de la base</param>
        /// <returns>Les droits des informations du compte contrepartie</returns>
        public virtual BusinessResult<bool> DonnerVisibiliteParDefautInfosCompteContrepartieMensuelle(ProvenanceEcriture provenanceEcri, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> infosCompteVisibleBR = new BusinessResult<bool>();

            // This call returns the inverse of the monthly-entry flag, so negating it again gives
            // true exactly for monthly entry. Example: monthly entry gives false from the call,
            // and true here.
            BusinessResult<bool> estSaisieMensuelle = DonnerVisibiliteParDefautInfosCompteContrepartie(provenanceEcri, dossierId, exerciceId, journalId, fournisseur);
            infosCompteVisibleBR.Merge(estSaisieMensuelle);

            // Double negation, so a failed lookup gives false here where the non-monthly version
            // gives true.
            infosCompteVisibleBR.Value = !estSaisieMensuelle.Value;

            return infosCompteVisibleBR;
        }

        /// <summary>
        /// Cette méthode retourne  le titre de la saisie d'écriture.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="fournisseurDonneesEcriture">fournisseur de données saisie d'écriture</param>
        /// <param name="contexte">contexte de la saisie d'écriture</param>
        /// <returns>le titre</returns>
        public virtual BusinessResult<string> ObtenirTitreForm(Guid dossierId, IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture, ContexteSaisieEcriture contexte)
        {
            // l'objet BusinessResult conserve tous les messages
            BusinessResult<string> titreForm = new BusinessResult<string>();

            // obtenir le code de l'exercice courant
            Lanlavik.Data.BusinessResult<Exercice> exerciceCourantBR = fournisseurDonneesEcriture.DonnerExercice(dossierId, fournisseurDonneesEcriture.DonnerExerciceIdCourant());
            // The title is still built when the fiscal year lookup fails. The year code is then
            // empty, and the failure travels with the title in the merged result.
            titreForm.Merge(exerciceCourantBR);
            string codeExerciceCourant = exerciceCourantBR.IsSuccess && exerciceCourantBR.Value != null ? exerciceCourantBR.Value.CodeAlpha : string.Empty;

            // obtenir le préfixe
            string prefixeTitre = ObtenirPrefixeTitreForm(contexte.ModeAffichage);

            // obtenir le nom du type de saisie d'écriture
            string nomTitre = ObtenirNomTitreForm(contexte.ModeAffichage, contexte.MasqueSaisieEcriture);

            // construire le titre
            titreForm.Value = ObtenirTitreForm(prefixeTitre, nomTitre, codeExerciceCourant);

            // Its Value is the full title from the three-part overload; prefix and name depend
            // only on the display mode and entry mask in the context.
            return titreForm;
        }
    }
}
