/*
 * Handles the lock-exercise notifications, the renumbering of movement lines, the base currency,
 * copying values between lines, and the display rights of several columns in the entry-input
 * module. Most rights methods start from RightType.None and ask EcritureStrategieBase for a
 * BusinessResult. They pass it to CheckBusinessResult, then use its Value. The fixed-asset methods
 * check the movements of the current entry through the same strategy. Once a creation succeeds,
 * they set the movement's EstCreationImmoRealisee flag, which the next eligibility check reads.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Threading;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using System;
using Lanlavik.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using System.Windows.Markup;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
    {
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created on first access, so every caller, including
                // TraiterMessagesRecus, gets the same instance already set to listen for
                // LockExercice messages.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.LockExercice;
                }
                return _notificationManager;
            }
        }

        public void TraiterMessagesRecus()
        {
            // Goes through the property rather than the field, so the manager and its message
            // filter exist even if nothing has read the property yet.
            NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// Gives each movement from index onward the number of its position plus one. For example,
        /// index 2 sets the third movement's NoOrdre to 3, the fourth to 4, and so on. The loop
        /// stops at the first movement that fails validation or throws IWWarningException; that
        /// movement is not closed with EndEdit, and the movements after it keep their previous
        /// numbers.
        /// </summary>
        public void RenumeroterMouvementsSuiteInsertion(int index)
        {
            // RenumerotationMvtEnCours stays active for the whole loop, and the finally block
            // removes it even when an exception other than IWWarningException escapes.
            States.Include(RenumerotationMvtEnCours);

            try
            {
                // Count is read again on every pass, so the bound follows the list as it is at
                // that moment.
                for (int mvtCompt = index; mvtCompt < CurrentItems.CurrentItem.ListeMouvement.Count; mvtCompt++)
                {
                    try
                    {
                        MouvementUIView mvt = CurrentItems.CurrentItem.ListeMouvement[mvtCompt];
                        mvt.BeginEdit();

                        mvt.NoOrdre = mvtCompt + 1;
                        // Validation runs after the new number is set, so the number itself is
                        // part of what gets checked before EndEdit commits it.
                        if (mvt.Validate(CultureInfo.CurrentUICulture))
                        {
                            mvt.EndEdit();
                        }
                        else
                        {
                            break;
                        }
                    }
                    catch (IWWarningException)
                    {
                        break;
                    }
                }
            }
            finally
            {
                States.Exclude(RenumerotationMvtEnCours);
            }
        }

        /// <summary>
        /// The default currency is read once from the EntreeComptaUIContext and cached. While the
        /// cached value is null or empty, each call reads the context again.
        /// </summary>
        public string DonnerDeviseBase()
        {
            if (string.IsNullOrEmpty(_deviseBase))
            {
                _deviseBase = UIContextBase<EntreeComptaUIContext>.GetContext(this).DeviseParDefautId;
            }

            return _deviseBase;
        }

        /// <summary>
        /// Opens an edit and copies DatePiece into DateFacture; EndEdit is not called here.
        /// </summary>
        internal virtual void RecopieDateFacture(EcritureUIView ecriture)
        {
            ecriture.BeginEdit();
            ecriture.DateFacture = ecriture.DatePiece;
        }

        /// <summary>
        /// Copies the counterpart amount from the line just before the current one. For example, at
        /// position 3 the source is element 2. At position 0 there is no previous line, so nothing
        /// happens.
        /// </summary>
        internal virtual void RecopieMontantContrepartie(TypeMontant typeMontant)
        {
            if (CurrentItems.CurrentPosition > 0)
            {
                EcritureUIView itemCourant = CurrentItems.CurrentItem;
                if (itemCourant != null) 
                {
                    EcritureUIView ligneRecopiee = CurrentItems.ElementAt(CurrentItems.CurrentPosition - 1);
                    if (ligneRecopiee != null)
                    {
                        itemCourant.BeginEdit();
                        // EcritureUIRules decides, from typeMontant, how the current line's amount
                        // is set from the copied line; the edit opened above is not closed here.
                        EcritureUIRules.ValoriserMontantContrepartie(typeMontant, itemCourant, ligneRecopiee);
                    }
                }
            }

        }

        /// <summary>
        /// Defaults the movement-label lookup to auto-completion; subclasses can override it.
        /// </summary>
        public virtual LookupDisplayMode LibelleMvtLookupMode
        {
            get { return LookupDisplayMode.AutoComplete; }
        }

        /// <summary>
        /// Contrôle si l'écriture est modifiable par l'utilisateur.
        /// </summary>
        protected virtual bool ControlerModificationPossibleEcriture(EcritureUIView ecriture)
        {
            // The base module allows every entry to be modified; subclasses can restrict this.
            return true;
        }

        /// <summary>
        /// Reports the module's active states to whoever raises the event. ChangementExercice is
        /// added while InitialisationSuiteChangementExo is active. AjoutMvtAutoRecapTVA is added
        /// only while AjoutMouvementAutoEnCours is active and the VAT summary is shown.
        /// </summary>
        private void SaisieEcrituresRulesBase_EtatEnCoursEvent(object sender, EtatEnCoursEventArgs e)
        {
            if (States.IsActive(InitialisationSuiteChangementExo))
            {
                e.ListeEtat.Add(EtatEnCoursEcriture.ChangementExercice);
            }
            if (States.IsActive(AjoutMouvementAutoEnCours) && EstRecapTVAAAfficher)
            {
                e.ListeEtat.Add(EtatEnCoursEcriture.AjoutMvtAutoRecapTVA);
            }
        }

        /// <summary>
        /// Moves the focus to the counterpart-account column of the given entry by raising
        /// PositionnerFocusEcriture; a null entry leaves the focus unchanged.
        /// </summary>
        public void PlacementFocusReleverBancaire(EcritureUIView ItemAPositionner)
        {
            if (ItemAPositionner != null)
            {
                PositionnementFocusEcriture positionFocus = new PositionnementFocusEcriture(ItemAPositionner, SaisieEcriColonneFocalisableEcriture.EcritureCptContrepartieId);
                PositionnerFocusEcriture(this, new PositionnerFocusEcritureEventArgs { PositionEcriture = positionFocus });
            }
        }

        protected virtual bool AutoriseChangementPositionnementApresEclaterMontant()
        {
            // Allows repositioning after an amount is split; subclasses can forbid it.
            return true;
        }

        #region State

        public State RecopieVersLeBasPropEtat
        {
            get { return recopieVersLeBasPropEtat; }
        }

        #endregion
        #region Rights

        /// <summary>
        /// Stored in the AffichageDeviseRightTypeProperty dependency property rather than a field.
        /// </summary>
        public virtual RightType AffichageDeviseRightType
        {
            get { return GetValue<RightType>(AffichageDeviseRightTypeProperty); }
            set { SetValue(AffichageDeviseRightTypeProperty, value); }
        }
        public virtual RightType DroitAffichageDevise
        {
            // The base module grants no right to display the currency.
            get { return RightType.None; }
        }

        /// <summary>
        /// Returns RightType.None when there are no entries or no entry is given. A failed business
        /// result is checked but Value is still returned.
        /// </summary>
        public virtual RightType DonneRightTypeCodeTVA(EcritureUIView ecritureUIView)
        {
            RightType retour = RightType.None;
            if (CurrentItems != null && CurrentItems.HasElement() && ecritureUIView != null)
            {
                // The rights are worked out from the entry's UpdatingEntity, not from the view
                // itself.
                BusinessResult<RightType> retourDroit = EcritureStrategieBase.DonnerDroitsCodeTVATauxTVA(ecritureUIView.UpdatingEntity);
                CheckBusinessResult(retourDroit);
                retour = retourDroit.Value;
            }
            return retour;
        }

        /// <summary>
        /// Gives RightType.None when there are no entries; otherwise it returns the strategy's
        /// Value even if CheckBusinessResult reports a failure.
        /// </summary>
        public virtual RightType DonneRightTypeMvtTVA(EtatEcriture etat, bool supprimerColMtTVA)
        {
            RightType retour = RightType.None;
            if (CurrentItems != null && CurrentItems.HasElement())
            {
                BusinessResult<RightType> retourDroit = EcritureStrategieBase.AfficherMontantsTVAColonne(etat, supprimerColMtTVA);
                CheckBusinessResult(retourDroit);
                retour = retourDroit.Value;
            }
            return retour;
        }

        /// <summary>
        /// With no current entry, the module's DossierId, ExerciceId and JournalMaitreId are used
        /// with a null provenance; otherwise the values come from the current entry. If the check
        /// fails, the result stays RightType.None.
        /// </summary>
        public virtual RightType DonneDroitNoPiece()
        {
            RightType retour = RightType.None;
            ProvenanceEcriture? provenance;
            Guid dossierId;
            Guid exerciceId;
            Guid journalId;
            if ((CurrentItems == null) || (CurrentItems.CurrentItem == null))
            {
                provenance = null;
                dossierId = DossierId;
                exerciceId = ExerciceId;
                journalId = JournalMaitreId;
            }
            else
            {
                provenance = CurrentItems.CurrentItem.ProvenanceEcriture;
                dossierId = CurrentItems.CurrentItem.DossierId;
                exerciceId = CurrentItems.CurrentItem.ExerciceId;
                journalId = CurrentItems.CurrentItem.JournalId;
            }

            BusinessResult<RightType> retourDroit = EcritureStrategieBase.DonnerDroitAffichageNoPiece(provenance,dossierId, exerciceId, journalId);
            if (CheckBusinessResult(retourDroit))
            {
                retour = retourDroit.Value;
            }
            return retour;
        }

        public virtual RightType DonneDroitDateFacture()
        {
            RightType retour = RightType.None;
            // Bordereau input always gets RightType.None for the invoice date; other input types
            // get the strategy's Value, whatever the check returns.
            if (ContexteSaisieCourant.TypeSaisieEcriture != TypeSaisieEcriture.SaisieBordereau)
            {
                BusinessResult<RightType> retourDroit = EcritureStrategieBase.AfficherDateFacture();
                CheckBusinessResult(retourDroit);
                retour = retourDroit.Value;
            }
            return retour;
        }

        public virtual RightType DonneDroitLibellePiece()
        {
            RightType retour = RightType.None;
            // Unlike the TVA and invoice-date rights, the Value is used here only when the check
            // succeeds; otherwise None is returned.
            BusinessResult<RightType> retourDroit = EcritureStrategieBase.AfficherLibellePiece();
            if (CheckBusinessResult(retourDroit))
            {
                retour = retourDroit.Value;
            }
            return retour;
        }

        public virtual RightType DonneRightTypeLibelleMouvement(EcritureUI ecritureUI, bool estEcritureEnModification)
        {
            RightType retour = RightType.None;
            BusinessResult<RightType> retourDroit;
            // The entry is passed to the strategy only when it is being modified and is not null;
            // in every other case the strategy gets null.
            if (estEcritureEnModification && ecritureUI != null)
            {
                retourDroit = EcritureStrategieBase.DonnerDroitsMouvementLibelle(ecritureUI, estEcritureEnModification); 
            }
            else
            {
                retourDroit = EcritureStrategieBase.DonnerDroitsMouvementLibelle(null, estEcritureEnModification);
            }
            
            
            if (CheckBusinessResult(retourDroit))
            {
                retour = retourDroit.Value;
            }
            return retour;
        }
        #endregion

        /// <summary>
        /// Returns true as soon as the strategy gives RightType.None for one movement of the
        /// current entry. It returns false when there is no current entry, when its dossier or
        /// exercise id is empty, when its movement list is null, or when no movement gives None.
        /// </summary>
        public bool OuvrirCreationImmoWebPossible()
        {
            bool retourOK = false;
            if (CurrentItems != null && CurrentItems.CurrentItem != null && !GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.DossierId) && !GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.ExerciceId))
            {
                if (CurrentItems.CurrentItem.ListeMouvement != null)
                {
                    EcritureStrategieBase strategie = EcritureStrategieBase;
                    foreach (MouvementUIView mvt in CurrentItems.CurrentItem.ListeMouvement)
                    {
                        // The "fixed asset already created" flag comes from the line in the loop,
                        // so each line is checked against its own flag.
                        BusinessResult<RightType> retourDroit = strategie.DonnerDroitCreationImmo(CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, mvt.CompteId, mvt.MontantDebit, mvt.MontantCredit, strategie.DonnerEtatEcriture(CurrentItems.CurrentItem), mvt.EstCreationImmoRealisee);
                        CheckBusinessResult(retourDroit);
                        if (retourDroit.Value.Equals(RightType.None))
                        {
                            retourOK = true;
                            break;
                        }
                    }
                }
            }

            return retourOK;
        }

        /// <summary>
        /// Uses OuvrirCreationImmoPossible, then asks the user to confirm before launching the
        /// creation for the selected movement of the current entry.
        /// </summary>
        protected virtual void OuvertureCreationImmo()
        {
            if (OuvrirCreationImmoPossible())
            {
                if (SaisieImmobilisationHelper.EstCreationImmobilisationConfirmeeAvecMessage())
                {
                    var retourApp = SaisieImmobilisationHelper.LancerOuvertureCreationImmobilisationDelphiSaisiePiece(
                        CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity, CurrentItems.CurrentItem.UpdatingEntity,
                        FournisseurDonneesEcriture);

                    if (CheckBusinessResult(retourApp))
                    {
                        // Marks the movement once the launch succeeds, so the next
                        // OuvrirCreationImmoWebPossible call passes the flag for this line to the
                        // strategy.
                        CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstCreationImmoRealisee = true;
                    }
                }
            }
        }
    }
}
