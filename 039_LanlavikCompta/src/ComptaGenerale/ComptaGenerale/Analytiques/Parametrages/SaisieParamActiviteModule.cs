/*
 * Runs the activity settings screen: a list of ParamActiviteUI rows for the axe chosen in the
 * filter, kept in step with an ArbreActiviteModule tree of the same activities. The constructor
 * routes the manager's load, refresh, save and after-save events to ChargerListeActivite and
 * SauverListeActivite, and hooks events on the row views, lookups and deletes. Through those hooks
 * a typed code is checked for uniqueness and étalon rules, and a code that already exists pulls
 * that activity, its sur-activities and its group activities into the list. Saving asks
 * VerifierReportN1 first, then sends added, modified and deleted rows in one service call and
 * invalidates the ActiviteDataProvider cache. The ChangementLigne and ChangementEtatEnregistrement
 * counters are incremented so that the commands and the warning property that depend on them are
 * evaluated again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using ActiviteQuantiteView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite.ActiviteQuantiteView;
using LigneGroupeActiviteView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite.LigneGroupeActiviteView;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

using CO.Res.Unlocalized.ComptaGenerale.Common;

using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// The module is both the list view model, through the generic base typed with the row and
    /// filter views, and an IObjectProvider. The ActiviteQuantiteView lambda in
    /// CodeActiviteProperty_Changed reaches data providers through that second role.
    /// </summary>
    public class SaisieParamActiviteModule
        : CFGIPListAvecFiltreModule<ParamActiviteUI, ParamActiviteUIView, FiltreParamActiviteUI, FiltreParamActiviteUIView>, ISaisieParamActivite, IObjectProvider
    {

        #region ViewValueProperty "DossierId"
        /// <summary>
        /// Cache indexed viewValueProperty for DossierId.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, System.Guid>
            DossierIdProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, System.Guid>("DossierId");

        /// <summary>
        /// ChargerListeActivite rewrites this on every load from
        /// EntreeComptaUIContext.DefaultContext. It is the dossier key passed to every
        /// data-provider and service call here, and to the lookups' parameters.
        /// </summary>
        public System.Guid DossierId
        {
            get { return this.GetValue<System.Guid>(DossierIdProperty); }
            set { this.SetValue<System.Guid>(DossierIdProperty, value); }
        }
        #endregion

        #region ViewValueProperty "ExerciceId"
        /// <summary>
        /// Cache indexed viewValueProperty for ExerciceId.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, System.Guid>
            ExerciceIdProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, System.Guid>("ExerciceId");

        /// <summary>
        /// ChargerListeActivite sets this on every load to the default exercice of
        /// ContextDossierCourant. VerifierReportN1 compares it with the first and last open
        /// exercices to decide whether to ask its question.
        /// </summary>
        public System.Guid ExerciceId
        {
            get { return this.GetValue<System.Guid>(ExerciceIdProperty); }
            set { this.SetValue<System.Guid>(ExerciceIdProperty, value); }
        }
        #endregion

        #region ViewValueProperty "DossierEtalon"
        /// <summary>
        /// Cache indexed viewValueProperty for DossierEtalon.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, bool>
            DossierEtalonProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, bool>("DossierEtalon");

        /// <summary>
        /// Filled from ContextDossierCourant.EstDossierEtalon on each load.
        /// DroitAccesCreationSousActivite reads it to show or hide sub-activity creation.
        /// </summary>
        public bool DossierEtalon
        {
            get { return this.GetValue<bool>(DossierEtalonProperty); }
            set { this.SetValue<bool>(DossierEtalonProperty, value); }
        }
        #endregion

        #region ViewValueProperty "ExerciceCodeAlpha"
        /// <summary>
        /// Cache indexed viewValueProperty for ExerciceCodeAlpha.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, string>
            ExerciceCodeAlphaProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, string>("ExerciceCodeAlpha");

        /// <summary>
        /// TitreFormulaire formats this into its text, and its DependOn attribute makes the title
        /// update when this value changes.
        /// </summary>
        public string ExerciceCodeAlpha
        {
            get { return this.GetValue<string>(ExerciceCodeAlphaProperty); }
            set { this.SetValue<string>(ExerciceCodeAlphaProperty, value); }
        }
        #endregion

        #region ViewValueProperty "ExerciceCode"
        /// <summary>
        /// Cache indexed viewValueProperty for ExerciceCode.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, int>
            ExerciceCodeProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, int>("ExerciceCode");

        /// <summary>
        /// The numeric code of the default exercice. PreviewDelete passes it to the interop sender
        /// to get the activity codes already used in that exercice.
        /// </summary>
        public int ExerciceCode
        {
            get { return this.GetValue<int>(ExerciceCodeProperty); }
            set { this.SetValue<int>(ExerciceCodeProperty, value); }
        }
        #endregion

        #region Propriété "TitreFormulaire"

        /// <summary>
        /// The DependOn attribute tells the view framework to raise a change for this title
        /// whenever ExerciceCodeAlpha changes. Without it the title would keep the exercice of the
        /// first load.
        /// </summary>
        [DependOn("ExerciceCodeAlpha")]
        public string TitreFormulaire
        {
            get 
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActiviteForm.FormTitle", this.ExerciceCodeAlpha); 
            }
        }

        #endregion

        #region Propriété "DroitAccesCreationSousActivite"

        /// <summary>
        /// Returns Update on an étalon dossier and Hidden otherwise. Because it reads the
        /// DossierEtalon value, it only reflects a dossier once ChargerListeActivite has run.
        /// </summary>
        public RightType DroitAccesCreationSousActivite
        {
            get 
            {
                return this.DossierEtalon ? RightType.Update : RightType.Hidden;
            }
        }

        #endregion

        #region Préférences

        /// <summary>
        /// Lazy cache behind PreferencesAnalytiques. It stays null until a load succeeds.
        /// </summary>
        private CO_PrefAnalytique _prefsAnalytiques;

        /// <summary>
        /// Loads the summary preferences of the current dossier on first access and keeps them. If
        /// CheckBusinessResult rejects the result, the field stays null, the getter returns null,
        /// and the next access tries the load again.
        /// </summary>
        private CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                if (this._prefsAnalytiques == null)
                {
                    BusinessResult<CO_PrefAnalytique> brPref = this.InstanceFor<AnalytiquePrefDataProvider>().ChargerSynthese(this.DossierId);
                    if (this.CheckBusinessResult(brPref))
                    {
                        this._prefsAnalytiques = brPref.Value;
                    }
                }

                return this._prefsAnalytiques;
            }
        }

        #endregion

        #region Propriété "GererDecoupe"

        /// <summary>
        /// Returns false when the preferences could not be loaded or GereDecoupe has no value. Only
        /// an explicit stored value is returned as is.
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                if (this.PreferencesAnalytiques != null)
                {
                    if (this.PreferencesAnalytiques.GereDecoupe.HasValue)
                    {
                        return this.PreferencesAnalytiques.GereDecoupe.Value;
                    }
                }
                return false;
            }
        }

        #endregion

        #region Propriété "EstGereDecoupeRightType"

        /// <summary>
        /// Maps GererDecoupe to a right: Update when découpe is managed, Hidden otherwise. For
        /// example, preferences with GereDecoupe unset give Hidden.
        /// </summary>
        public RightType EstGereDecoupeRightType
        {
            get
            {
                if (this.GererDecoupe)
                {
                    return RightType.Update;
                }
                return RightType.Hidden;
            }
        }

        #endregion

        #region Propriété "BoutonsMaj"

        /// <summary>
        /// Boutons affichées en bas à gauche du formulaire
        /// </summary>
        public NavigatorButtons BoutonsMaj
        {
            get 
            {
                // All buttons are shown unless both conditions hold at once: the application runs
                // as FonctionnementAgent and EstModeFAH is true. In that one combination only
                // Delete is offered.
                if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.FonctionnementAgent ||
                    !ApplicationHelper.EstModeFAH)
                {
                    return NavigatorButtons.AllButtons;
                }
                return NavigatorButtons.Delete;
            }
        }
        #endregion

        #region Méthodes Redéfinies du module
        /// <summary>
        /// Calcul et affectation des valeurs par défaut des propriétés associées aux filtres
        /// </summary>
        protected override FiltreParamActiviteUI CreerFiltreEntity()
        {
            // The filter entity the base module asks for is built by InitialiserFiltre, so a new
            // filter starts on an axe rather than empty.
            return InitialiserFiltre();
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Builds the default filter. It loads the axes for the dossier in the UI context and the
        /// default exercice, then picks the first one returned.
        /// </summary>
        private FiltreParamActiviteUI InitialiserFiltre()
        {
            FiltreParamActiviteUI filtre = new FiltreParamActiviteUI();
            // The first argument is passed as null, and the dossier comes from the shared UI
            // context rather than from DossierId. DossierId is only filled by
            // ChargerListeActivite, which runs after the filter exists.
            BusinessResult<IEnumerable<Axe>> brAxe = this.InstanceFor<AxeDataProvider>().ChargerListeAxe(
                null,
                EntreeComptaUIContext.DefaultContext.DossierId,
                base.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut);
            // When the axe load fails the filter keeps its default Axe. An empty list gives
            // FirstOrDefault's null.
            if (this.CheckBusinessResult(brAxe))
                filtre.Axe = brAxe.Value.FirstOrDefault();

            return filtre;
        }

        #endregion

        #region Commande "Monter Quantité"


        #region Propriété "MonterActiviteCommand"

        /// <summary>
        /// ChangementLigne is incremented on every row or quantity-line change and after each move.
        /// This DependOn makes the command's availability be recomputed at those moments.
        /// </summary>
        [DependOn("ChangementLigne")]
        public ViewCommand MonterActiviteCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(MonterActiviteCommandProperty);
            }
        }

        #endregion

        #region ViewCommandProperty "MonterActiviteCommand"

        /// <summary>
        /// Binds the command name to its static execute and can-execute handlers. Both receive the
        /// module as e.EntityView.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewCommandProperty<SaisieParamActiviteModule>
            MonterActiviteCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewCommandProperty<SaisieParamActiviteModule>("MonterActiviteCommand",
                                                                                      MonterActiviteCommandProperty_Execute,
                                                                                      MonterActiviteCommandProperty_CanExecute);

        /// <summary>
        /// The move-up command is enabled only when a row and one of its quantity lines are
        /// current, and that line is not first by Ordre. For example, with Ordre values 1, 2 and 3
        /// and the current line at 1, the command is disabled.
        /// </summary>
        private static void MonterActiviteCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParamActiviteModule> e)
        {
            bool vCanExecute = false;
            if (e.EntityView.CurrentItems != null)
            {
	            if (e.EntityView.CurrentItems.CurrentItem != null)
	            {
    	            var vCurrentQuantite = e.EntityView.CurrentItems.CurrentItem.ListeActiviteQuantite;
    	            if (vCurrentQuantite != null)
    	            {
        	            if (vCurrentQuantite.CurrentItem != null)
        	            {
            	            // OrderBy is a stable sort, so with equal Ordre values the line that
            	            // comes first in the list counts as first.
            	            if (vCurrentQuantite.CurrentItem != vCurrentQuantite.OrderBy(o => o.Ordre).First())
            	            {
                	            vCanExecute = true;
            	            }
        	            }
    	            }
	            }
            }
            e.CanExecute = vCanExecute;
            
        }

        /// <summary>
        /// Moves the current quantity line up one place by exchanging Ordre values with the line
        /// just before it.
        /// </summary>
        private static void MonterActiviteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParamActiviteModule> e)
        {
            if (e.EntityView.CurrentItems != null)
            {
	            if (e.EntityView.CurrentItems.CurrentItem != null)
	            {
    	            var vCurrentQuantite = e.EntityView.CurrentItems.CurrentItem.ListeActiviteQuantite;
    	            if (vCurrentQuantite != null)
    	            {
        	            if (vCurrentQuantite.CurrentItem != null)
        	            {
            	            // The current line must pass validation in the UI culture before
            	            // anything moves, so an invalid line stays where it is.
            	            if (vCurrentQuantite.CurrentItem.Validate(CultureInfo.CurrentUICulture))
            	            {
                	            if (vCurrentQuantite.CurrentItem != vCurrentQuantite.OrderBy(o => o.Ordre).First())
                	            {
                                    // Renumbering to 1..n first removes gaps and duplicate Ordre
                                    // values. After that, a line that is not first always has a
                                    // line with a strictly lower Ordre, so the loop below finds a
                                    // neighbour to swap with.
                                    VerifierReordonner(vCurrentQuantite);
                    	            ActiviteQuantiteView vCurrentQuantiteView = vCurrentQuantite.CurrentItem;
                    	            ActiviteQuantiteView vPrevQuantiteView = null;
                                    // Walks the lines from highest to lowest Ordre, skips the
                                    // current one, and stops at the first line whose Ordre is not
                                    // above the current one, which is its direct predecessor. For
                                    // example, with Ordre values 1, 2 and 3 and the current line
                                    // at 3, it stops at 2, and after the swap the current line has
                                    // 2 and the other has 3.
                                    foreach (ActiviteQuantiteView item in vCurrentQuantite.OrderBy(o => o.Ordre).Reverse())
                                    {
                                        if (vCurrentQuantiteView != item)
                                        {
                                            if (item.Ordre <= vCurrentQuantiteView.Ordre)
                                            {
                                                vPrevQuantiteView = item;
                                                break;
                                            }
                                        }
                                    }
                    	            // The swap changes only the Ordre values; the lines stay where
                    	            // they are in the collection.
                    	            InverserElementsLigne(vCurrentQuantiteView, vPrevQuantiteView);

	                                // Refresh re-applies the view's presentation so the new order
	                                // shows. Incrementing ChangementLigne makes both move commands
	                                // re-check whether they can run.
	                                vCurrentQuantite.Refresh();
	                                e.EntityView.ChangementLigne++;
                	            }
            	            }
        	            }
    	            }
	            }
            }
        }

	    #endregion
	    #endregion

        #region Commande "Descendre Quantité"

        #region Propriété "DescendreActiviteCommand"

        /// <summary>
        /// As for MonterActiviteCommand, this DependOn re-evaluates the command on each increment
        /// of ChangementLigne.
        /// </summary>
        [DependOn("ChangementLigne")]
        public ViewCommand DescendreActiviteCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(DescendreActiviteCommandProperty);
            }
        }

        #endregion

        #region ViewCommandProperty "DescendreActiviteCommand"

        /// <summary>
        /// Registers the move-down command with its static execute and can-execute handlers.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewCommandProperty<SaisieParamActiviteModule>
            DescendreActiviteCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewCommandProperty<SaisieParamActiviteModule>("DescendreActiviteCommand",
                                                                                      DescendreActiviteCommandProperty_Execute,
                                                                                      DescendreActiviteCommandProperty_CanExecute);

        /// <summary>
        /// Enabled only when the current quantity line is not last by Ordre. With Ordre values 1, 2
        /// and 3 it is disabled on 3; ties are broken by list position because OrderBy is stable.
        /// </summary>
        private static void DescendreActiviteCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParamActiviteModule> e)
        {
            bool vCanExecute = false;
            if (e.EntityView.CurrentItems != null)
            {
	            if (e.EntityView.CurrentItems.CurrentItem != null)
	            {
    	            var vCurrentQuantite = e.EntityView.CurrentItems.CurrentItem.ListeActiviteQuantite;
    	            if (vCurrentQuantite != null)
    	            {
        	            if (vCurrentQuantite.CurrentItem != null)
        	            {
            	            if (vCurrentQuantite.CurrentItem != vCurrentQuantite.OrderBy(o => o.Ordre).Last())
            	            {
                	            vCanExecute = true;
            	            }
        	            }
    	            }
	            }
            }
            e.CanExecute = vCanExecute;
            
        }

        /// <summary>
        /// The same as the move-up handler, mirrored: it validates, renumbers, then exchanges Ordre
        /// with the next line.
        /// </summary>
        private static void DescendreActiviteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParamActiviteModule> e)
        {
            if (e.EntityView.CurrentItems != null)
            {
	            if (e.EntityView.CurrentItems.CurrentItem != null)
	            {
    	            var vCurrentQuantite = e.EntityView.CurrentItems.CurrentItem.ListeActiviteQuantite;
    	            if (vCurrentQuantite != null)
    	            {
        	            if (vCurrentQuantite.CurrentItem != null)
        	            {
            	            if (vCurrentQuantite.CurrentItem.Validate(CultureInfo.CurrentUICulture))
            	            {
                	            if (vCurrentQuantite.CurrentItem != vCurrentQuantite.OrderBy(o => o.Ordre).Last())
                	            {
                                    VerifierReordonner(vCurrentQuantite);
                    	            ActiviteQuantiteView vCurrentQuantiteView = vCurrentQuantite.CurrentItem;
                    	            ActiviteQuantiteView vPrevQuantiteView = null;
                                    foreach (ActiviteQuantiteView item in vCurrentQuantite.OrderBy(o => o.Ordre))
                                    {
                                        if (vCurrentQuantiteView != item)
                                        {
                                            if (item.Ordre >= vCurrentQuantiteView.Ordre)
                                            {
                                                vPrevQuantiteView = item;
                                                break;
                                            }
                                        }
                                    }
                    	            InverserElementsLigne(vCurrentQuantiteView, vPrevQuantiteView);
                    	            
	                                vCurrentQuantite.Refresh();
	                                e.EntityView.ChangementLigne++;
                	            }
            	            }
        	            }
    	            }
	            }
            }
        }

        /// <summary>
        /// Méthode interne appelée lors de changement de l'ordre d'affichage dans la liste des quantités
        /// Cette méthode sert à reordonner les affichages dans l'ordre.
        /// </summary>
        private static void VerifierReordonner(ListView<ActiviteQuantiteView> listeQuantite)
        {
            // Assigns positions 1, 2, 3 and so on in ascending Ordre. For example, Ordre values 5,
            // 5 and 9 become 1, 2 and 3, with the two 5s kept in list order.
            int position = 0;
            foreach (ActiviteQuantiteView item in listeQuantite.OrderBy(o => o.Ordre))
            {
                position++;
                // Only lines whose Ordre actually differs are edited. Lines already at their
                // position are not put through BeginEdit/EndEdit.
                if (item.Ordre != position)
                {
                    item.BeginEdit();
                    item.Ordre = position;
                    item.EndEdit();
                }
            }
        }

	    #endregion
	    #endregion

        #region Commande "Dupliquer Découpe"

        #region Propriété "DupliquerDecoupeCommand"

        /// <summary>
        /// No DependOn attribute and no can-execute handler are attached, so this command is not
        /// re-evaluated by the counters that drive the move commands.
        /// </summary>
        public ViewCommand DupliquerDecoupeCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(DupliquerDecoupeCommandProperty);
            }
        }

        #endregion

        #region ViewCommandProperty "DupliquerDecoupeCommand"

        /// <summary>
        /// Only an execute handler is registered, so the command carries no availability rule of
        /// its own.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewCommandProperty<SaisieParamActiviteModule>
            DupliquerDecoupeCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewCommandProperty<SaisieParamActiviteModule>("DupliquerDecoupeCommand",
                                                                                      DupliquerDecoupeCommandProperty_Execute);
        /// <summary>
        /// Méthode interne appelée lors de l'exécution de la commande DupliquerDecoupe
        /// </summary>
        private static void DupliquerDecoupeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParamActiviteModule> e)
        {
            // L'enregistrement des entités modifiées est d'abord effectué pour pouvoir faire ensuite 
            // le rafraichissement de la liste
            if (e.EntityView.IsRecordable && !e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                // If there are pending changes and the default save reports failure, for example
                // after the N-1 question path, duplication stops and the dialog is not opened.
                return;
            }

            // Builds the duplication parameters from the module's current axe, dossier and
            // exercice. The activity mask starts with no code and no découpe, and
            // EstRepriseValeurQte is set to true.
            ParametreSaisieDuplicationDecoupe param = new ParametreSaisieDuplicationDecoupe();
            param.InfoDuplicationDecoupe = new DuplicationDecoupeUI();
            param.InfoDuplicationDecoupe.MasqueActivite = new CodeActivite();         

            param.InfoDuplicationDecoupe.AnaAxeId = e.EntityView.FiltreAxe.Id;
            param.InfoDuplicationDecoupe.DossierId = e.EntityView.DossierId;
            param.InfoDuplicationDecoupe.ExerciceId = e.EntityView.ExerciceId;
            param.InfoDuplicationDecoupe.MasqueActivite.Code = null; 
            param.InfoDuplicationDecoupe.MasqueActivite.Decoupe = null;
            param.InfoDuplicationDecoupe.EstRepriseValeurQte = true;
            ContexteSaisieDuplicationDecoupe ctx = new ContexteSaisieDuplicationDecoupe(param);

            // Appel du masque
            DialogResult drWind = SaisieDuplicationDecoupeFormProxy.Instance.ShowDialog(ctx, DialogHostButton.Cancel);

            // Only an OK result reloads the list. A cancel leaves the rows as they were after the
            // save above.
            if (drWind == DialogResult.OK)
            {
                // The list is reloaded from the provider so the rows match what the dialog did.
                // CheckBusinessResult handles a failed reload.
                e.EntityView.CheckBusinessResult(e.EntityView.ChargerListeActivite());
            }
        }

	    #endregion
	    #endregion
	
	    #region Commande "ReporterQuantiteCommand"

        /// <summary>
        /// Exposes the command through the module's property store, like the other commands.
        /// </summary>
        public ViewCommand ReporterQuantiteCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ReporterQuantiteCommandProperty);
            }
        }

        /// <summary>
        /// Registered with an execute handler only.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewCommandProperty<SaisieParamActiviteModule> 
            ReporterQuantiteCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewCommandProperty<SaisieParamActiviteModule>("ReporterQuantiteCommand",
                ReporterQuantiteCommandProperty_Execute);

        private static void ReporterQuantiteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParamActiviteModule> e)
        {
            
        }

	    #endregion
	
        #region Attribut "MessageAvertissement"

        #region ViewValueProperty "ChangementEtatEnregistrement"

        /// <summary>
        /// A counter with no meaning beyond its changes. Manager_AfterSaveExecuted increments it so
        /// that EstMessageAvertissementVisible, which depends on it, is recomputed after each save.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, int>
            ChangementEtatEnregistrementProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, int>("ChangementEtatEnregistrement");

        /// <summary>
        /// Bound value for the counter. Only its change notification is used by dependents.
        /// </summary>
        public int ChangementEtatEnregistrement
        {
            get { return this.GetValue<int>(ChangementEtatEnregistrementProperty); }
            set { this.SetValue<int>(ChangementEtatEnregistrementProperty, value); }
        }
        #endregion

        #region ViewValueProperty "ChangementLigne"

        /// <summary>
        /// A counter incremented whenever the current row or the current quantity line changes and
        /// after each move. The move commands depend on it.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, int>
            ChangementLigneProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<ParamActiviteUI>>.ViewValueProperty<SaisieParamActiviteModule, int>("ChangementLigne");

        /// <summary>
        /// Its value is not read anywhere here. Setting it raises the change that DependOn
        /// attributes listen for.
        /// </summary>
        public int ChangementLigne
        {
            get { return this.GetValue<int>(ChangementLigneProperty); }
            set { this.SetValue<int>(ChangementLigneProperty, value); }
        }
        #endregion

        #region Propriété EstMessageAvertissementVisible

        /// <summary>
        /// Retourne l'état d'affichage du message d'information sur les modifications d'archivage
        /// lors d'un enregistrement.
        /// </summary>
        [DependOn("CurrentItems.Count")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems[AnyItems].IsAdding")]
        [DependOn("CurrentItems[AnyItems].IsDeleted")]
        [DependOn("CurrentItems[AnyItems].IsModified")]
        [DependOn("CurrentItems[AnyItems].IsModifying")]
        [DependOn("CurrentItems.CurrentItem.IsEditing")]
        [DependOn("CurrentItems.CurrentItem.IsModified")]
        [DependOn("CurrentItems.CurrentItem.IsModifying")]
        [DependOn("CurrentItems.CurrentItem.IsValidated")]
        [DependOn("CurrentItems.CurrentItem.IsUnmodified")]
        [DependOn("CurrentItems.CurrentItem.IsAdded")]
        [DependOn("CurrentItems.CurrentItem.IsAdding")]
        [DependOn("CurrentItems.CurrentItem.IsCancelingEdit")]
        [DependOn("CurrentItems.CurrentItem.IsDeleted")]
        [DependOn("ChangementEtatEnregistrement")]
        public DataInformationBlockDisplayMode EstMessageAvertissementVisible
        {
            // Returns Information when the module holds any deleted or added entities and None
            // otherwise. The DependOn list above recomputes it on row state changes and after
            // saves.
            get
            {
                // The checks are chained on None, so the first one that matches decides the
                // result, and later checks run only while the result is still None.
                DataInformationBlockDisplayMode messageDisplayMode = DataInformationBlockDisplayMode.None;

                // Suppression
                if (messageDisplayMode == DataInformationBlockDisplayMode.None)
                {
                    // Pending deletions are checked first.
                    if (!this.DeletedEntities.IsEmpty())
                    {
                        messageDisplayMode = DataInformationBlockDisplayMode.Information;
                    }
                }

                // Ajout
                if (messageDisplayMode == DataInformationBlockDisplayMode.None)
                {
                    // Pending additions are checked only when there are no deletions. Both cases
                    // give the same mode.
                    if (!this.AddedEntities.IsEmpty())
                    {
                        messageDisplayMode = DataInformationBlockDisplayMode.Information;
                    }
                }

                return messageDisplayMode;
            }
        }
        #endregion
        #endregion


        #region ArbreActiviteModule


        /// <summary>
        /// Instance pour l'arbre des activités
        /// </summary>
        public ArbreActiviteModule ArbreActiviteModule
        {
            get
            {
                // The tree module is obtained through InstanceFor on each access rather than
                // stored in a field.
                return this.InstanceFor<ArbreActiviteModule>();
            }
        }

        /// <summary>
        /// Positionne la liste sur l'activité du noeud sélectionné dans l'arbre
        /// </summary>
        private void ArbreActiviteModule_NoeudSelectionneChanged(object sender, NoeudSelectionneChangedEventArgs<NoeudActiviteView> e)
        {
            // A null selection is ignored.
            if (e.NewValue != null)
            {
                bool deplacementPossible = true;
                // While the current row has an error-level violation the list does not move. This
                // keeps the user on the invalid row instead of leaving it behind.
                if (this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.HasViolation(BusinessViolationLevel.Error))
                {
                    deplacementPossible = false;
                }

                if (deplacementPossible)
                {
                    // The row is matched by Id with the selected node. A node with no row in the
                    // list leaves the current position unchanged.
                    ParamActiviteUIView activiteView = this.CurrentItems.FirstOrDefault(p => p.Id.IsEqual(e.NewValue.Id));
                    if (activiteView != null)
                    {
                        this.CurrentItems.MoveCurrentTo(activiteView);
                    }
                }
            }
        }

        #endregion

        #region Méthodes

        #region AfterInitialize
        /// <summary>
        /// The base initialization runs first. The tree then gets this module as owner, so it can
        /// be refreshed from this list, and only after that does the default load run.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // Initialisation ArbreActiviteModule
            this.ArbreActiviteModule.InitializeModuleOwner(this);
            // The default load goes through the manager. The LoadExecuted subscription made in the
            // constructor fills the list through ChargerListeActivite.
            this.Manager.LoadExecutedDefault(this);
        }
        #endregion
        #endregion

        #region Gestion Multicall
        /// <summary>
        /// Every subscription is made here, before OnInitialized runs the first load, so the
        /// handlers are in place when data arrives.
        /// </summary>
        public SaisieParamActiviteModule()
        {
            // The backup type is set to BeforeLoad.
            this.BackupType = Lanlavik.Data.BackupType.BeforeLoad;

            // The manager's load, save, after-save and refresh actions are routed to this module's
            // handlers.
            this.Manager.LoadExecuted += this.Manager_LoadExecuted;
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
            this.Manager.AfterSaveExecuted += this.Manager_AfterSaveExecuted;
            this.Manager.RefreshExecuted += this.Manager_RefreshExecuted;

            // The tree's selection drives the list's current row; see
            // ArbreActiviteModule_NoeudSelectionneChanged.
            ArbreActiviteModule.NoeudSelectionneChanged += ArbreActiviteModule_NoeudSelectionneChanged;

            // These hooks are on the CodeFusion property descriptor of CodeActiviteView. Each
            // handler therefore looks at e.EntityView.ParentView to tell whether the code belongs
            // to an activity row or to a group line.
            CodeActiviteView.CodeFusionProperty.Changed += this.CodeActiviteProperty_Changed;
            CodeActiviteView.CodeFusionProperty.Changing += this.CodeActiviteProperty_Changing;

            // PreviewDelete lets ParamActiviteUIViewInstance_PreviewDelete block a deletion by
            // setting Handled.
            ParamActiviteUIView.ParamActiviteUIViewInstance.PreviewDelete += this.ParamActiviteUIViewInstance_PreviewDelete;

            // Both current-item changes, on the quantity lines and on the main rows, increment
            // ChangementLigne.
            ParamActiviteUIView.ListeActiviteQuantiteProperty.CurrentItemChange += this.ListeActiviteQuantiteProperty_CurrentItemChange;
            CurrentItemsProperty.CurrentItemChange += this.CurrentItemsProperty_CurrentItemChange;

            ParamActiviteUIView.ParamActiviteUIViewInstance.SetDefaultValues += this.ParamActiviteUIView_Instance_SetDefaultValues;

            // The lookups are given this module's dossier and exercice when they initialize. See
            // the two Initialize handlers.
            QuantiteLookupModule.LookupEvents[ActiviteQuantiteView.QuantiteIdProperty].Initialize += this.QuantiteLookupModule_QuantiteIdProperty_Initialize;
            ActiviteReferenceLookupModule.LookupEvents[ParamActiviteUIView.ActiRefCodeProperty].Initialize += this.ActiviteReferenceLookupModule_ActiRefCodeProperty_Initialize;

            // Choosing an activity on a group line can pull that activity into the list; see
            // ActiviteIdProperty_Changed.
            LigneGroupeActiviteView.ActiviteIdProperty.Changed += this.ActiviteIdProperty_Changed;
        }

        /// <summary>
        /// Before reloading, pending changes are resolved by a three-way prompt. No cancels the
        /// edits and reloads. Yes saves and reloads only if the save succeeded. Cancel stops and
        /// leaves e.Success untouched.
        /// </summary>
        void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // On vérifie s'il n'y a pas de modification en cours lors du Rafraichir
            bool continueAction = true;
            // With nothing pending no prompt is shown, and the reload happens directly.
            if (this.IsRecordable)
            {
                // ShowApplyUpdates returns Yes, No or Cancel. Any other result leaves
                // continueAction true, so the reload happens.
                MessageBoxResult boxResult = DialogBox.ShowApplyUpdates();
                if (boxResult == MessageBoxResult.No)
                {
                    this.Manager.CancelExecutedDefault(this);
                    continueAction = true;
                }
                else if (boxResult == MessageBoxResult.Yes)
                {
                    // L'enregistrement peut ne pas aboutir suite au masque de report N1
                    continueAction = (this.Manager.SaveExecutedDefault(this));
                }
                else if (boxResult == MessageBoxResult.Cancel)
                {
                    // On Cancel nothing is reloaded, and the edits stay in place.
                    continueAction = false;
                }
            }

            // Traitement du rafraichir s'il n'y a pas de modifications ou annulation / enregistrement
            if (continueAction)
            {
                // The result of the reload becomes the outcome of the refresh action.
                BusinessResult br = this.ChargerListeActivite();
                this.CheckBusinessResult(br);
                e.Success = br.IsSuccess;
            }

            
        }

        /// <summary>
        /// Methode interne appelée pour enregistrer les modifications
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Saving is delegated to SauverListeActivite, and its success becomes the outcome of
            // the save action.
            BusinessResult br = this.SauverListeActivite();
            this.CheckBusinessResult(br);
            e.Success = br.IsSuccess;
        }

        /// <summary>
        /// Méthode interne appelée après avoir sauvegarder les modifications
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // rafraichissement là de l'arbre pour la mise à jour des noeuds
            this.ArbreActiviteModule.RafraichirArbre(this.CurrentEntities);
            // Incrementing the counter makes EstMessageAvertissementVisible be recomputed now that
            // the added and deleted sets have been saved.
            this.ChangementEtatEnregistrement ++;
            // The sorted copy is taken before Clear, because Clear empties the collection it is
            // read from. Reloading from the copy puts the list back in TrierListeActivites order,
            // including rows added during the edit.
            List<ParamActiviteUI> trieCos = this.CurrentEntities.TrierListeActivites().ToList();
            this.CurrentEntities.Clear();
            this.CurrentEntities.LoadFrom(trieCos);
        }

        /// <summary>
        /// Methode interne appelée pour charger les activités
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The result of the load becomes the outcome of the load action.
            BusinessResult br = this.ChargerListeActivite();
            this.CheckBusinessResult(br);
            e.Success = br.IsSuccess;
        }

        /// <summary>
        /// Before the normal cancel runs, any newly added row whose code matches an existing étalon
        /// activity is removed on the server.
        /// </summary>
        protected override void CancelEditInternal()
        {
            List<ParamActiviteUI> listeHorsEtalon = new List<ParamActiviteUI>();
            // The list starts as a snapshot of the added entities. The row still being added is
            // appended below because it is not yet among them.
            List<ParamActiviteUI> listeVerif = this.AddedEntities.ToList();

            // on ajoute l'enregistremet en cours car les ajouts sont effectué plus tard
            if (this.CurrentItems.CurrentItem != null)
            {
                // For a row in the adding state, UpdatingEntity holds the values that have been
                // entered so far.
                if (this.CurrentItems.CurrentItem.IsAdded || this.CurrentItems.CurrentItem.IsAdding)
                {
                    listeVerif.Add(this.CurrentItems.CurrentItem.UpdatingEntity);
                }
            }

            foreach (ParamActiviteUI item in listeVerif)
            {
                // The code parts are assembled into one string to look up the étalon.
                BusinessResult<ActiviteEtalon> brChargerEtalon = this.InstanceFor<ActiviteDataProvider>().ChargerActiviteEtalon(this.DossierId, CodeActiviteRules.AssemblerCodeActivite(item.CodeActivite));

                // Only a successful lookup that returns an étalon selects the row. Failed lookups
                // and missing étalons leave it out.
                if (brChargerEtalon.IsSuccess && brChargerEtalon.Value != null)
                {
                    listeHorsEtalon.Add(item);
                }
            }

            if (listeHorsEtalon.Count > 0)
            {
                // The ids of the selected rows go in the deletions argument, with empty addition
                // and modification lists and both flags false. For example, two added rows
                // matching étalons give one call with two ids.
                BusinessResult brSauverEtalon = ServiceProviderHelper<IActiviteService>.Instance.EnregistrerListeActivite(this.DossierId, this.ExerciceId, this.FiltreAxe.Id, new List<Activite>(), new List<Activite>(), listeHorsEtalon.Select(x => x.Id).ToList(), false, false);
                this.CheckBusinessResult(brSauverEtalon);
                if (brSauverEtalon.IsSuccess)
                {
                    // The provider cache is invalidated only after a successful call, so later
                    // loads fetch server data.
                    this.InstanceFor<ActiviteDataProvider>().InvaliderCache();
                }
            }
            
            // On annule la création en appelant l'annulation interne.
            base.CancelEditInternal();
        }

        /// <summary>
        /// Méthode interne appelée lors de l'ajout d'un nouvel élément dans la liste des activité
        /// </summary>
        void ParamActiviteUIView_Instance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamActiviteUI, ParamActiviteUIView> e)
        {
            // Defaults for a new row are taken from the module's dossier, exercice and the axe of
            // the current filter.
            ActiviteRules.Initialiser(e.NewEntity, this.DossierId, this.ExerciceId, this.FiltreAxe.UpdatingEntity);

            // The freshly defaulted row is marked as not recordable.
            e.IsRecordable = false;
        }

        #region Changement Ligne

        /// <summary>
        /// Incrementing the counter re-evaluates the move commands when another quantity line
        /// becomes current.
        /// </summary>
        private void ListeActiviteQuantiteProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ActiviteQuantiteView> e)
        {
            this.ChangementLigne ++;
        }

        /// <summary>
        /// Changing the main row changes the quantity list the move commands look at, so they are
        /// re-evaluated here too.
        /// </summary>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ParamActiviteUIView> e)
        {
            this.ChangementLigne ++;
        }
        #endregion

        #region ParamActiviteUIViewInstance_PreviewDelete
        /// <summary>
        /// Evènement appelé sur l'intance des view sur l'action <see cref="EntityInstancePropertyBase.PreviewDelete"/>
        /// </summary>
        void ParamActiviteUIViewInstance_PreviewDelete(object sender, EntityInstancePropertyBaseEventArgs<ParamActiviteUI, ParamActiviteUIView> e)
        {
            // Rows that were added and never saved skip both checks. Only activities that already
            // exist are guarded.
            if (!e.EntityView.IsAdding && !e.EntityView.IsAdded)
            {
                // On fait la vérification original
                var vliste = this.CurrentItems
                    .Select(o => o.UpdatingEntity)
                    .ToList();

                // A true result from VerifierSuppressionActivite, checked against every row in the
                // list, blocks the deletion with a warning. The later checks are then skipped.
                if (ActiviteRules.VerifierSuppressionActivite(e.EntityView.UpdatingEntity, vliste))
                {
                    DialogBox.Warning(BusinessErrorResCompta.Analytique.Parametrages.Activites.SuppressionActiviteImpossible);
                    e.Handled = true;
                    return;
                }


                //On vérifie si InTeropAutorise
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // The code of the row being deleted is captured before the interop query, so
                    // it can be compared with each used code.
                    CodeActivite codeActivite = e.EntityView.UpdatingEntity.CodeActivite;

                    BusinessResult<List<CodeActivite>> brListeCodeActiviteDuExercice = null;

                    // The interop sender is disposed by the using block as soon as the list of
                    // codes used in the exercice has come back.
                    using (AnalytiqueServiceInteropSender interopSender = new AnalytiqueServiceInteropSender())
                    {
                        brListeCodeActiviteDuExercice = interopSender.ObtenirListeActivitesUtilisees(this.ExerciceCode);
                    }                        

                    if (e.EntityView.CheckBusinessResult(brListeCodeActiviteDuExercice))
                    {
                        // An empty or null list means no usage was found, and the deletion goes
                        // ahead.
                        if (!brListeCodeActiviteDuExercice.Value.IsNullOrEmpty())
                        {
                            foreach (var item in brListeCodeActiviteDuExercice.Value)
                            {
                                // Codes are compared with CodeActiviteRules.AreEquals. A match
                                // sets Handled, which cancels the deletion.
                                if (CodeActiviteRules.AreEquals(item, codeActivite))
                                {
                                    DialogBox.Warning(BusinessErrorResCompta.Analytique.Parametrages.Activites.SuppressionActiviteImpossible);  

                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region CodeActiviteProperty_Changing & Changed
        /// <summary>
        /// Méthode interne appelée lors du Changing de l'attribut CodeActivite
        /// </summary>
        private void CodeActiviteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CodeActivite, CodeActiviteView, string> e)
        {
            // An empty proposed code skips every check.
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                // The code belongs either to an activity row or to a group line. The cast tells
                // the two apart.
                var paramActiviteUIView = e.EntityView.ParentView as ParamActiviteUIView;
                if (paramActiviteUIView != null)
                {
                    // Uniqueness errors are written into e.BusinessResult. The étalon check below
                    // runs only when that result is still a success.
                    this.VerifierUnicite(paramActiviteUIView, e.ProposedValue, e.BusinessResult);

                    if (e.BusinessResult.IsSuccess)
                    {
                        // The étalon creation rule applies only when the current dossier has the
                        // Etalon role.
                        if (DossierEtalonRules.PossedeRole(this.InstanceFor<DossierDataProvider>().ChargerDossierCourant(this.DossierId).Value, RoleEtalon.Etalon))
                        {
                            // Merging the étalon list's result means that a failed load also fails
                            // the change.
                            BusinessResult<List<ActiviteEtalon>> brListeEtalon = this.InstanceFor<ActiviteDataProvider>().ChargerListeActiviteEtalon(this.DossierId);
                            e.BusinessResult.Merge(brListeEtalon);

                            if (brListeEtalon.IsSuccess)
                            {
                                if (!brListeEtalon.Value.IsNullOrEmpty())
                                {
                                    // The étalons are converted to Activite so that
                                    // EstPossibleCreerActivite can test the proposed code against
                                    // them.
                                    List<Activite> listeCost = new List<Activite>();

                                    foreach (var item in brListeEtalon.Value)
                                    {
                                        listeCost.Add(ActiviteRules.ActiviteEtalonToActivite(item));
                                    }

                                    

                                    // A refusal adds an ImpossibleCreerSousActivite error carrying
                                    // the proposed code, and the handler returns.
                                    if (!ActiviteRules.EstPossibleCreerActivite(e.ProposedValue, listeCost))
                                    {
                                        e.BusinessResult.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.ImpossibleCreerSousActivite,
                                            AnalytiqueErrorsCodes.ImpossibleCreerSousActivite, e.ProposedValue);
                                        return;
                                    }
                                }
                            }
                        }                       
                    }
                }
                else if (e.EntityView.ParentView is LigneGroupeActiviteView)
                {
                    // For a group line, the typed code is looked up among the list's own rows, not
                    // on the server.
                    IEnumerable<IActivite> listeCos = this.CurrentItems.Select(o => o.UpdatingEntity);
                    // A code that matches no row adds no error here.
                    var parent = ActiviteRules.Rechercher(CodeActiviteRules.DecouperCodeActivite(e.ProposedValue), listeCos);
                    if (parent != null)
                    {
                        // Vérification suivant l'activité groupée
                        var res = this.CurrentItems.CurrentItem.UpdatingEntity.ControlerAjoutActiviteDansGroupe(parent);

                        // Each violation from ControlerAjoutActiviteDansGroupe, checked on the
                        // current row, becomes an error on the group line's CodeFusion field.
                        if (!res.IsSuccess)
                        {
                            foreach (var item in res.Violations)
                            {
                                e.BusinessResult.AddError(() => e.EntityView.CodeFusion, item.ErrorKind, item.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode interne appelé lors du changed de l'attribut CodeActivite.
        /// </summary>
        private void CodeActiviteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CodeActivite, CodeActiviteView, string> e)
        {
            // Only codes typed on activity rows are handled. Group-line codes are ignored here.
            ParamActiviteUIView currentItem = e.EntityView.ParentView as ParamActiviteUIView;
            if (currentItem != null)
            {
                // Only rows being added are handled; changing the code of a saved row does not
                // trigger a lookup.
                if (currentItem.IsAdding || currentItem.IsAdded)
                {
                    // Vérifier si le code saisi correspond à une activité existante. S'il existe, alors récupérer les
                    // informations pour l'instance ListeActiviteQuantite et la ListeGroupeActivite

                    var brActivite = 
                        ((IObjectProvider)e.EntityView.Module).InstanceFor<ActiviteDataProvider>().ChargerActiviteParCode(DossierId, ExerciceId, CodeActiviteRules.DecouperCodeActivite(e.CurrentValue));
                    // The activity is looked up by the typed code split into its parts, for the
                    // module's dossier and exercice.
                    if (this.CheckBusinessResult(brActivite))
                    {
                        // When the code matches an existing activity, the new row becomes that
                        // activity.
                        if (brActivite.Value != null)
                        {
                            // Cas où le code reconnue
                            var updatingActivite = new ParamActiviteUI();
                            // The found activity is copied into a fresh ParamActiviteUI using the
                            // Dupliquer flags shown.
                            updatingActivite.Dupliquer(brActivite.Value, brActivite.Value.Id, true, false, true, true);

                            // The copy takes the row's own Id before SetValues, so the values are
                            // applied while the Id stays the row's own.
                            updatingActivite.Id = currentItem.Id;

                            // The copied values are pushed onto the row.
                            currentItem.SetValues(updatingActivite, true);
                            // Only after the values are in place does the row take the existing
                            // activity's Id, so it now stands for that activity.
                            currentItem.Id = brActivite.Value.Id;
                            // The row is committed and refreshed only if it validates in the
                            // current culture. Otherwise it stays in edit so the user can see the
                            // errors.
                            if (currentItem.Validate(CultureInfo.CurrentCulture))
                            {
                                currentItem.EndEdit();
                                currentItem.Refresh();
                            }

                            // Rafraichissement de l'arbre dans le cas où il y aurait eu déplacement d'étalon
                            RafraichirSuiteCreationEtalon(currentItem.Entity);
                        }
                        else
                        {
                            // Cas où le code est inexistant
                            // Lors de création d'une activité si elle tombe sur un noeud existant on reporte les quantités automatiquement

                            // On vérifie s'il n'y a pas de quantité associé
                            if (currentItem.CodeActivite != null)
                            {
                                // For a new code, quantities are inherited only when the row has
                                // none yet, so lines the user entered are kept.
                                if (currentItem.ListeActiviteQuantite.Count == 0)
                                {
                                    // The parent node is looked up in the current tree. When the
                                    // code has no parent node nothing is inherited.
                                    var noeudDonne = currentItem.UpdatingEntity.DonnerNoeudActiviteParent(this.ArbreActiviteModule.DonnerArbre());
                                    if (noeudDonne != null)
                                    {
                                        // On ne affiche pas un masque d'alerte sur la cible de report des quantités 
                                        List<ActiviteQuantite> listeTmp = ActiviteRules.ReporterQuantitesActivite(noeudDonne, currentItem.Id, false, false);
                                        // The parent's quantities, built for this row's Id, are
                                        // added as quantity lines on the new row.
                                        currentItem.ListeActiviteQuantite.AddRangeEntity(listeTmp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region ActiviteIdProperty_Changed
        private void ActiviteIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneGroupeActivite, LigneGroupeActiviteView, Guid?> e)
        {
            // Acts only when the group line points at an activity that is not among the current
            // rows.
            if (e.CurrentValue.HasValue && !this.CurrentItems.FirstOrDefault(item => e.CurrentValue.IsEqual(item.Id)).IsNotNull())
            {
                // On recherche si déjà ajoutée au groupe :
                var brChargerActiATraiter = this.InstanceFor<ActiviteDataProvider>().ChargerActiviteParId(DossierId, ExerciceId, e.CurrentValue.Value);

                if (this.CheckBusinessResult(brChargerActiATraiter))
                {
                    // On recherche s'il n'est pas déjà dans la liste, sinon on ajoute 
                    if (brChargerActiATraiter.Value != null)
                    {
                        // The activity found is passed to RafraichirSuiteCreationEtalon, which
                        // adds it and, as it allows, its related activities to the list.
                        RafraichirSuiteCreationEtalon(brChargerActiATraiter.Value);
                    }
                }
                
            }
        }
        #endregion
        #region QuantiteLookupModule_QuantiteIdProperty_Initialize
        /// <summary>
        /// Evènement servant à l'initialisation du lookup Quantite
        /// </summary>
        void QuantiteLookupModule_QuantiteIdProperty_Initialize(object sender, InitializeLookupModuleEventArgs<QuantiteLookupParams> e)
        {
            // The quantity lookup is scoped to this module's dossier and exercice.
            e.Params.DossierId = this.DossierId;
            e.Params.ExerciceId = this.ExerciceId;
            // With these flags the lookup works with étalons, rejects unknown entries and allows
            // creating new ones automatically.
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = true;
        }
        #endregion

        #region ActiviteReferenceLook_Initialize
        /// <summary>
        /// Evènement servant à l'initialisation du lookup ActiviteReference
        /// </summary>
        void ActiviteReferenceLookupModule_ActiRefCodeProperty_Initialize(object sender, InitializeLookupModuleEventArgs<ActiviteReferenceLookupParams> e)
        {
            // Only the dossier is given to the activity-reference lookup.
            e.Params.DossierId = this.DossierId; 
        }
        #endregion

        #region private methods

        /// <summary>
        /// Reloads all rows for the filtered axe and rebuilds the tree. Context values are
        /// refreshed first, so every later call uses the current dossier and exercice.
        /// </summary>
        private BusinessResult ChargerListeActivite()
        {
            // Attente status
            Wait.EnableWaitStatus();

            // Raz des vars
            try
            {
                // The result starts as a success, and only the provider result merged into it can
                // make it fail.
                BusinessResult br = new BusinessResult();

                // These module values are taken from the shared context on every load, not only
                // the first one, so a change of dossier or exercice is picked up.
                this.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                this.DossierEtalon = this.InstanceFor<ContextDossierCourant>().EstDossierEtalon;

                this.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
                this.ExerciceCodeAlpha = this.InstanceFor<ContextDossierCourant>().CodeAlphaExerciceParDefaut;
                this.ExerciceCode = this.InstanceFor<ContextDossierCourant>().ExerciceParDefaut.Code;

                // Analytiques par défaut
                var filtre = new FiltreActivite()
                                 {
                                     DossierId = this.DossierId,
                                     ExerciceId = this.ExerciceId,
                                     AxeId = this.Filtres.Axe.Id,
                                     EstAffectable = null,
                                 };

                // This filter has EstAffectable set to null.
                var brImport = this.InstanceFor<ActiviteDataProvider>().ReChargerListeActivite(filtre);
                br.Merge(brImport);

                if (br.IsSuccess)
                {
                    // Rows are converted and then sorted by TrierListeActivites, the same order
                    // Manager_AfterSaveExecuted uses.
                    List<ParamActiviteUI> listeParam = brImport.Value.ListeActiviteVersListeParamActiviteUI().ToList();
                    listeParam = listeParam.TrierListeActivites().ToList();
                    this.CurrentEntities.LoadFrom(listeParam);
                    // The first row becomes current, and the tree is refreshed from the new
                    // entities so both views show the same data.
                    this.CurrentItems.MoveCurrentToFirst();
                    
                    // Rafraichissement de l'arbre
                    this.ArbreActiviteModule.RafraichirArbre(this.CurrentEntities);
                }

                return br;
            }
            finally
            {
                // Attente status
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Procédure interne permettant de sauver la liste
        /// </summary>
        private BusinessResult SauverListeActivite()
        {
            // Nothing is saved unless VerifierReportN1 succeeds. Its boolean, true only when the
            // user answered Yes, is passed on to the service.
            BusinessResult br = new BusinessResult();
            BusinessResult<bool> brVerifieModifN1 = this.VerifierReportN1();
            br.Merge(brVerifieModifN1);

            // A failed exercice check skips the save, but the warning property below is still
            // raised.
            if (br.IsSuccess)
            {
                Wait.ShowWaitStatus();

                // The added, modified and deleted sets are snapshotted before the call. Deleted
                // rows are sent only as their Ids.
                List<ParamActiviteUI> addedEntities = this.AddedEntities.ToList();
                List<ParamActiviteUI> modifiedEntities = this.ModifiedEntities.ToList();
                List<Guid> deletedEntitiesId = this.DeletedEntities.Select(x => x.Id).ToList();

                List<Activite> listeActiviteAjout = addedEntities.ListeParamActiviteUIVersListeActivite();
                List<Activite> listeActiviteModifie = modifiedEntities.ListeParamActiviteUIVersListeActivite();

                // Additions, modifications and deletion ids for the filtered axe are sent in one
                // call. The last argument is the N-1 answer.
                BusinessResult brSavePadre = ServiceProviderHelper<IActiviteService>.Instance.EnregistrerListeActivite(this.DossierId, this.ExerciceId, this.FiltreAxe.Id, listeActiviteAjout, listeActiviteModifie, deletedEntitiesId, false, brVerifieModifN1.Value);

                br.Merge(brSavePadre);

                // On success the provider cache is invalidated, so the next load reads saved data.
                if (br.IsSuccess)
                {
                    // On invalide le cache pour le recharger a nouveau
                    this.InstanceFor<ActiviteDataProvider>().InvaliderCache();
                }
            }

            // Modif de la propriété afin de réactiver le saisie de l'analytique associé
            this.RaisePropertyChanged("EstMessageAvertissementVisible");

            return br;
        }

        /// <summary>
        /// Méthode interne permettant d'inverser les éléments
        /// </summary>
        private static void InverserElementsLigne(ActiviteQuantiteView element1, ActiviteQuantiteView element2)
        {
            // The first value is kept aside because element1 is overwritten before element2 gets
            // it. For example, Ordre values 2 and 3 become 3 and 2.
            var tmpElement = element1.Ordre;

            // Each change is bracketed by BeginEdit and EndEdit on its own line, as in
            // VerifierReordonner.
            element1.BeginEdit();
            element1.Ordre = element2.Ordre;
            element1.EndEdit();

            element2.BeginEdit();
            element2.Ordre = tmpElement;
            element2.EndEdit();
        }

        /// <summary>
        /// Méthode qui vérifie les modifications n-1
        /// </summary>
        private BusinessResult<bool> VerifierReportN1()
        {
            // Value defaults to false, which means no N-1 question was asked or the answer was No.
            BusinessResult<bool> br = new BusinessResult<bool>();

            BusinessResult<Exercice> brPremierExerciceOuvert = null;
            BusinessResult<Exercice> brDernierExerciceOuvert = null;

            // The last open exercice is loaded only if the first one loaded successfully.
            brPremierExerciceOuvert = this.InstanceFor<ExerciceDataProvider>().ChargerPremierExerciceOuvert(DossierId);
            br.Merge(brPremierExerciceOuvert);
          
            if (br.IsSuccess)
            {
                brDernierExerciceOuvert = this.InstanceFor<ExerciceDataProvider>().ChargerDernierExerciceOuvert(DossierId);
                br.Merge(brDernierExerciceOuvert);

            }

            // The question is asked only when the current exercice is the first open one but not
            // the last. For example, if exercices A and B are open and the screen is on A, the
            // user is asked; on B, or with only A open, nothing is asked.
            if (br.IsSuccess && brPremierExerciceOuvert.Value != null && brDernierExerciceOuvert.Value != null)
            {
                // Si mode lecture seule (exo n-1)
                if (brPremierExerciceOuvert.Value.Id.Equals(ExerciceId))
                {
                    // Si on est en exercice N-1 :
                    if (!brDernierExerciceOuvert.Value.Id.Equals(ExerciceId))
                    {
                        // The extra text stays empty unless there are deletions, so the question
                        // only names deleted codes when there are some.
                        string messageSuiteSupprimer = string.Empty;
                        if (!this.DeletedEntities.IsEmpty())
                        {
                            // Deleted codes are assembled and joined with commas, for example "A1,
                            // B2".
                            string listeCodeActiviteDelete = string.Join(", ", this.DeletedEntities.Select(x => CodeActiviteRules.AssemblerCodeActivite(x.CodeActivite)).ToArray());

                            messageSuiteSupprimer = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActiviteForm.EnregistrerQuestionReportN1Suite", listeCodeActiviteDelete);
                        }

                        string messageBox = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActiviteForm.EnregistrerQuestionReportN1", messageSuiteSupprimer);

                        // Only Yes sets Value to true. No leaves it false, and the save still goes
                        // ahead.
                        br.Value = (DialogBox.ShowMessage(messageBox, MessageBoxButton.YesNo) == MessageBoxResult.Yes);
                    }
                }
            }

            // Errors from the exercice loads are carried in the result and stop the save.
            return br;
        }


        /// <summary>
        /// Vérifie l'existence d'un code 
        /// </summary>
        private void VerifierUnicite(ParamActiviteUIView paramActiviteUIView, string codeAVerifier, BusinessResult br)
        {
            // The module's rows and the provider's activities for the dossier and exercice are
            // combined into one list for the uniqueness check.
            var brListeActivite = this.InstanceFor<ActiviteDataProvider>().ChargerListeActivite(null, DossierId, ExerciceId);
            br.Merge(brListeActivite);

            if (br.IsSuccess)
            {
                // The module's rows come first, with their current values, followed by the
                // provider's activities.
                List<Activite> listeCost = this.CurrentItems.Select(o => o.UpdatingEntity).ListeParamActiviteUIVersListeActivite();
                listeCost.AddRange(brListeActivite.Value);

                // Le code n'est pas unique dans le cadre de ce poste
                var vbr = ActiviteRules.ControlerUniciteCodeActivite(CodeActiviteRules.DecouperCodeActivite(codeAVerifier), listeCost);

                // A duplicate is reported unless the row is new, its code matches an étalon, and
                // no other row in the list already has that code.
                if (!vbr.IsSuccess)
                {
                    // On vérifie s'il n'appartient pas à la liste des étalons supprimés
                    bool res = true;

                    // Saved rows never get the étalon exemption, so res stays true for them.
                    if (paramActiviteUIView.IsAdding || paramActiviteUIView.IsAdded)
                    {
                        // A failed étalon load keeps res true, so the duplicate is reported.
                        var brChargerEtalon = this.InstanceFor<ActiviteDataProvider>().ChargerActiviteEtalon(this.DossierId, codeAVerifier);

                        if (this.CheckBusinessResult(brChargerEtalon))
                        {
                            if (brChargerEtalon.Value != null)
                            {
                                // Vérififer qu'il n'appartient pas à la liste en cours
                                if (ActiviteRules.Rechercher(CodeActiviteRules.DecouperCodeActivite(codeAVerifier),
                                                             this.CurrentItems.Where(item => !item.Id.IsEqual(paramActiviteUIView.Id))
                                                                              .Select(item => item.UpdatingEntity)) != null)
                                {
                                    // La liste contient déjà l'élément en recherche
                                    // Donc on doit provoquer l'exception
                                    res = true;
                                }
                                else
                                {
                                    // The code matches an étalon and no other row uses it, so the
                                    // duplicate is tolerated.
                                    res = false;
                                }
                            }
                        }
                    }

                    // Each uniqueness violation becomes an error on the row's CodeFusion field.
                    if (res)
                    {
                        foreach (var item in vbr.Violations)
                        {
                            br.AddError(() => paramActiviteUIView.CodeActivite.CodeFusion, item.ErrorKind, item.Message);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Adds the given activity, if it is missing, along with activities reached from it, then
        /// refreshes the tree once for the whole batch.
        /// </summary>
        private void RafraichirSuiteCreationEtalon(IActivite activiteCree)
        {
            // 1- Rafraichir l'activité groupe
            // 2- Ajouter les éléments hors halona sur le surgroupe de l'activité créée

            List<ParamActiviteUI> listeAjout = new List<ParamActiviteUI>();
            // The activity is queued only if no current row has its Id.
            if (this.CurrentItems.FirstOrDefault(item => item.Id.IsEqual(activiteCree.Id)) == null)
            {
                listeAjout.Add(activiteCree.ActiviteVersParamActiviteUI());
            }

            // Utilisation d'une méthode interne afin de vérifier l'arborescence complète
            TraiterRafraichissementActiviteInterne(activiteCree, listeAjout, null);

            if (listeAjout.Count > 0)
            {
                // The rows are added without moving the current position, so the user stays on the
                // row being edited.
                this.CurrentItems.AddRangeEntityWithoutMove(listeAjout);

                // Rafraichissement de l'arbre
                this.ArbreActiviteModule.RafraichirArbre(this.CurrentEntities);
            }
        }

        /// <summary>
        /// Recursive walk over sur-activities and group activities. listeTraite holds the Ids
        /// already visited, which stops cycles between groups.
        /// </summary>
        private void TraiterRafraichissementActiviteInterne(IActivite activiteCree, List<ParamActiviteUI> listeAjout, List<Guid> listeTraite)
        {
            // Initialisation
            if (listeTraite == null)
            {
                // Only the first call passes null, and the list is then shared by the recursive
                // calls.
                listeTraite = new List<Guid>();
            }

            // Ajouter si pas potentiellement déjà passé
            if (!listeTraite.Contains(activiteCree.Id))
            {
                // The Id is marked as visited before going deeper, so a group that leads back here
                // is not handled twice.
                listeTraite.Add(activiteCree.Id);

                // On ajoute l'activite lié si activé la pref
                if (this.PreferencesAnalytiques.CreationSurActiviteAuto.GetValueOrDefault()
                    && !listeAjout.Any(a => a.Id.IsEqual(activiteCree.Id)))
                {

                    // The full activity list for the filtered axe is loaded to find the
                    // sur-activities. This happens only when the CreationSurActiviteAuto
                    // preference is set and the activity is not already queued in listeAjout.
                    var brAct = this.InstanceFor<ActiviteDataProvider>().ChargerListeActivite(null, this.DossierId,
                                                                                  this.ExerciceId, this.FiltreAxe.Id);

                    if (this.CheckBusinessResult(brAct))
                    {
                        // Each sur-activity not already among the current rows is queued.
                        var surActivite = ArbreActiviteRules.DonnerListeSurActivite(activiteCree, brAct.Value);
                        if (surActivite != null && surActivite.Count() > 0)
                        {
                            foreach (IActivite item in surActivite)
                            {
                                // The check is made against the current rows, not against
                                // listeAjout.
                                if (this.CurrentItems.FirstOrDefault(item1 => item1.Id.IsEqual(item.Id)) == null)
                                {
                                    listeAjout.Add(item.ActiviteVersParamActiviteUI());
                                }
                            }
                        } 
                    }
                }

                // Puis on vérifie s'il n'y a pas un activité groupe associé
                this.TraiterRafraichissementActiviteGroupe(activiteCree, listeAjout, listeTraite);
            }
        }

        /// <summary>
        /// For each group line of the activity that points at another activity, that activity is
        /// loaded, walked recursively, and queued if it is not among the current rows. This step is
        /// skipped when the activity has no group lines or is already queued in listeAjout.
        /// </summary>
        private void TraiterRafraichissementActiviteGroupe(IActivite activiteCree, List<ParamActiviteUI> listeAjout, List<Guid> listeTraite)
        {
            // On vérifie s'il n'y a pas de surgroupe qui ferait appel à l'activité crée
            if (activiteCree.ListeLigneGroupeActivite != null && activiteCree.ListeLigneGroupeActivite.Count > 0
                && !listeAjout.Any(a => a.Id.IsEqual(activiteCree.Id)))
            {
                foreach (LigneGroupeActivite item in activiteCree.ListeLigneGroupeActivite)
                {
                    // Lines with no ActiviteId are skipped.
                    if (!item.ActiviteId.IsNullOrEmpty())
                    {
                        BusinessResult<Activite> brActGroupe =
                            this.InstanceFor<ActiviteDataProvider>().ChargerActiviteParId(this.DossierId, this.ExerciceId,
                                                                                          item.ActiviteId.Value);
                        // A failed load is handled by CheckBusinessResult, and that line is
                        // skipped.
                        if (this.CheckBusinessResult(brActGroupe))
                        {
                            if (brActGroupe.Value != null)
                            {
                                // Rafraichissement de l'activité en utilisant une méthode interne afin de vérifier potentiellement des sur-activités
                                TraiterRafraichissementActiviteInterne(brActGroupe.Value, listeAjout, listeTraite);

                                // The recursion runs before this check, so sur-activities of the
                                // group activity are queued ahead of the group activity itself.
                                if (this.CurrentItems.FirstOrDefault(item1 => item1.Id.IsEqual(brActGroupe.Value.Id)) == null)
                                {
                                    listeAjout.Add(brActGroupe.Value.ActiviteVersParamActiviteUI());
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion



        #region ViewProperties Padre

        /// <summary>
        /// Accesseur à la vue Padre du filtre sur l'exercice
        /// </summary>
        public AxeView FiltreAxe
        {
            // Shortcut to the filter's axe view. Its Id scopes defaults, duplication, saves and
            // sur-activity loads.
            get
            {
                return this.Filtres.Axe;
            }
        }

        #endregion
    }
}
