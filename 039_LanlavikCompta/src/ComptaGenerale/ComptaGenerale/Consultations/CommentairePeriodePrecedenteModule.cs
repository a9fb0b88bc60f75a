/*
 * Loads and saves the free comments attached either to an account or to a revision branch for one
 * chosen period, shown in a modal. ChargementModale takes the entity from the parameter object and
 * records in _estCommentaireRevision whether it came from the revision screen. It then loads the
 * period, assigns PeriodeId, and fills the header and label from the account or, through
 * ChargeInfoBranche, from the branch. Each change of PeriodeId first goes through
 * PeriodeIdProperty_Changing, which saves pending edits and, for revision calls, checks the
 * period. PeriodeIdProperty_Changed then reloads the comment list from ICommentaireService or
 * IRevisionService and sets whether it can be edited. Saving goes through Manager_SaveExecuted
 * into SauvegarderCommentaire, which picks the service from the entity's
 * EstAppelDepuisEcranRevision flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Module fonctionnel de consultation des commentaires des périodes précédentes
    /// </summary>
    public class CommentairePeriodePrecedenteModule : UIItemModule<CommentairesCompteUI, CommentairesCompteUIView>
    {
        /// <summary>
        /// Indique si les commentaires sont des commentaires de révision
        /// </summary>
        private bool _estCommentaireRevision { get; set; }

        #region Propriétés
        /// <summary>
        /// Valeur de <see cref="EnteteLibelleCompteOuBranche"/>
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<CommentairesCompteUI>>.ViewValueProperty<CommentairePeriodePrecedenteModule, String> EnteteLibelleCompteOuBrancheProperty =  new ViewBase<ItemOfEntity<CommentairesCompteUI>>.ViewValueProperty<CommentairePeriodePrecedenteModule, String>("EnteteLibelleCompteOuBranche");

        /// <summary>
        /// Entête du compte ou de la branche
        /// </summary>
        public String EnteteLibelleCompteOuBranche
        {
            // Set from a resource string by ChargementModale in the account case, or by
            // ChargeInfoBranche in the branch case.
            get { return base.GetValue(EnteteLibelleCompteOuBrancheProperty); }
            set { base.SetValue(EnteteLibelleCompteOuBrancheProperty, value); }
        }

        /// <summary>
        /// Valeur de <see cref="LibelleDate"/>
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<CommentairesCompteUI>>.ViewValueProperty<CommentairePeriodePrecedenteModule, String> LibelleDateProperty =  new ViewBase<ItemOfEntity<CommentairesCompteUI>>.ViewValueProperty<CommentairePeriodePrecedenteModule, String>("LibelleDate");

        /// <summary>
        /// Entête de la colonne de la zone de saisie libre du commentaire.
        /// </summary>
        public String LibelleDate
        {
            get { return base.GetValue(LibelleDateProperty); }
            set { base.SetValue(LibelleDateProperty, value); }
        }

        /// <summary>
        /// Valeur de <see cref="LibelleCompteOuBranche"/>
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<CommentairesCompteUI>>.ViewValueProperty<CommentairePeriodePrecedenteModule, String> LibelleCompteOuBrancheProperty =  new ViewBase<ItemOfEntity<CommentairesCompteUI>>.ViewValueProperty<CommentairePeriodePrecedenteModule, String>("LibelleCompteOuBranche");

        /// <summary>
        /// Libellé du compte ou de la branche.
        /// </summary>
        public String LibelleCompteOuBranche
        {
            // Filled by IntituleCompteOuBranche, so it is the empty string when neither an account
            // nor a branch could be loaded.
            get { return base.GetValue(LibelleCompteOuBrancheProperty); }
            set { base.SetValue(LibelleCompteOuBrancheProperty, value); }
        }

        /// <summary>
        /// Valeur de <see cref="PeriodeId"/>
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<CommentairesCompteUI>>.ViewValueProperty<CommentairePeriodePrecedenteModule, Guid> PeriodeIdProperty =  new ViewBase<ItemOfEntity<CommentairesCompteUI>>.ViewValueProperty<CommentairePeriodePrecedenteModule, Guid>("PeriodeId");

        /// <summary>
        /// Id de la période de consultation
        /// </summary>
        public Guid PeriodeId
        {
            // The Changing and Changed handlers attached in the constructor hang on this property,
            // so every assignment, including the one in ChargementModale, runs the period check
            // and the comment reload.
            get { return base.GetValue(PeriodeIdProperty); }
            set { base.SetValue(PeriodeIdProperty, value); }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Initialisation d'une instance de <see cref="CommentairePeriodePrecedenteModule"/>
        /// </summary>
        public CommentairePeriodePrecedenteModule()
        {
            // A save through the manager ends in SauvegarderCommentaire, and its result decides
            // the success the manager sees.
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            // Changing can refuse the proposed period by setting Handled or adding an error;
            // Changed then reloads comments for the accepted value.
            PeriodeIdProperty.Changing += PeriodeIdProperty_Changing;
            PeriodeIdProperty.Changed += PeriodeIdProperty_Changed;
            // Sets the lookup filter each time the period lookup is initialised.
            PeriodeLookupModule.LookupEvents[PeriodeIdProperty].Initialize += CommentairePeriodePrecedenteModule_Initialize;
        }
        #endregion

        #region Methodes

        /// <summary>
        ///  Initialisation du lookup.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void CommentairePeriodePrecedenteModule_Initialize(object sender, InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI> e)
        {
            // The lookup shows start and end dates, offers both periods and situations, and is
            // limited to the current dossier.
            e.Params.EstAffichageDateDebutEtFin = true;
            e.Params.EstPeriode = true;
            e.Params.EstSituation = true;
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
        }

        /// <summary>
        /// Permet de contrôler la valeur saisie quand on choisit une période.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeriodeIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<CommentairesCompteUI>, CommentairePeriodePrecedenteModule, Guid> e)
        {
            if (this.CurrentItem.IsEditing)
            {
                // Choosing another period while edits are pending saves them first, so the
                // comments of the old period are not lost when the list is reloaded. A failed
                // save keeps the period.
                e.Handled = !Manager.SaveExecutedDefault(this);
            }
            // The check runs only for calls from the revision screen, where the chosen period must
            // not be the one ending on the working fiscal year's end date.
            if (this.CurrentItem.EstAppelDepuisEcranRevision == true)
            {
                //Contrôle uniquement fin de période, car validator attributs ne permet pas la comparaison à une valeur du modèle de la liste des périodes
                var resultPeriodeTravail = this.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).DonnerPeriodeTravail(EntreeComptaUIContext.DefaultContext.DossierId, TypePeriodeTravail.Exercice);

                // If the working fiscal year cannot be read or is null, no check is made and the
                // proposed period passes.
                if (this.CheckBusinessResult(resultPeriodeTravail) && resultPeriodeTravail.Value != null)
                {
                    // Finds the period whose end date equals the working year's end; a null
                    // DateFin becomes DateTime.MinValue through GetValueOrDefault.
                    var resultPeriode = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParDtFin(EntreeComptaUIContext.DefaultContext.DossierId, resultPeriodeTravail.Value.DateFin.GetValueOrDefault());
                    // Merging copies any error of the second load into the first result, so one
                    // CheckBusinessResult covers both loads.
                    resultPeriodeTravail.Merge(resultPeriode);

                    if (this.CheckBusinessResult(resultPeriodeTravail) && resultPeriode.Value != null)
                    {
                        // The comparison applies only when the entity already carries a
                        // PeriodeSituationId.
                        if (!GuidHelper.IsNullOrEmpty(e.EntityView.CurrentEntity.PeriodeSituationId))
                        {
                            // Example: if the working year ends on date D, proposing the id of the
                            // period ending on D adds a DonneeIncorrecte error to the change; any
                            // other period passes.
                            if (GuidHelper.IsEqual(resultPeriode.Value.Id, e.ProposedValue))
                            {
                                //Message : La période sélectionnée doit absolument être une période précedente.
                                e.BusinessResult.AddError(() => e.ProposedValue, COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.CommentairePeriodePrecedenteForm.ConsultExerciceP"));
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Changement de période
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeriodeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<CommentairesCompteUI>, CommentairePeriodePrecedenteModule, Guid> e)
        {
            // The finally block turns the wait status off on every path, including both early
            // returns.
            Wait.EnableWaitStatus();
            try
            {
                //Récupération de la période sélectionnée
                var resultPeriodeChargee = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(EntreeComptaUIContext.DefaultContext.DossierId, e.CurrentValue);

                // When the period cannot be loaded, the list, ids and edit state stay as they were
                // and no refresh happens.
                if (!this.CheckBusinessResult(resultPeriodeChargee))
                {
                    return;
                }

                // Reloads only when the new value differs from the entity's ExerciceId, which this
                // handler sets to the last loaded period, and PeriodeId is not empty; choosing the
                // same period again or clearing it only refreshes the item.
                if (!GuidHelper.IsEqual(e.CurrentValue, this.CurrentItem.ExerciceId) && !GuidHelper.IsNullOrEmpty(this.PeriodeId))
                {
                    TypeCommentaireAttendu typeCommentaireAttendu;

                    // Prest entities get only internal comments; all others get only client
                    // comments.
                    if (CurrentEntity.EstPrest)
                    {
                        typeCommentaireAttendu = TypeCommentaireAttendu.SeulementInterne;
                    }
                    else
                    {
                        typeCommentaireAttendu = TypeCommentaireAttendu.SeulementClient;
                    }

                    // Starts with an empty list so the revision path can append converted items;
                    // the account path replaces the whole result.
                    var resultListeCommentaire = new BusinessResult<List<CompteCommentairePeriode>>
                    {
                        Value = new List<CompteCommentairePeriode>()
                    };

                    if (!_estCommentaireRevision)
                    {
                        // Comments are loaded for CompteId, or Guid.Empty when it is null.
                        resultListeCommentaire = Lanlavik.ServiceModel.ServiceProviderHelper<ICommentaireService>.Instance.ChargerListeCompteCommentairePeriode(EntreeComptaUIContext.DefaultContext.DossierId, this.PeriodeId, this.CurrentItem.CompteId.GetValueOrDefault(), typeCommentaireAttendu);
                    }
                    else
                    {
                        ///Récupérer liste commentaire revision via le web service revisionservices
                        var loProgTrvPerioBrancheCommentaireList = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionService>.Instance.ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(EntreeComptaUIContext.DefaultContext.DossierId, this.PeriodeId, this.CurrentItem.IdFonctionnelBranche.GetValueOrDefault(), typeCommentaireAttendu);
                        // Merge carries the service's errors into resultListeCommentaire, whose
                        // Value stays the empty list filled below.
                        resultListeCommentaire.Merge(loProgTrvPerioBrancheCommentaireList);
                        if (resultListeCommentaire.IsSuccess && !EnumerableHelper.IsNullOrEmpty(loProgTrvPerioBrancheCommentaireList.Value))
                        {
                            foreach (var lloProgTrvPerioBrancheCommentaire in loProgTrvPerioBrancheCommentaireList.Value)
                            {
                                // Each branch comment is converted to CompteCommentairePeriode, so
                                // both paths fill the same list type.
                                resultListeCommentaire.Value.Add(ProgTrvBrancheUITransformation.ProgTrvPerioBrancheCommentaireVersCompteCommentairePeriode(lloProgTrvPerioBrancheCommentaire));
                            }
                        }
                    }

                    // On failure the previous list and ids stay untouched and the item is not
                    // refreshed.
                    if (!this.CheckBusinessResult(resultListeCommentaire))
                    {
                        return;
                    }
                    //Récupér les commentaires et le stocker dans la Ui

                    CurrentEntity.ListeCommentaire.Clear();
                    // Clear then AddRange replaces the contents of the existing list rather than
                    // swapping the list object.
                    CurrentEntity.ListeCommentaire.AddRange(resultListeCommentaire.Value);
                    // Remembers the loaded period, so a later change to the same value skips the
                    // reload.
                    CurrentEntity.ExerciceId = e.CurrentValue;
                    CurrentEntity.PeriodeId = PeriodeId;

                    // Comments of a closed period become read-only; any other state makes them
                    // editable.
                    if (resultPeriodeChargee.Value.EtatPeriodeId == EtatPeriode.Close)
                    {
                        CurrentEntity.EstModifiable = false;
                    }
                    else
                    {
                        CurrentEntity.EstModifiable = true;
                    }
                }
                // Runs whether or not a reload took place, so the view shows the entity's current
                // values.
                this.CurrentItem.Refresh();
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Sauvegarde des commentaires libres
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Saves the entity of the current item; e.Success follows CheckBusinessResult, so a
            // failed save is reported back to the manager.
            var result = SauvegarderCommentaire(this.CurrentItem.Entity);
            e.Success = this.CheckBusinessResult(result);
        }

        /// <summary>
        /// Chargement de la liste des commentaires périodes existantes
        /// </summary>
        /// <param name="paramCommentaireModale"></param>
        public void ChargementModale(ParamCommentaireModale paramCommentaireModale)
        {
            // The modal works on the entity passed in, so the loaded list and edits land on that
            // same object.
            CurrentEntity = paramCommentaireModale.CommentairesCompteUIPrecedent;

            // Must be set before PeriodeId is assigned below, because the Changed handler reads it
            // to choose between the comment service and the revision service.
            _estCommentaireRevision = paramCommentaireModale.CommentairesCompteUIPrecedent.EstAppelDepuisEcranRevision;

            // Stays an empty result when the entity has no period, in which case no period is
            // loaded.
            var resultPeriodeChargee = new BusinessResult<Periode>();


            //Recherche de la période sélectionnée
            if (!GuidHelper.IsNullOrEmpty(this.CurrentEntity.PeriodeId))
            {
                resultPeriodeChargee = this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(EntreeComptaUIContext.DefaultContext.DossierId, CurrentEntity.PeriodeId);

                if (!this.CheckBusinessResult(resultPeriodeChargee))
                {
                    return;
                }
            }

            this.PeriodeId = CurrentEntity.PeriodeId;

            // Client comment display is off for Prest entities, matching the internal-only
            // comments loaded for them.
            if (CurrentEntity.EstPrest)
            {
                CurrentItem.EstAffCmtClient = false;
            }
            else
            {
                CurrentItem.EstAffCmtClient = true;
            }
            // Account case, for calls that do not come from the revision screen.
            if (paramCommentaireModale.CommentairesCompteUIPrecedent.EstAppelDepuisEcranRevision == false)
            {
                var resultCompteChargee = new BusinessResult<Compte>();
                // Without a period the account is not loaded, its result keeps a null Value, and
                // the label falls back to the empty string.
                if (!GuidHelper.IsNullOrEmpty(this.CurrentEntity.PeriodeId))
                {
                    // The account is looked up in the fiscal year of the loaded period.
                    resultCompteChargee = this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(EntreeComptaUIContext.DefaultContext.DossierId, resultPeriodeChargee.Value.ExerciceId, CurrentEntity.CompteId.GetValueOrDefault());
                    // Merged into the period result so one check covers both loads.
                    resultPeriodeChargee.Merge(resultCompteChargee);

                    if (!this.CheckBusinessResult(resultPeriodeChargee))
                    {
                        return;
                    }
                }
                //Affectation de la ligne titre

                EnteteLibelleCompteOuBranche = DonnerEnteteLibelleCompteOuBranche(true);

                //Intitulé du compte ou branche

                LibelleCompteOuBranche = IntituleCompteOuBranche(resultCompteChargee.Value, null);
            }
            else
            {
                // Branch case: header and label come from the revision branch instead of an
                // account.
                ChargeInfoBranche();
            }

            // On sette la propriété EstModale à vrai dans la UI
            CurrentItem.SetValueWithoutEdit(CommentairesCompteUIView.EstModaleProperty, true);
            this.CurrentItem.Refresh();
            // The totals are declared on the comment list only after the refresh.
            CommentairesCompteUIView.DeclarerDataTotals(this.CurrentItem.ListeCommentaire);
        }

        /// <summary>
        /// ChargeInfoBranche
        /// </summary>
        private void ChargeInfoBranche()
        {
            // Stays empty when the entity has no period; the null Value then gives an empty label.
            var resultProgTrvPerioBranchechargee = new BusinessResult<ProgTrvPerioBranche>();
            if (!GuidHelper.IsNullOrEmpty(CurrentEntity.PeriodeId))
            {
                // The branch is looked up by its functional id within the entity's period.
                resultProgTrvPerioBranchechargee = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionService>.Instance.ChargerProgTrvPerioBrancheDepuisIdFonctionnel(EntreeComptaUIContext.DefaultContext.DossierId, CurrentEntity.PeriodeId, CurrentEntity.IdFonctionnelBranche.GetValueOrDefault(), false);
                if (!CheckBusinessResult(resultProgTrvPerioBranchechargee))
                {
                    return;
                }
            }

            //Affectation de la ligne titre

            EnteteLibelleCompteOuBranche = DonnerEnteteLibelleCompteOuBranche(false);

            //Intitulé du compte ou branche

            LibelleCompteOuBranche = IntituleCompteOuBranche(null, resultProgTrvPerioBranchechargee.Value);
        }


        /// <summary>
        /// Donner Entete Libelle Compte Ou Branche
        /// </summary>
        /// <param name="estEnteteCompte"></param>
        /// <returns></returns>
        private static string DonnerEnteteLibelleCompteOuBranche(bool estEnteteCompte)
        {
            // True gives the account header, false the branch header.
            if (estEnteteCompte)
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.CommentairePeriodePrecedenteForm.CommentaireCompte");
            }
            return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.CommentairePeriodePrecedenteForm.EnteteBranche");
        }

        /// <summary>
        /// Intitule Compte Ou Branche
        /// </summary>
        /// <param name="loCompte"></param>
        /// <param name="loProgTrvBranche"></param>
        /// <returns></returns>
        private static string IntituleCompteOuBranche(Compte loCompte, ProgTrvPerioBranche loProgTrvBranche)
        {
            // The account label needs both info parts; for example account 401000 with label
            // Fournisseurs gives "401000 - Fournisseurs." with a trailing dot.
            if (loCompte != null && loCompte.CompteInfosBase != null && loCompte.CompteInfosExercice != null)
            {
                return loCompte.CompteInfosBase.Compte + " - " + loCompte.CompteInfosExercice.Libelle + ".";
            }
            // Reached only when the account is missing or incomplete, so an account always wins
            // over a branch.
            if (loProgTrvBranche != null)
            {
                // The branch label starts with " - ", then the resource text of TypeBranche, the
                // display code and the label, such as " - <type> - A1 - Stocks".
                return " - " + EnumHelper.GetResourceString(loProgTrvBranche.TypeBranche) + " - " + loProgTrvBranche.CodeAffichage + " - " + loProgTrvBranche.Libelle;
            }
            // Neither an account nor a branch was available.
            return string.Empty;
        }

        /// <summary>
        /// Enregistre le commentaire libre
        /// </summary>
        public BusinessResult SauvegarderCommentaire(CommentairesCompteUI commentairesCompteUI)
        {
            var result = new BusinessResult();

            var loListeCompteCommentaireLibre = new List<CompteCommentairePeriode>();

            TypeCommentaireAttendu typeCommentaireAttendu;

            // Prest entities save only non-client comments with a non-null Libelle under
            // CommentaireInternePourProgTrv; others save every comment with a non-null Libelle
            // under SeulementClient, so rows with a null text are dropped in both cases.
            if (commentairesCompteUI.EstPrest)
            {
                typeCommentaireAttendu = TypeCommentaireAttendu.CommentaireInternePourProgTrv;
                loListeCompteCommentaireLibre = commentairesCompteUI.ListeCommentaire.FindAll(p => p.Commentaire.EstCommentaireClient == false && p.Commentaire.Libelle != null);
            }
            else
            {
                typeCommentaireAttendu = TypeCommentaireAttendu.SeulementClient;
                loListeCompteCommentaireLibre = commentairesCompteUI.ListeCommentaire.FindAll(p => p.Commentaire.Libelle != null);
            }

            // When ExerciceId is empty nothing is sent and the empty result created above is
            // returned.
            if (!GuidHelper.IsNullOrEmpty(commentairesCompteUI.ExerciceId))
            {
                if (!commentairesCompteUI.EstAppelDepuisEcranRevision)
                {       //Appel de la méthode mère
                    // The account path requires CompteId to have a value, since it is read through
                    // Value.
                    result = Lanlavik.ServiceModel.ServiceProviderHelper<ICommentaireService>.Instance.EnregistrerListeCompteCommentairePeriode(EntreeComptaUIContext.DefaultContext.DossierId, commentairesCompteUI.PeriodeId, commentairesCompteUI.CompteId.Value, typeCommentaireAttendu, loListeCompteCommentaireLibre);
                }
                else
                {
                    var loListeProgTrvPerioBrancheCommentaire = new List<ProgTrvPerioBrancheCommentaire>();
                    foreach (var loCompteCommentairePeriode in loListeCompteCommentaireLibre)
                    {
                        // Each comment is converted back to the branch comment type, with the
                        // domain id taken from this module's context.
                        loListeProgTrvPerioBrancheCommentaire.Add(ProgTrvBrancheUITransformation.CompteCommentairePeriodeVersProgTrvPerioBrancheCommentaire(loCompteCommentairePeriode, (Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this)).IdDomaine));
                    }
                    // The branch is identified by IdFonctionnelBranche, or Guid.Empty when it is
                    // null.
                    result = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.IRevisionService>.Instance.EnregistrerListeCommentairePourModaleComPeriode(EntreeComptaUIContext.DefaultContext.DossierId, commentairesCompteUI.PeriodeId, commentairesCompteUI.IdFonctionnelBranche.GetValueOrDefault(), typeCommentaireAttendu, loListeProgTrvPerioBrancheCommentaire);
                }
            }
            // Holds the result of whichever service ran, or the empty result when no save was
            // attempted.
            return result;
        }

        #endregion
    }
}
