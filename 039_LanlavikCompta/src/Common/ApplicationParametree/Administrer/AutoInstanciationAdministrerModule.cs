using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module pour l'administration des entités <see cref="AutoInstanciation"/>
    /// </summary>
    /// <remarks>
    /// <para>Membre hérité de <see cref="UIModuleBase"/> :</para>
    /// <para>- Commandes :</para>
    /// <para>&#9;- <see cref="UIModuleBase.AddCommand"/> : Commande pour ajouter une donnée.</para>
    /// <para>&#9;- <see cref="UIModuleBase.ConfirmCommand"/> : Commande de confirmation.</para>
    /// <para>&#9;- <see cref="UIModuleBase.DeleteCommand"/> : Commande pour supprimer une donnée.</para>
    /// <para>&#9;- <see cref="UIModuleBase.HelpCommand"/> : Commande pour accéder à l'aide du module.</para>
    /// <para>&#9;- <see cref="UIModuleBase.ResetCommand"/> : Commande pour ignorer les modifications en cours.</para>
    /// <para>&#9;- <see cref="UIModuleBase.SaveCommand"/> : Commande pour enregistrer les données.</para>
    /// <para>&#9;- <see cref="UIModuleBase.SearchCommand"/> : Commande d'affichage de l'indicateur de recherche d'une donnée par combobox.</para>
    /// <para>- Evènements </para>
    /// <para>&#9;- <see cref="BusinessObjectBase.UpdatePropertyChangedEvent"/> : Evènement standard associé à la modification d'une propriété modifiable.</para>
    /// <para>&#9;- <see cref="EntityViewBase.CanUpdatePropertyChangedEvent"/> : Evènement de gestion des droits d'accès sur propriété levé dans les contrôles.</para>
    /// </remarks>
    public class AutoInstanciationAdministrerModule : UIListModule<AutoInstanciation, AutoInstanciationView>
    {
        #region CommandProperties
        /// <summary>
        /// Propriété de la commande <see cref="AppliquerFiltreCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<AutoInstanciationAdministrerModule> AppliquerFiltreCommandProperty =
            new ViewCommandProperty<AutoInstanciationAdministrerModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute);

        /// <summary>
        /// Propriété de la commande <see cref="AnnulerFiltreCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<AutoInstanciationAdministrerModule> AnnulerFiltreCommandProperty =
            new ViewCommandProperty<AutoInstanciationAdministrerModule>("AnnulerFiltreCommand", AnnulerFiltreCommandProperty_Execute);

        /// <summary>
        /// Propriété de la commande <see cref="SaisieFormuleCheminCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<AutoInstanciationAdministrerModule> SaisieFormuleCheminCommandProperty =
            new ViewCommandProperty<AutoInstanciationAdministrerModule>("SaisieFormuleCheminCommand", SaisieFormuleCheminCommandProperty_Execute);
        
        /// <summary>
        /// Propriété de la commande <see cref="SaisieFormuleConditionCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<AutoInstanciationAdministrerModule> SaisieFormuleConditionCommandProperty =
            new ViewCommandProperty<AutoInstanciationAdministrerModule>("SaisieFormuleConditionCommand", SaisieFormuleConditionCommandProperty_Execute);
        #endregion

        #region PropertiesSets
        /// <summary>
        /// Id du module.
        /// </summary>
        private const string _idModule = "xFAIM";

        /// <summary>
        /// Propriété de la propriété <see cref="AffichageAvertissementFiltre"/>.
        /// </summary>
        public static readonly ViewValueProperty<AutoInstanciationAdministrerModule, DataInformationBlockDisplayMode> AffichageAvertissementFiltreProperty =
            new ViewValueProperty<AutoInstanciationAdministrerModule, DataInformationBlockDisplayMode>("AffichageAvertissementFiltre");

        /// <summary>
        /// Propriété de la propriété <see cref="FiltreListeActionDeclenchement"/>.
        /// </summary>
        public static readonly ViewValueProperty<AutoInstanciationAdministrerModule, List<EnumTypeEvenementDeclencheur>> FiltreListeActionDeclenchementProperty =
            new ViewValueProperty<AutoInstanciationAdministrerModule, List<EnumTypeEvenementDeclencheur>>("FiltreListeActionDeclenchement");

        /// <summary>
        /// Propriété de la propriété <see cref="FiltreListeClasseMetierId"/>.
        /// </summary>
        public static readonly ViewValueProperty<AutoInstanciationAdministrerModule, List<Guid>> FiltreListeClasseMetierIdProperty =
            new ViewValueProperty<AutoInstanciationAdministrerModule, List<Guid>>("FiltreListeClasseMetierId");
        
        #endregion

        #region PrivateMembers
        /// <summary>
        /// le gestionnaire de notification
        /// </summary>
        private NotificationManager? _notificationManager;
        #endregion

        #region Constructor
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="AutoInstanciationAdministrerModule"/>
        /// </summary>
        public AutoInstanciationAdministrerModule() : base(UIModuleBaseOptions.ReadOnly)
        {
            //Evènement standard
            AutoInstanciationView.AutoInstanciationViewInstance.Initialized += AutoInstanciationViewInstance_Initialized;
            // The handlers are attached before LoadExecutedDefault below, so the first load
            // already runs through them.
            AutoInstanciationView.AutoInstanciationViewInstance.Validating += AutoInstanciationViewInstance_Validating;
            AutoInstanciationView.ActionDeclenchementProperty.Changed += ActionDeclenchementProperty_Changed;
			AutoInstanciationView.ListeParamAutoInstanciationProperty.DeleteItems += ListeParamAutoInstanciationProperty_DeleteItems;
            AutoInstanciationView.ListeParamAutoInstanciationProperty.DeleteRequestMessage += ListeParamAutoInstanciationProperty_DeleteRequestMessage;
            ParamAutoInstanciationView.ParamAutoInstanciationViewInstance.SetDefaultValues += ParamAutoInstanciationViewInstance_SetDefaultValues;
            ParamAutoInstanciationView.ParamAutoInstanciationViewInstance.Validating += ParamAutoInstanciationViewInstance_Validating;
            ParamAutoInstanciationView.DateDebutApplicationProperty.Changing += DateDebutApplicationProperty_Changing;
            ParamAutoInstanciationView.DateDebutApplicationProperty.Changed += DateDebutApplicationProperty_Changed;
            FiltreListeActionDeclenchementProperty.Changed += FiltreListeActionDeclenchementProperty_Changed;
            FiltreListeClasseMetierIdProperty.Changed += FiltreListeClasseMetierIdProperty_Changed;
            //Evènement loupe
            ParamEcranLookupModule.LookupEvents[AutoInstanciationView.EcranIdProperty].Initialize += ParamEcranLookupModule_Initialize;
            //Initialisation de l'UIModule
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            // The first load happens in the constructor, after all the handlers are wired.
            Manager.LoadExecutedDefault(this);
        }
        #endregion

        #region Manager
        /// <summary>
        /// Evénement de chargement du Module.
        /// </summary>
        /// <param name="sender">Sender <see cref="object"/></param>
        /// <param name="e">ExecutedEventArgs <see cref="ExecutedEventArgs"/></param>
        private void Manager_LoadExecuted(object? sender, ExecutedEventArgs e)
        {
            // Loads the rules for the authorised perimeters together with the active one. If the
            // call fails, nothing is loaded, but the filter is still initialised and applied
            // below.
            BusinessResult<List<AutoInstanciation>> autoInstanciationBusinessResult = ServiceProviderHelper<IAutoInstanciationService>.Instance.ObtenirListeAutoInstanciation(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
            // Holds each line's compiled path and condition trees, keyed by the line Id. They are
            // taken off the entities before LoadFrom and put back on the views afterwards.
            Dictionary<Guid, Tuple<Noeud, Noeud>> expressionCompileeCheminEtConditionParParamAutoInstanciation = new Dictionary<Guid, Tuple<Noeud, Noeud>>();
            if (CheckBusinessResult(autoInstanciationBusinessResult))
            {
                foreach (AutoInstanciation autoInstanciation in autoInstanciationBusinessResult.Value)
                {
                    foreach (ParamAutoInstanciation paramAutoInstanciation in autoInstanciation.ListeParamAutoInstanciation)
                    {
                        // Add throws on a duplicate Id, so each ParamAutoInstanciation Id must be
                        // unique across all the loaded rules.
                        expressionCompileeCheminEtConditionParParamAutoInstanciation.Add(paramAutoInstanciation.Id, new Tuple<Noeud, Noeud>(paramAutoInstanciation.CheminDonneeFormule.ExpressionCompilee, paramAutoInstanciation.ConditionDonneeFormule.ExpressionCompilee));
                        // The compiled trees are cleared on the entity before LoadFrom. They are
                        // restored only through the view properties CheminExpressionCompilee and
                        // ConditionExpressionCompilee.
                        paramAutoInstanciation.CheminDonneeFormule.ExpressionCompilee = null;
                        paramAutoInstanciation.ConditionDonneeFormule.ExpressionCompilee = null;
                    }
                }

                // The views are built here, so they can only be walked once this call has run.
                CurrentEntities.LoadFrom(autoInstanciationBusinessResult.Value);

                foreach (AutoInstanciationView autoInstanciationView in CurrentItems)
                {
                    foreach (ParamAutoInstanciationView paramAutoInstanciationView in autoInstanciationView.ListeParamAutoInstanciation)
                    {
                        // The indexer throws if a view has an Id that was not collected above.
                        // Every view line must therefore come from the entities just loaded.
                        paramAutoInstanciationView.CheminExpressionCompilee = expressionCompileeCheminEtConditionParParamAutoInstanciation[paramAutoInstanciationView.Id].Item1;
                        paramAutoInstanciationView.ConditionExpressionCompilee = expressionCompileeCheminEtConditionParParamAutoInstanciation[paramAutoInstanciationView.Id].Item2;
                        // Lines read from storage count as already checked. Only a new formula
                        // entry in the assistant can make them invalid again.
                        paramAutoInstanciationView.CheminValide = true;
                        paramAutoInstanciationView.ConditionValide = true;
                    }
                }
            }

            // The saved filter is read before it is applied, so the list opens with the user's
            // last criteria.
            InitialiserFiltre();
            AppliquerFiltre();
        }

        /// <summary>
        /// Evénement d'enregistrement standard des modifications.
        /// </summary>
        /// <param name="sender"><see cref="Object"/></param>
        /// <param name="e"><see cref="ExecutedEventArgs"/></param>
        private void Manager_SaveExecuted(object? sender, ExecutedEventArgs e)
        {
            // Snapshots of the module's pending rule changes, passed as they are to the save
            // service.
            IList<AutoInstanciation> listeAIAdded = AddedEntities;
            IList<AutoInstanciation> listeAIModified = ModifiedEntities;
            IList<AutoInstanciation> listeAIRemoved = DeletedEntities;

            List<ParamAutoInstanciation> listeParamAddedAll = new();
            List<ParamAutoInstanciation> listeParamModifiedAll = new();
            List<ParamAutoInstanciation> listeParamRemovedAll = new();

            List<ParamAutoInstanciationView> listeParamModifiedAllView = new();

            // With no added, modified or removed rule, nothing is sent and e.Success is left as it
            // was.
            if (listeAIAdded.Count > 0 || listeAIModified.Count > 0 || listeAIRemoved.Count > 0)
            {
                //On récupère la liste des ParamAutoInstanciationView added/modified/removed du module
                foreach (AutoInstanciationView aiView in CurrentItems.Where(aiv => ModifiedEntities.Select(me => me.Id).Contains(aiv.Id)))
                {
                    listeParamAddedAll.AddRange(AutoInstanciationView.ListeParamAutoInstanciationProperty.GetAddedItems(aiView.ListeParamAutoInstanciation));
                    listeParamModifiedAll.AddRange(AutoInstanciationView.ListeParamAutoInstanciationProperty.GetModifiedItems(aiView.ListeParamAutoInstanciation));
                    listeParamRemovedAll.AddRange(AutoInstanciationView.ListeParamAutoInstanciationProperty.GetRemovedItems(aiView.ListeParamAutoInstanciation));

                    // The modified views are kept next to the entities so that their formula Ids
                    // can be rewritten before the service call.
                    listeParamModifiedAllView.AddRange(aiView.ListeParamAutoInstanciation.Where(p => p.IsModified));
                }

                // The version lookup is made only when at least one existing line was modified.
                if (listeParamModifiedAll.Count > 0)
                {
                    // Returns the Ids of modified lines that belong to the version in progress for
                    // the active perimeter.
                    BusinessResult<List<Guid>> listeParamAutoInstanciationEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(listeParamModifiedAll.Select(pai => pai.Id), UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                    if (!CheckBusinessResult(listeParamAutoInstanciationEnCoursBr))
                    {
                        // A failed lookup stops the save before the service is called. e.Success
                        // is not set to true.
                        return;
                    }

                    //Suppression des id de donnée formule des param auto instanciation qui ne sont pas dans une version livrée
                    foreach (ParamAutoInstanciationView paramAutoInstanciationView in listeParamModifiedAllView.Where(p => !listeParamAutoInstanciationEnCoursBr.Value.Any(id => p.Id.Equals(id))))
                    {
                        // SetValueWithoutEdit changes the Id without putting the formula view into
                        // an edit state.
                        paramAutoInstanciationView.CheminDonneeFormule.SetValueWithoutEdit<DonneeFormuleView, Guid>(DonneeFormuleView.IdProperty, Guid.NewGuid());
                        paramAutoInstanciationView.ConditionDonneeFormule.SetValueWithoutEdit<DonneeFormuleView, Guid>(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    }
                }

                //On appel le service avec les listes créées précédemment ainsi que les différente liste in, out, del du module
                BusinessResult enregistrerBr = ServiceProviderHelper<IAutoInstanciationService>.Instance.EnregistrerListeAutoInstanciation(listeAIAdded, listeAIModified, listeAIRemoved, listeParamAddedAll, listeParamModifiedAll, listeParamRemovedAll, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                // The module reports success only when the service returned no error.
                e.Success = CheckBusinessResult(enregistrerBr);

                if (e.Success)
                {
                    // Other clients are notified only after a successful save, with a single
                    // message of type ModificationsAutoInstanciations.
                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                    NotificationManager.EnvoyerMessages();
                }
            }
        }

        /// <summary>
        /// Vérifie que les commandes peuvent s'exécuter
        /// </summary>
        /// <param name="sender"> le sender (<see cref="object"/>)</param>
        /// <param name="e"> l'évènement (<see cref="PreviewCommandEventArgs"/>)</param>
        private void Manager_PreviewCommandCanExecute(object? sender, PreviewCommandEventArgs e)
        {
            // Deleting a rule or one of its lines is allowed only when the current rule belongs to
            // the active perimeter. For any other parameter, e.CanExecute is left unchanged.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                if (CurrentItems.CurrentItem != null)
                {
                    if (e.Parameter == CurrentItems)
                    {
                        e.CanExecute = GuidHelper.IsEqual(CurrentItems.CurrentItem.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                    }
                    else if (CurrentItems.CurrentItem.ListeParamAutoInstanciation != null && CurrentItems.CurrentItem.ListeParamAutoInstanciation.CurrentItem != null && e.Parameter == CurrentItems.CurrentItem.ListeParamAutoInstanciation)
                    {
                        e.CanExecute = GuidHelper.IsEqual(CurrentItems.CurrentItem.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                    }
                }
            }
            else if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                // Adding a line follows the same perimeter rule as deleting.
                if (CurrentItems.CurrentItem != null && e.Parameter == CurrentItems.CurrentItem.ListeParamAutoInstanciation)
                {
                    e.CanExecute = GuidHelper.IsEqual(CurrentItems.CurrentItem.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                }
            }
        }
        #endregion

        #region AutoInstanciationView
        /// <summary>
        /// Evènement d'initialisation d'une entité <see cref="AutoInstanciation"/>.
        /// </summary>
        /// <param name="sender">l'expediteur (<see cref="object"/>)</param>
        /// <param name="e">Evènement d'initialisation (<see cref="EntityInstancePropertyInitializedEventArgs{AutoInstanciation, AutoInstanciationView}"/>)</param>
        private void AutoInstanciationViewInstance_Initialized(object? sender, EntityInstancePropertyInitializedEventArgs<AutoInstanciation, AutoInstanciationView> e)
        {
            //Ignorer l'événemnt si c'est le chargement des lookups car les valeurs nécessaires au calcul des dates ne sont pas encore renseignées.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                // During lookup initialisation the start dates are not yet filled in, so end dates
                // cannot be worked out.
                return;
            }

            //Défini la date de fin pour chaque période de paramAutoInstanciation.
            int indexParamAutoInstanciation = 0;
            foreach (ParamAutoInstanciationView item in e.EntityView.ListeParamAutoInstanciation)
            {
                //Mise à null car dans le cas du ReInit la référence de ListeParamAutoInstanciation ne change pas et les valeurs calculées avant sont donc encore affichées à l'ui.
                item.DateFinApplication = null;

                if (indexParamAutoInstanciation < e.EntityView.ListeParamAutoInstanciation.Count - 1)
                {
                    // The null-forgiving operator assumes every line after the first has a start
                    // date, as validation requires from the second line on.
                    item.DateFinApplication = e.EntityView.ListeParamAutoInstanciation[indexParamAutoInstanciation + 1].DateDebutApplication!.Value.AddDays(-1);
                }

                // Stored lines count as already checked on initialisation. A new line must pass
                // through the formula assistant to become valid.
                item.CheminValide = !item.IsAdded && !item.IsAdding;
                item.ConditionValide = !item.IsAdded && !item.IsAdding;
                indexParamAutoInstanciation++;
            }
        }

        /// <summary>
        /// Evènement de validation standard d'une entité <see cref="AutoInstanciation"/>.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EntityInstancePropertyValidatingEventArgs{AutoInstanciation, AutoInstanciationView}"/></param>
        private void AutoInstanciationViewInstance_Validating(object? sender, EntityInstancePropertyValidatingEventArgs<AutoInstanciation, AutoInstanciationView> e)
        {
            // A rule must have a target business class whatever its trigger.
            if (GuidHelper.IsNullOrEmpty(e.EntityView.ClasseMetierId))
            {
                AutoInstanciation ai = e.EntityView.Entity;
                e.BusinessResult.AddError(() => ai.ClasseMetierId, BusinessErrorKindsApplicationParametree.ClasseMetierCibleNonDefinie, BusinessErrorResApplicationParametree.AutoInstanciation.ClasseMetierCibleNonDefinie);
            }

            // A screen trigger needs a screen and a tree trigger needs a tree. Other triggers add
            // no requirement here.
            switch (e.EntityView.ActionDeclenchement)
            {
                case EnumTypeEvenementDeclencheur.EcranSaisie:
                    if (GuidHelper.IsNullOrEmpty(e.EntityView.EcranId))
                    {
                        AutoInstanciation ai = e.EntityView.Entity;
                        e.BusinessResult.AddError(() => ai.EcranId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                    }

                    break;
                case EnumTypeEvenementDeclencheur.ArbreSaisie:
                    if (GuidHelper.IsNullOrEmpty(e.EntityView.ArbreId))
                    {
                        AutoInstanciation ai = e.EntityView.Entity;
                        e.BusinessResult.AddError(() => ai.ArbreId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                    }

                    break;
            }
        }

        /// <summary>
        /// Evènement Changed de la propriété <see cref="AutoInstanciationView.ActionDeclenchement"/>.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">UpdatablePropertyChangedEventArgs {AutoInstanciation, AutoInstanciationView, EnumTypeEvenementDeclencheur}</param>
        private void ActionDeclenchementProperty_Changed(object? sender, UpdatablePropertyChangedEventArgs<AutoInstanciation, AutoInstanciationView, EnumTypeEvenementDeclencheur> e)
        {
            // Clears whichever reference the new trigger does not use, so a rule never keeps both
            // a screen and a tree. Creation clears both.
            switch (e.CurrentValue)
            {
                case EnumTypeEvenementDeclencheur.EcranSaisie:
                    e.EntityView.ArbreId = null;
                    break;
                case EnumTypeEvenementDeclencheur.ArbreSaisie:
                    e.EntityView.EcranId = null;
                    break;
                case EnumTypeEvenementDeclencheur.Creation:
                    e.EntityView.EcranId = null;
                    e.EntityView.ArbreId = null;
                    break;
            }
        }
        #endregion

        #region ListeParamAutoInstanciation
        /// <summary>
        /// Evènement suppression d'un item <see cref="ParamAutoInstanciation"/> de l'entité <see cref="AutoInstanciation"/>.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">DeleteItemsEventArgs <see cref="DeleteItemsEventArgs{ParamAutoInstanciationView}"/></param>
        private void ListeParamAutoInstanciationProperty_DeleteItems(object? sender, DeleteItemsEventArgs<ParamAutoInstanciationView> e)
        {
            // End dates are recomputed for the whole list of the current rule after a delete.
            DefinirDateFinPeriode();
        }

        /// <summary>
        /// Message d'avertissement lors de la suppression d'une paramAutoInstanciationView dans la list de la AutoInstanciationView.
        /// </summary>
        /// <param name="sender">Sender <see cref="object"/></param>
        /// <param name="e">DeleteRequestMessageEventArgs <see cref="DeleteRequestMessageEventArgs{ParamAutoInstanciationView}"/></param>
        private void ListeParamAutoInstanciationProperty_DeleteRequestMessage(object? sender, DeleteRequestMessageEventArgs<ParamAutoInstanciationView> e)
        {
            // A confirmation message is shown only when at least one deleted line already existed.
            // Deleting only new lines asks nothing.
            if (e.DeleteItems.Any(pai => !pai.IsAdded && !pai.IsAdding))
            {
                e.Message = ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessageDateApplication.SuppressionConfirmationDateApplication");
            }
            else
            {
                e.Message = null;
            }
        }
        #endregion

        #region ParamAutoInstanciationView
        /// <summary>
        /// Evènement de définition des valeurs par défaut sur <see cref="ParamAutoInstanciationView.ParamAutoInstanciationViewInstance"/>.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">EntityInstancePropertySetDefaultValuesEventArgs{ParamAutoInstanciation, ParamAutoInstanciationView}</param>
        private void ParamAutoInstanciationViewInstance_SetDefaultValues(object? sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamAutoInstanciation, ParamAutoInstanciationView> e)
        {
            // A new line gets its own Id and empty path and condition formulas, so later code can
            // read them without null checks.
            e.NewEntity.Id = Guid.NewGuid();
            // Requires a current rule, because the new line is attached to it.
            e.NewEntity.AutoInstanciationId = CurrentItems.CurrentItem.Id;
            e.NewEntity.CheminDonneeFormule = new DonneeFormule();
            e.NewEntity.ConditionDonneeFormule = new DonneeFormule();
        }

        /// <summary>
        /// Evènement de validation spécifique d'une entité <see cref="ParamAutoInstanciation"/>
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EntityInstancePropertyValidatingEventArgs{ParamAutoInstanciation, ParamAutoInstanciationView}"/></param>
        private void ParamAutoInstanciationViewInstance_Validating(object? sender, EntityInstancePropertyValidatingEventArgs<ParamAutoInstanciation, ParamAutoInstanciationView> e)
        {
            // The entity is captured so that each error points at its property.
            ParamAutoInstanciation pai = e.EntityView.Entity;

            // The flags come from the formula assistant, so a line that has not been checked there
            // fails here.
            if (!e.EntityView.CheminValide)
            {
                e.BusinessResult.AddError(() => pai.CheminDonneeFormule.ExpressionMetier, BusinessErrorKindsApplicationParametree.FormuleCheminNonValide, BusinessErrorResApplicationParametree.AutoInstanciation.FormuleCheminNonValide);
            }

            if (!e.EntityView.ConditionValide)
            {
                e.BusinessResult.AddError(() => pai.ConditionDonneeFormule.ExpressionMetier, BusinessErrorKindsApplicationParametree.FormuleConditionNonValide, BusinessErrorResApplicationParametree.AutoInstanciation.FormuleConditionNonValide);
            }

            // The date rule applies from the second line on, and only if the formula checks
            // passed. The first line may have no start date.
            if (e.BusinessResult.IsSuccess && CurrentItems.CurrentItem.ListeParamAutoInstanciation.IndexOf(e.EntityView) > 0)
            {
                if (e.EntityView.DateDebutApplication == null)
                {
                    e.BusinessResult.AddError(() => pai.DateDebutApplication, BusinessErrorKindsApplicationParametree.DateDebutObligatoireAPartirSecondeLigne, BusinessErrorResApplicationParametree.AutoInstanciation.DateDebutObligatoireAPartirSecondeLigne);
                }
            }

            // The costlier structural checks, some of which call services, run only once the
            // simple rules have passed.
            if (e.BusinessResult.IsSuccess)
            {
                // A line is always validated inside its parent rule view, which supplies the
                // target class.
                AutoInstanciationView autoInstanciationView = (AutoInstanciationView)e.EntityView.ParentView!;
                NoeudInstanceClasseMetier? noeudInstanceChemin = null;
                NoeudInstanceClasseParRelation? noeudInstanceRelationChemin = null;
                // The call fills either the instance node or the relation node, depending on the
                // kind of the compiled condition.
                bool estParamAutoInstanciationDepuisSource = EstParamAutoInstanciationDepuisSource(e.EntityView, ref noeudInstanceChemin, ref noeudInstanceRelationChemin);
                // Holds the compiled path root when it is a business-class instance node, and null
                // otherwise.
                NoeudInstanceClasseMetier? noeudInstanceCondition = e.EntityView.CheminExpressionCompilee as NoeudInstanceClasseMetier;

                if (estParamAutoInstanciationDepuisSource)
                {
                    Guid classeSourceId = Guid.Empty;

                    // A relation root has no class of its own, so the source class is the
                    // relation's child class, fetched from the service.
                    if (noeudInstanceChemin == null)
                    {
                        BusinessResult<RelationClasseMetierPourUtilisation> relationClasseMetierBr = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirRelationClasseMetier(noeudInstanceRelationChemin!.NoeudRelation!.Id, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                        e.BusinessResult.Merge(relationClasseMetierBr);
                        if (e.BusinessResult.IsSuccess)
                        {
                            classeSourceId = relationClasseMetierBr.Value.ClasseMetierEnfantId;
                        }
                    }
                    else
                    {
                        classeSourceId = noeudInstanceChemin.Id;
                    }

                    // When the rule already has a target class, the source found here must be that
                    // same class.
                    if (e.BusinessResult.IsSuccess && !GuidHelper.IsEqual(autoInstanciationView.ClasseMetierId, Guid.Empty) && !GuidHelper.IsEqual(autoInstanciationView.ClasseMetierId, classeSourceId))
                    {
                        e.BusinessResult.AddError(() => pai.CheminDonneeFormule.ExpressionMetier, BusinessErrorKindsApplicationParametree.IncoherenceSourceCible, BusinessErrorResApplicationParametree.AutoInstanciation.IncoherenceSourceCible);
                    }

                    // A source-based line needs a path that starts from a class instance.
                    if (e.BusinessResult.IsSuccess && noeudInstanceCondition == null)
                    {
                        e.BusinessResult.AddError(() => pai.CheminDonneeFormule.ExpressionMetier, BusinessErrorKindsApplicationParametree.FormuleCheminSansParent, BusinessErrorResApplicationParametree.AutoInstanciation.FormuleCheminSansParent);
                    }
                }
                else
                {
                    // Otherwise the line is checked as a mechanical creation against the class at
                    // the root of its path.
                    e.BusinessResult.Merge(VerifierParamAutoInstanciationMecanique(e.EntityView, noeudInstanceCondition));
                }

                // When the path starts at an instance, the target class must not have a required
                // parent relation.
                if (e.BusinessResult.IsSuccess && noeudInstanceCondition != null)
                {
                    BusinessResult<List<RelationClasseMetier>> listeRelationClasseMetierBr = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationClasseMetierPourClasseMetierEnfant(autoInstanciationView.ClasseMetierId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                    e.BusinessResult.Merge(listeRelationClasseMetierBr);
                    if (e.BusinessResult.IsSuccess)
                    {
                        // A parent cardinality of Instance or UniqueDiffere counts as a required
                        // parent. One such relation is enough to reject the line.
                        var cardinalitesParentExclues = new List<EnumCardinalite> { EnumCardinalite.Instance, EnumCardinalite.UniqueDiffere };
                        if (listeRelationClasseMetierBr.Value.Any(rcm => cardinalitesParentExclues.Contains(rcm.CardinaliteParent.Value)))
                        {
                            e.BusinessResult.AddError(() => pai.CheminDonneeFormule.ExpressionMetier, BusinessErrorKindsApplicationParametree.ClasseMetierCibleSansParentObligatoire, BusinessErrorResApplicationParametree.AutoInstanciation.ClasseMetierCibleSansParentObligatoire);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evènement Changing sur la date de début d'application.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">UpdatablePropertyChangingEventArgs{ParamAutoInstanciation, ParamAutoInstanciationView, DateTime?}</param>
        private void DateDebutApplicationProperty_Changing(object? sender, UpdatablePropertyChangingEventArgs<ParamAutoInstanciation, ParamAutoInstanciationView, DateTime?> e)
        {
            // An empty start date is always rejected. A filled one must fall strictly between its
            // neighbours' start dates, compared on the date part only.
            if (e.ProposedValue.HasValue)
            {
                //On récupère l'index de la ligne courante
                int index = CurrentItems.CurrentItem.ListeParamAutoInstanciation.IndexOf(e.EntityView);

                // ElementAtOrDefault returns null for the first line, where index - 1 is -1.
                ParamAutoInstanciationView? periodePrecedente = CurrentItems.CurrentItem.ListeParamAutoInstanciation.ElementAtOrDefault(index - 1);
                if (index > 0 && periodePrecedente != null)
                {
                    //Si nous sommes sur la dernière ligne
                    if (index == CurrentItems.CurrentItem.ListeParamAutoInstanciation.Count - 1)
                    {
                        //La date de saisie ne peut pas être antérieure à la date de la ligne précédente
                        if (e.ProposedValue.Value.Date.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplication))
                        {
                            e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplication,
                                                      BusinessErrorKindsApplicationParametree.DateApplicationDoitEtrePosterieure,
                                                      ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtrePosterieure, periodePrecedente.DateDebutApplication));
                        }
                    }
                    //Si nous ne sommes pas sur la dernière ligne
                    else if (CurrentItems.CurrentItem.ListeParamAutoInstanciation.ElementAtOrDefault(index + 1) is ParamAutoInstanciationView suivante)
                    {
                        //La date de saisie ne peut pas être antérieure à la date de la ligne précédente et plus tardive que la date de la ligne suivante
                        if (e.ProposedValue.Value.Date.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplication) || e.ProposedValue.Value.Date.IsGreaterThanOrEqualTo(suivante.DateDebutApplication))
                        {
                            // The message names both bounds only when the previous line has a
                            // start date. Otherwise it names only the upper bound.
                            if (periodePrecedente.DateDebutApplication.HasValue)
                            {
                                e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplication,
                                                          BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreComprisEntre,
                                                          ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreComprisEntre, periodePrecedente.DateDebutApplication, suivante.DateDebutApplication));
                            }
                            else
                            {
                                e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplication,
                                                          BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                                          ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure, suivante.DateDebutApplication));
                            }
                        }
                    }
                }
                else if (CurrentItems.CurrentItem.ListeParamAutoInstanciation.ElementAtOrDefault(index + 1) is ParamAutoInstanciationView suivante)
                {
                    // The first line, or one with no previous line, only has to start strictly
                    // before the next line.
                    if (e.ProposedValue.Value.Date.IsGreaterThanOrEqualTo(suivante.DateDebutApplication))
                    {
                        e.BusinessResult.AddError(() => suivante.DateDebutApplication,
                                                  BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                                  ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure, suivante.DateDebutApplication));
                    }
                }
            }
            else
            {
                e.BusinessResult.AddError(() => e.EntityView.DateDebutApplication,
                                          BusinessErrorKindsApplicationParametree.DateApplicationObligatoire,
                                          BusinessErrorResApplicationParametree.DateApplication.DateApplicationObligatoire);
            }
        }

        /// <summary>
        /// Evènement Changed sur la date de début d'application.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">UpdatablePropertyChangedEventArgs{ParamAutoInstanciation, ParamAutoInstanciationView, DateTime?}</param>
        private void DateDebutApplicationProperty_Changed(object? sender, UpdatablePropertyChangedEventArgs<ParamAutoInstanciation, ParamAutoInstanciationView, DateTime?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                // The line is put into an edit state before its start date is written, so the
                // change is tracked.
                e.EntityView.CheckEditState();
                e.EntityView.DateDebutApplication = e.CurrentValue.Value;

                int index = CurrentItems.CurrentItem.ListeParamAutoInstanciation.IndexOf(e.EntityView);

                if (index > 0)
                {
                    ParamAutoInstanciationView periodePrecedente = CurrentItems.CurrentItem.ListeParamAutoInstanciation[index - 1];
                    // The previous line is also put into an edit state, because its end date
                    // changes.
                    periodePrecedente.CheckEditState();

                    // The previous line ends the day before the new start. A start on the 10th
                    // ends the previous line on the 9th.
                    periodePrecedente.DateFinApplication = e.CurrentValue.Value.AddDays(-1);
                }
            }
        }
        #endregion

        #region Evènements DialogView
        /// <summary>
        /// Evènement initialize de la pop-up de recherche EcranSaisie.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">ParamEcranLookupModule <see cref="InitializeLookupModuleEventArgs{ParamLookupParamEcran}"/></param>
        private void ParamEcranLookupModule_Initialize(object? sender, InitializeLookupModuleEventArgs<ParamLookupParamEcran> e)
        {
            // Screens of these two types cannot be chosen as a trigger screen.
            e.Params.ListeTypeEcranAExclure = new List<EnumTypeEcran> { EnumTypeEcran.GestionRegle, EnumTypeEcran.RechercheEtatGeneral };
        }
        #endregion

        #region Filtre
        /// <summary>
        /// Evènement Changed de la propriété <see cref="FiltreListeActionDeclenchement"/>.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">UpdatablePropertyChangedEventArgs{ListOfEntities{AutoInstanciation}, AutoInstanciationAdministrerModule, List{EnumTypeEvenementDeclencheur}}</param>
        private void FiltreListeActionDeclenchementProperty_Changed(object? sender, UpdatablePropertyChangedEventArgs<ListOfEntities<AutoInstanciation>, AutoInstanciationAdministrerModule, List<EnumTypeEvenementDeclencheur>> e)
        {
            // The change only updates the pending filter. The warning stays visible until the
            // filter is applied.
            Filtre.ListeActionDeclenchement = e.CurrentValue;
            AffichageAvertissementFiltre = DataInformationBlockDisplayMode.Information;
        }

        /// <summary>
        /// Evènement Changed de la propriété <see cref="FiltreListeClasseMetierId"/>.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">UpdatablePropertyChangedEventArgs{ListOfEntities{AutoInstanciation}, AutoInstanciationAdministrerModule, List{Guid}}</param>
        private void FiltreListeClasseMetierIdProperty_Changed(object? sender, UpdatablePropertyChangedEventArgs<ListOfEntities<AutoInstanciation>, AutoInstanciationAdministrerModule, List<Guid>> e)
        {
            // The change only updates the pending filter, as for the trigger list.
            Filtre.ListeClasseMetierId = e.CurrentValue;
            AffichageAvertissementFiltre = DataInformationBlockDisplayMode.Information;
        }
        #endregion

        #region Commands
        /// <summary>
        /// Commande d'application du filtre.
        /// </summary>
        public ViewCommand AppliquerFiltreCommand => GetValue(AppliquerFiltreCommandProperty);

        /// <summary>
        /// Exécution de l'événenement au clic
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">AutoInstanciationAdministrerModule <see cref="ViewCommandExecutedEventArgs{AutoInstanciationAdministrerModule}"/></param>
        private static void AppliquerFiltreCommandProperty_Execute(object? sender, ViewCommandExecutedEventArgs<AutoInstanciationAdministrerModule> e)
        {
            // The static handler forwards to the module that owns the command.
            e.EntityView.AppliquerFiltre();
        }

        /// <summary>
        /// Commande de réinitialisation du filtre.
        /// </summary>
        public ViewCommand AnnulerFiltreCommand => GetValue(AnnulerFiltreCommandProperty);

        /// <summary>
        /// Exécution de l'événenement au clic
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">AutoInstanciationAdministrerModule <see cref="ViewCommandExecutedEventArgs{AutoInstanciationAdministrerModule}"/></param>
        private static void AnnulerFiltreCommandProperty_Execute(object? sender, ViewCommandExecutedEventArgs<AutoInstanciationAdministrerModule> e)
        {
            e.EntityView.ReinitialiserFiltre();
        }

        /// <summary>
        /// Commande de saisie de formule pour le chemin paramAutoInstanciation.
        /// </summary>
        public ViewCommand SaisieFormuleCheminCommand => GetValue(SaisieFormuleCheminCommandProperty);

        /// <summary>
        /// Exécution de l'événenement d'ouverture de la formule chemin
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">AutoInstanciationAdministrerModule <see cref="ViewCommandExecutedEventArgs{AutoInstanciationAdministrerModule}"/></param>
        private static void SaisieFormuleCheminCommandProperty_Execute(object? sender, ViewCommandExecutedEventArgs<AutoInstanciationAdministrerModule> e)
        {
            // Does nothing unless the command parameter is a line view.
            if (e.Parameter is ParamAutoInstanciationView paramAutoInstanciationView)
            {
                e.EntityView.OuvrirSaisieFormuleChemin(paramAutoInstanciationView);
            }
        }

        /// <summary>
        /// Commande de saisie de formule pour la condition paramAutoInstanciation.
        /// </summary>
        public ViewCommand SaisieFormuleConditionCommand => GetValue(SaisieFormuleConditionCommandProperty);

        /// <summary>
        /// Exécution de l'événenement d'ouverture de la formule condition
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e">AutoInstanciationAdministrerModule <see cref="ViewCommandExecutedEventArgs{AutoInstanciationAdministrerModule}"/></param>
        private static void SaisieFormuleConditionCommandProperty_Execute(object? sender, ViewCommandExecutedEventArgs<AutoInstanciationAdministrerModule> e)
        {
            // Does nothing unless the command parameter is a line view.
            if (e.Parameter is ParamAutoInstanciationView paramAutoInstanciationView)
            {
                e.EntityView.OuvrirSaisieFormuleCondition(paramAutoInstanciationView);
            }
        }
        #endregion

        /// <summary>
        /// les filtres enregistrés pour le module
        /// </summary>
        private FiltreAutoInstanciation Filtre
        {
            get;
            set;

        }

        /// <summary>
        /// Affichage de l'avertissement sur le filtre.
        /// </summary>
        public DataInformationBlockDisplayMode AffichageAvertissementFiltre
        {
            get => GetValue(AffichageAvertissementFiltreProperty);
            set => SetValue(AffichageAvertissementFiltreProperty, value);
        }

        /// <summary>
        /// Valeur de la liste des actions de déclenchement dans le filtre de recherche.
        /// </summary>
        public List<EnumTypeEvenementDeclencheur> FiltreListeActionDeclenchement
        {
            get => GetValue(FiltreListeActionDeclenchementProperty);
            set => SetValue(FiltreListeActionDeclenchementProperty, value);
        }

        /// <summary>
        /// Valeur de la liste des ids des classes métier dans le filtre de recherche.
        /// </summary>
        public List<Guid> FiltreListeClasseMetierId
        {
            get => GetValue(FiltreListeClasseMetierIdProperty);
            set => SetValue(FiltreListeClasseMetierIdProperty, value);
        }

        /// <summary>
        /// indique de l'utilisateur a le droit d'affichage sur l'écran principal
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ActionDeclenchement")]
        public bool DroitAffichageEcran
        {
            get
            {
                // Screen fields are shown only for a current rule triggered by screen entry.
                return CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ActionDeclenchement == EnumTypeEvenementDeclencheur.EcranSaisie;
            }
        }

        /// <summary>
        /// indique de l'utilisateur a le droit de modification sur l'écran principal
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ActionDeclenchement")]
        public bool DroitModificationEcran
        {
            get
            {
                if (DroitAffichageEcran)
                {
                    // Edits need a rule that is neither delivered nor read-only. EstLivre is read
                    // with .Value, so it must be set on any rule shown with a screen trigger.
                    return !CurrentItems.CurrentItem.EstLivre.Value && !CurrentItems.CurrentItem.EstLectureSeule;
                }

                return false;
            }
        }

        /// <summary>
        /// indique de l'utilisateur a le droit d'affichage sur l'arbre
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ActionDeclenchement")]
        public bool DroitAffichageArbre
        {
            get
            {
                // Tree fields are shown only for a current rule triggered by tree entry.
                return CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ActionDeclenchement == EnumTypeEvenementDeclencheur.ArbreSaisie;
            }
        }

        /// <summary>
        /// indique de l'utilisateur a le droit de modification sur l'arbre
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ActionDeclenchement")]
        public bool DroitModificationArbre
        {
            get
            {
                if (DroitAffichageArbre)
                {
                    // The same delivered and read-only rule as for the screen applies.
                    return !CurrentItems.CurrentItem.EstLivre.Value && !CurrentItems.CurrentItem.EstLectureSeule;
                }

                return false;
            }
        }

        /// <summary>
        /// Méthode qui ouvre la saisie formule du chemin de la ligne de la grille dans la fenêtre de saisie formule.
        /// </summary>
        /// <param name="paramAutoInstanciation">ParamAutoInstanciation à modifier</param>
        private void OuvrirSaisieFormuleChemin(ParamAutoInstanciationView paramAutoInstanciation)
        {
            // Errors from the return callback are gathered here. They are reported below only if
            // ActionRetour ran before OuvrirSaisieFormule returned.
            BusinessResult br = new BusinessResult();
            AssistantSaisieFormuleProxyManager.OuvrirSaisieFormule(new ParamAssistantSaisieFormuleForm()
            {
                DonneeFormule = paramAutoInstanciation.CheminDonneeFormule.UpdatingEntity,
                MasquerInformationDonnee = true,
                ActionRetour = df =>
                {
                    br.Merge(RetourSaisieFormuleChemin(df, paramAutoInstanciation));
                },
                EstEnConsultation = ((AutoInstanciationView)paramAutoInstanciation.ParentView!).EstLectureSeule
            });
            CheckBusinessResult(br);
        }

        /// <summary>
        /// Méthode d'action retour de l'assistant de saisie formule chemin
        /// </summary>
        /// <param name="formule">DonneeFormule <see cref="DonneeFormule"/>.</param>
        /// <param name="paramAutoInstanciationView">ParamAutoInstanciation à modifier <see cref="ParamAutoInstanciationView"/>.</param>
        private BusinessResult RetourSaisieFormuleChemin(DonneeFormule formule, ParamAutoInstanciationView paramAutoInstanciationView)
        {
            BusinessResult br = new BusinessResult();
            // When the business text has not changed, nothing is checked again and the validity
            // flag is kept.
            if (!string.Equals(paramAutoInstanciationView.CheminDonneeFormule.ExpressionMetier, formule.ExpressionMetier))
            {
                AutoInstanciationView autoInstnaciationView = (AutoInstanciationView)paramAutoInstanciationView.ParentView!;
                // The check returns the trigger class, which can be null, as Item1 and the target
                // class as Item2. It resolves classes through the data provider and relations
                // through the service.
                BusinessResult<Tuple<Guid?, Guid>> verifierFormuleCheminBr = AutoInstanciationRules.VerifierFormuleChemin(formule, autoInstnaciationView.UpdatingEntity, paramAutoInstanciationView.UpdatingEntity, classeId => InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(classeId, null), relationId => ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirRelationClasseMetier(relationId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null));
                br.Merge(verifierFormuleCheminBr);

                // The text is stored even when the check fails, so the user sees the input, and
                // the line is flagged as invalid.
                paramAutoInstanciationView.CheminDonneeFormule.CheckEditState();
                paramAutoInstanciationView.CheminDonneeFormule.ExpressionMetier = formule.ExpressionMetier;
                paramAutoInstanciationView.CheminDonneeFormule.ExpressionInterne = formule.ExpressionInterne;
                if (br.IsSuccess)
                {
                    // A valid path sets the rule's target class and trigger class.
                    autoInstnaciationView.ClasseMetierId = verifierFormuleCheminBr.Value.Item2;
                    autoInstnaciationView.ClasseMetierDeclencheurId = verifierFormuleCheminBr.Value.Item1;

                    // The compiled tree is kept only for a valid path. An invalid one leaves the
                    // previous tree in place.
                    paramAutoInstanciationView.CheminExpressionCompilee = formule.ExpressionCompilee;
                    paramAutoInstanciationView.CheminValide = true;
                }
                else
                {
                    paramAutoInstanciationView.CheminValide = false;
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode qui ouvre la saisie formule du condition de la ligne de la grille dans la fenêtre de saisie formule.
        /// </summary>
        /// <param name="paramAutoInstanciation">ParamAutoInstanciation à modifier</param>
        private void OuvrirSaisieFormuleCondition(ParamAutoInstanciationView paramAutoInstanciation)
        {
            // As for the path, errors are reported only if the callback ran before the dialog call
            // returned.
            BusinessResult br = new BusinessResult();
            AssistantSaisieFormuleProxyManager.OuvrirSaisieFormule(new ParamAssistantSaisieFormuleForm()
            {
                DonneeFormule = paramAutoInstanciation.ConditionDonneeFormule.UpdatingEntity,
                MasquerInformationDonnee = true,
                ActionRetour = df =>
                {
                    br.Merge(RetourSaisieFormuleCondition(df, paramAutoInstanciation));
                },
                EstEnConsultation = ((AutoInstanciationView)paramAutoInstanciation.ParentView!).EstLectureSeule
            });
            CheckBusinessResult(br);
        }

        /// <summary>
        /// Méthode d'action retour de l'assistant de saisie formule condition
        /// </summary>
        /// <param name="formule">DonneeFormule <see cref="DonneeFormule"/>.</param>
        /// <param name="paramAutoInstanciationView">ParamAutoInstanciation à modifier <see cref="ParamAutoInstanciationView"/>.</param>
        private BusinessResult RetourSaisieFormuleCondition(DonneeFormule formule, ParamAutoInstanciationView paramAutoInstanciationView)
        {
            BusinessResult br = new BusinessResult();
            // When the business text is unchanged, the check is skipped and ConditionValide stays
            // as it was.
            if (!string.Equals(paramAutoInstanciationView.ConditionDonneeFormule.ExpressionMetier, formule.ExpressionMetier))
            {
                // Data definitions are resolved for the authorised perimeters together with the
                // active one.
                br.Merge(AutoInstanciationRules.VerifierFormuleCondition(formule, paramAutoInstanciationView.UpdatingEntity, donneeId => ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirDonneeDefinitionPourDonneeDefinitionId(donneeId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null)));

                // The text is stored whatever the outcome, and validity is recorded in
                // ConditionValide.
                paramAutoInstanciationView.ConditionDonneeFormule.CheckEditState();
                paramAutoInstanciationView.ConditionDonneeFormule.ExpressionMetier = formule.ExpressionMetier;
                paramAutoInstanciationView.ConditionDonneeFormule.ExpressionInterne = formule.ExpressionInterne;
                // Here the outcome is checked and shown at once, inside the callback.
                if (CheckBusinessResult(br))
                {
                    paramAutoInstanciationView.ConditionExpressionCompilee = formule.ExpressionCompilee;
                    paramAutoInstanciationView.ConditionValide = true;
                }
                else
                {
                    paramAutoInstanciationView.ConditionValide = false;
                }
            }

            return br;
        }

        /// <summary>
        /// Défini la date de fin d'application de chaque période.
        /// </summary>
        private void DefinirDateFinPeriode()
        {
            // Does nothing for a rule without lines. It needs a current rule.
            if (CurrentItems.CurrentItem.ListeParamAutoInstanciation != null && CurrentItems.CurrentItem.ListeParamAutoInstanciation.Count > 0)
            {
                for (int countAffectationBordereauView = 0; countAffectationBordereauView < CurrentItems.CurrentItem.ListeParamAutoInstanciation.Count; countAffectationBordereauView++)
                {
                    ParamAutoInstanciationView currentAffectationBordereauView = CurrentItems.CurrentItem.ListeParamAutoInstanciation[countAffectationBordereauView];
                    ParamAutoInstanciationView? nextAffectationBordereauView = CurrentItems.CurrentItem.ListeParamAutoInstanciation.ElementAtOrDefault(countAffectationBordereauView + 1);

                    // The last line, or one followed by a line with no start date, gets a null end
                    // date.
                    currentAffectationBordereauView.DateFinApplication = nextAffectationBordereauView?.DateDebutApplication?.AddDays(-1);
                }
            }
        }

        /// <summary>
        /// Méthode qui effectue l'initialisation du filtre de l'écran.
        /// </summary>
        private void InitialiserFiltre()
        {
            // The last filter is stored per module Id and user code.
            BusinessResult<FiltreAutoInstanciation> ObtenirFiltreBr = ServiceProviderHelper<IFiltreAutoInstanciationService>.Instance.ObtenirDernierFiltre(_idModule, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.CodeUtilisateur);
            if (CheckBusinessResult(ObtenirFiltreBr))
            {
                // With no saved filter, a neutral one with empty lists is used.
                if (ObtenirFiltreBr.Value == null)
                {
                    Filtre = CreerFiltre();
                }
                else
                {
                    Filtre = ObtenirFiltreBr.Value;
                }

                // The bound filter properties mirror the chosen filter. Their Changed handlers run
                // here too and show the warning, which AppliquerFiltre then hides.
                FiltreListeActionDeclenchement = Filtre.ListeActionDeclenchement;
                FiltreListeClasseMetierId = Filtre.ListeClasseMetierId;
            }
        }

        /// <summary>
        /// Méthode qui effectue l'application du filtre auquelle on effectue les filtres sur la collection pour effectuer ce que recherche l'utilisateur.
        /// </summary>
        private void AppliquerFiltre()
        {
            // The filter is applied only if pending changes were saved first. If that fails, the
            // list is not filtered again but the warning is still hidden.
            if (Manager.SaveExecutedDefault(this))
            {
                System.ComponentModel.ICollectionView view = CollectionViewSource.GetDefaultView(CurrentItems);
                // An empty list means no restriction on that criterion. The perimeter is checked
                // only when the filter has one.
                view.Filter = aiv => (GuidHelper.IsNullOrEmpty(Filtre.PerimetreId) || GuidHelper.IsEqual(((AutoInstanciationView)aiv).PerimetreId, Filtre.PerimetreId)) &&
                                     ((Filtre.ListeClasseMetierId.Contains(((AutoInstanciationView)aiv).ClasseMetierId) || Filtre.ListeClasseMetierId.Count == 0)) &&
                                     ((Filtre.ListeActionDeclenchement.Contains(((AutoInstanciationView)aiv).ActionDeclenchement) || Filtre.ListeActionDeclenchement.Count == 0));
                // Moves the selection to the first visible rule, so a rule that is now filtered
                // out is not left as the current item.
                view.MoveCurrentToFirst();

                // The applied filter is saved for the user, so the next load restores it.
                BusinessResult enregistrerFiltreBr = ServiceProviderHelper<IFiltreAutoInstanciationService>.Instance.EnregistrerFiltre(_idModule, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.CodeUtilisateur, Filtre);
                CheckBusinessResult(enregistrerFiltreBr);
            }

            // The warning is hidden even when the filter was not applied.
            AffichageAvertissementFiltre = DataInformationBlockDisplayMode.None;
        }

        /// <summary>
        /// Méthode qui effectue la réinitialisation du filtre.
        /// </summary>
        private void ReinitialiserFiltre()
        {
            // Resets to a neutral filter, then applies and saves it like any other.
            Filtre = CreerFiltre();

            FiltreListeActionDeclenchement = Filtre.ListeActionDeclenchement;
            FiltreListeClasseMetierId = Filtre.ListeClasseMetierId;

            AppliquerFiltre();
        }

        /// <summary>
        /// Méthode qui crée un filtre neutre.
        /// </summary>
        /// <returns>Un filtre neutre <see cref="FiltreAutoInstanciation"/></returns>
        private static FiltreAutoInstanciation CreerFiltre()
        {
            // Both lists start empty, which the filter treats as matching everything.
            return new FiltreAutoInstanciation
            {
                ListeActionDeclenchement = new List<EnumTypeEvenementDeclencheur>(),
                ListeClasseMetierId = new List<Guid>()
            };
        }
        #region Méthodes privées

        /// <summary>
        /// Indique si le parametre auto-instanciation est a partir d'une relation descendante ou depuis une classe métier
        /// </summary>
        /// <param name="paramAutoInstanciationView">le paramètre Auto-instanciation</param>
        /// <param name="noeudInstance">le noeud d'instance vide .</param>
        /// <param name="noeudRelation">le noeud relation vide</param>
        /// <returns> différent de null si la condition est à partir d'une classe métier, null si la condition est à partir d'une relation</returns>
        private static bool EstParamAutoInstanciationDepuisSource(ParamAutoInstanciationView paramAutoInstanciationView, ref NoeudInstanceClasseMetier? noeudInstance, ref NoeudInstanceClasseParRelation? noeudRelation)
        {
            // Returns true when the compiled condition starts from a class instance or from a
            // relation, and fills the matching ref output.
            bool estParamAutoInstanciationDepuisSource = false;

            // Only one ref output is set. The other keeps the value the caller passed in.
            if ((noeudInstance = paramAutoInstanciationView.ConditionExpressionCompilee as NoeudInstanceClasseMetier) != null)
            {
                estParamAutoInstanciationDepuisSource = true;
            }
            else if ((noeudRelation = paramAutoInstanciationView.ConditionExpressionCompilee as NoeudInstanceClasseParRelation) != null)
            {
                estParamAutoInstanciationDepuisSource = true;
            }
            else if (paramAutoInstanciationView.ConditionExpressionCompilee is NoeudRelationClasseMetier noeudRelationClasseMetier)
            {
                estParamAutoInstanciationDepuisSource = true;
                // A bare relation node is wrapped, so callers always get a
                // NoeudInstanceClasseParRelation for relation-based lines.
                noeudRelation = new NoeudInstanceClasseParRelation { NoeudRelation = noeudRelationClasseMetier };
            }

            return estParamAutoInstanciationDepuisSource;
        }

        /// <summary>
        /// Vérifie si l'auto instanciation est mécanique.
        /// </summary>
        /// <param name="paramAutoInstanciationView">leparamAutoInstanciation a analyser</param>
        /// <param name="noeudInstanceChemin"> le chemin du paramAutoInstanciation a analyser</param>
        /// <returns> le résultat de la verification, succes en cas de paramAutoInstanciation correct, erreur en cas d'incohérence.</returns>
        private BusinessResult VerifierParamAutoInstanciationMecanique(ParamAutoInstanciationView paramAutoInstanciationView, NoeudInstanceClasseMetier? noeudInstanceChemin)
        {
            BusinessResult br = new BusinessResult();
            ParamAutoInstanciation pai = paramAutoInstanciationView.Entity;

            // With no instance node at the root of the path, there is nothing to check and the
            // result stays successful.
            if (noeudInstanceChemin != null)
            {
                BusinessResult<ClasseMetier> obtenirClasseBr = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(noeudInstanceChemin.Id, null);
                br.Merge(obtenirClasseBr);
                // Only singleton classes, or classes with a mapping type, restrict the condition.
                if (br.IsSuccess && obtenirClasseBr.Value != null && (obtenirClasseBr.Value.EstSingleton || obtenirClasseBr.Value.TypeClasseMappage != null))
                {
                    bool estConditionValide = false;
                    if (paramAutoInstanciationView.ConditionExpressionCompilee is NoeudConstant noeudConstanteCondition && noeudConstanteCondition.Valeur is decimal valeur)
                    {
                        // A singleton needs the constant condition Vrai, and a mapped class needs
                        // the constant 0. A condition that is not a decimal constant always fails.
                        estConditionValide = obtenirClasseBr.Value.TypeClasseMappage == null ? valeur == (decimal)EnumValeurBooleenne.Vrai : valeur == 0;
                    }

                    if (!estConditionValide)
                    {
                        br.AddError(() => pai.ConditionDonneeFormule.ExpressionMetier,
                                    obtenirClasseBr.Value.TypeClasseMappage == null ? BusinessErrorKindsApplicationParametree.FormuleConditionNonValidePourSingleton : BusinessErrorKindsApplicationParametree.FormuleConditionNonValidePourContexteOuDP,
                                    obtenirClasseBr.Value.TypeClasseMappage == null ? BusinessErrorResApplicationParametree.AutoInstanciation.FormuleConditionNonValidePourSingleton : BusinessErrorResApplicationParametree.AutoInstanciation.FormuleConditionNonValidePourContexteOuDP);
                    }
                }
            }

            return br;
        }
        #endregion

        /// <summary>
        /// le gestionnaire des messages de notification
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // The notification manager is created lazily on first use and then reused for
                // every save.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }
    }
}
