/*
 * Copy, cut and paste of a branch's three conditions (automatic visa, manual visa, visibility) and
 * editing of the manual-visa memo, all acting on the module's selected branch,
 * BrancheSelectionnee. The command parameter is compared with CONDI_VISA_AUTO, CONDI_VISA_MANUEL
 * or CONDI_VISIBILITE to pick the target condition. ConditionCopiee is the shared state: copy and
 * cut fill it, and paste reads it. Copy needs no right, but cut and paste act only when
 * DroitModificationCaracteristiques is RightType.Update. RafraichirAffichage reloads the first
 * version and its branches from IParamProgTravailService.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using System;
    using System.Linq;

    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
    using Lanlavik.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;

    /// <content>Programme de travail : branche : module.</content>
    public partial class ParamBrancheProgTravailModule : UIListModule<ProgTrvBranche, ProgTrvBrancheView>, IContexteInitialiseur<ContexteParamBrancheProgTrv>, IFournisseurFiltreEvolueCompta, IFournisseurDictionnaire, IArbreDeBranche
    {
        /// <summary>Commande d'ouverture du mémo.</summary>
        public ViewCommand OuvrirMemoCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(OuvrirMemoCommandProperty);
            }
        }

        /// <summary>Commande permettant de copier une condition.</summary>
        public ViewCommand CopierConditionCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(CopierConditionCommandProperty);
            }
        }

        /// <summary>Commande permettant de couper une condition.</summary>
        public ViewCommand CouperConditionCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(CouperConditionCommandProperty);
            }
        }

        /// <summary>Commande permettant de coller une condition.</summary>
        public ViewCommand CollerConditionCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(CollerConditionCommandProperty);
            }
        }

        /// <summary>Commande permettant de supprimer une condition.</summary>
        public ViewCommand SupprimerConditionCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(SupprimerConditionCommandProperty);
            }
        }

        /// <summary>
        /// Reloads ListeVersion[0] and its branch list, then selects the first displayed branch.
        /// ListeVersion must have at least one element, and First() throws when
        /// BranchesPourAffichage is empty.
        /// </summary>
        private static void RafraichirAffichage(ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // The pending edit is cancelled first, so unsaved changes are dropped rather than left
            // on entities that the reload replaces.
            if (e.EntityView.EditState != EditState.None)
            {
                e.EntityView.CancelEdit();
            }

            // Only the first version is reloaded, using both its Id and its DomaineId.
            BusinessResult<VersionProgTravail> businessResult = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerVersion(e.EntityView.ProgrammeCourant.ListeVersion[0].Id, e.EntityView.ProgrammeCourant.ListeVersion[0].DomaineId);
            // If CheckBusinessResult rejects the result or the value is null, nothing is replaced
            // and the current display stays as it is.
            if (e.EntityView.CheckBusinessResult(businessResult) && businessResult.Value != null)
            {
                e.EntityView.ProgrammeCourant.ListeVersion[0] = businessResult.Value;
                // The branch query reads Id and DomaineId from the version that was just stored at
                // index 0, so branches match the reloaded version.
                BusinessResult<System.Collections.Generic.List<ProgTrvBranche>> branches = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTrvBranche(e.EntityView.ProgrammeCourant.ListeVersion[0].Id, e.EntityView.ProgrammeCourant.ListeVersion[0].DomaineId);
                if (e.EntityView.CheckBusinessResult(branches) && branches.Value != null)
                {
                    // The existing CurrentEntities list is emptied and refilled in place rather
                    // than replaced by a new list.
                    e.EntityView.CurrentEntities.Clear();
                    e.EntityView.CurrentEntities.AddRange(branches.Value);
                    e.EntityView.Refresh();
                    // Listeners of MiseAJourBranches are told after Refresh, so they see the new
                    // branch list.
                    if (e.EntityView.MiseAJourBranches != null)
                    {
                        e.EntityView.MiseAJourBranches(e.EntityView, new MajBrancheProgTrvEventArgs());
                    }

                    e.EntityView.BrancheSelectionnee = e.EntityView.BranchesPourAffichage.First();
                }
            }
        }

        /// <summary>
        /// Opens the memo dialog on the manual-visa message and passes the modification right. It
        /// writes back only on an OK result with a changed text.
        /// </summary>
        private static void OuvrirMemoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            string messageContentAfterEdit;
            // The branch is only touched when the dialog returns OK and the text actually
            // differs, so an unchanged memo does not start an edit.
            if (UIFormProxy<SaisieMemoFormProxy>.Instance.OuvrirSaisieMemo(e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Message, e.EntityView.DroitModificationCaracteristiques, out messageContentAfterEdit) == DialogResult.OK && !string.Equals(e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Message, messageContentAfterEdit))
            {
                // BeginEdit comes before the assignment, so the new message is set inside an edit
                // on the manual-visa condition.
                e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.BeginEdit();
                e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Message = messageContentAfterEdit;
            }
        }

        /// <summary>
        /// Stores the UpdatingEntity of the chosen condition in ConditionCopiee. Copying checks no
        /// right. An unrecognised parameter leaves ConditionCopiee as it was.
        /// </summary>
        private static void CopierConditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            if (e.Parameter.Equals(CONDI_VISA_AUTO))
            {
                // Automatic and manual visa conditions are reached through their Condition member.
                // The visibility condition is ConditionAffichage itself.
                e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.UpdatingEntity;
            }
            else if (e.Parameter.Equals(CONDI_VISA_MANUEL))
            {
                e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.UpdatingEntity;
            }
            else if (e.Parameter.Equals(CONDI_VISIBILITE))
            {
                e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.UpdatingEntity;
            }

            // A condition with no AssistantCondition empties ConditionCopiee, and paste then does
            // nothing because it needs a non-null ConditionCopiee.
            if (e.EntityView.ConditionCopiee.AssistantCondition == null)
            {
                e.EntityView.ConditionCopiee = null;
            }
        }

        /// <summary>
        /// Cut works like copy, then empties the source condition. Without RightType.Update the
        /// whole handler does nothing, and ConditionCopiee is left untouched.
        /// </summary>
        private static void CouperConditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            if (e.EntityView.DroitModificationCaracteristiques == RightType.Update)
            {
                if (e.Parameter.Equals(CONDI_VISA_AUTO))
                {
                    // The displayed text is cleared first. ConditionCopiee is captured before the
                    // condition is reset on the next lines.
                    e.EntityView.ContenuConditionVisaAutomatique = string.Empty;
                    e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.UpdatingEntity;
                    // The emptied state is written twice: a new empty AssistantCondition on
                    // Entity, then SetValues with a fresh FiltreEvolueCompta whose
                    // AssistantCondition is also empty.
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.Entity.AssistantCondition = new System.Collections.Generic.List<FilterElement>();
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.SetValues(new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta() { AssistantCondition = new System.Collections.Generic.List<FilterElement>() }, true);
                }
                else if (e.Parameter.Equals(CONDI_VISA_MANUEL))
                {
                    e.EntityView.ContenuConditionVisaManuel = string.Empty;
                    e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.UpdatingEntity;
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.Entity.AssistantCondition = new System.Collections.Generic.List<FilterElement>();
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.SetValues(new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta() { AssistantCondition = new System.Collections.Generic.List<FilterElement>() }, true);
                }
                else if (e.Parameter.Equals(CONDI_VISIBILITE))
                {
                    e.EntityView.ContenuConditionVisibilite = string.Empty;
                    e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.UpdatingEntity;
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.Entity.AssistantCondition = new System.Collections.Generic.List<FilterElement>();
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.SetValues(new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta() { AssistantCondition = new System.Collections.Generic.List<FilterElement>() }, true);
                }

                // Same rule as in copy: a captured condition without an AssistantCondition list
                // leaves nothing to paste.
                if (e.EntityView.ConditionCopiee.AssistantCondition == null)
                {
                    e.EntityView.ConditionCopiee = null;
                }
            }
        }

        /// <summary>
        /// Paste needs RightType.Update and a non-null ConditionCopiee. The label is computed
        /// before the parameter is checked, so a failed label blocks every target.
        /// </summary>
        private static void CollerConditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            if (e.EntityView.DroitModificationCaracteristiques == RightType.Update && e.EntityView.ConditionCopiee != null)
            {
                // The copied AssistantCondition is serialised with
                // FiltreEvolueComptaRules.SerialiserFiltreEvolue. That text is turned into a
                // readable label that becomes the displayed content of the target condition.
                BusinessResult<string> libelle = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(e.EntityView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueComptaRules.SerialiserFiltreEvolue(e.EntityView.ConditionCopiee.AssistantCondition), e.EntityView);
                if (e.EntityView.CheckBusinessResult(libelle))
                {
                    if (e.Parameter.Equals(CONDI_VISA_AUTO))
                    {
                        // An automatic visa condition is pasted only while EstActifCondiVisaAuto
                        // is set on the branch properties being edited. For example, with that
                        // flag false, the label is computed but nothing changes.
                        if (e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.Proprietes.UpdatingEntity.EstActifCondiVisaAuto)
                        {
                            e.EntityView.ContenuConditionVisaAutomatique = libelle.Value;
                            // The target's AssistantCondition is reset to an empty list before
                            // SetValues copies in the clipboard condition.
                            e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.Entity.AssistantCondition = new System.Collections.Generic.List<FilterElement>();
                            e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.SetValues(e.EntityView.ConditionCopiee, true);
                            // After pasting, ConditionCopiee points to the target's UpdatingEntity
                            // rather than to the source it was copied from.
                            e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.UpdatingEntity;
                            return;
                        }
                    }
                    else if (e.Parameter.Equals(CONDI_VISA_MANUEL))
                    {
                        // Same rule for the manual visa: if EstActifCondiVisaManuel is false,
                        // nothing changes.
                        if (e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.Proprietes.UpdatingEntity.EstActifCondiVisaManuel)
                        {
                            e.EntityView.ContenuConditionVisaManuel = libelle.Value;
                            e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.Entity.AssistantCondition = new System.Collections.Generic.List<FilterElement>();
                            e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.SetValues(e.EntityView.ConditionCopiee, true);
                            e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.UpdatingEntity;
                            return;
                        }
                    }
                    else if (e.Parameter.Equals(CONDI_VISIBILITE))
                    {
                        // Unlike the two visa conditions, the visibility condition has no
                        // activation flag and is always pasted once the label succeeds.
                        e.EntityView.ContenuConditionVisibilite = libelle.Value;
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.Entity.AssistantCondition = new System.Collections.Generic.List<FilterElement>();
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.SetValues(e.EntityView.ConditionCopiee, true);
                        e.EntityView.ConditionCopiee = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.UpdatingEntity;
                    }
                }
            }
        }
    }
}
