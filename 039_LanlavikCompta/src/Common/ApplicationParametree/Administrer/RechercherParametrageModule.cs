/*
 * Backs a screen for searching application settings. It runs searches through a streaming service,
 * loads the matches into its list, and opens the administration form that fits a chosen match. The
 * static constructor registers the search criteria as view properties and wires three commands,
 * whose static handlers reach the module instance through e.EntityView. Searching shows a wait
 * gauge, builds the options from the current property values, and calls one of two service
 * operations depending on whether a result element seeds the search. The streaming service is
 * released before the result is checked. Opening a match dispatches on its element type: some
 * forms open directly, others first load the screen, tree or business class through a data
 * provider.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
using System.Linq;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Each list row is an ElementRechercher wrapped in an ElementRechercherView, and
    /// CurrentEntities is refilled on every search.
    /// </summary>
    public class RechercherParametrageModule : UIListModule<ElementRechercher, ElementRechercherView>
    {
        /// <summary>
        /// Registers every view property with its name and default value, and binds each command
        /// name to its static handlers.
        /// </summary>
        static RechercherParametrageModule()
        {
            TexteRechercherProperty = new ViewValueProperty<RechercherParametrageModule, string>("TexteRechercher", string.Empty);
            // No default is given, so the nullable maximum stays unset until the view fills it,
            // and it is passed as-is to the search options.
            NombreMaximalResultatProperty = new ViewValueProperty<RechercherParametrageModule, int?>("NombreMaximalResultat");
            TypeDeRechercheProperty = new ViewValueProperty<RechercherParametrageModule, EnumTypeRecherche>("TypeDeRecherche", EnumTypeRecherche.ElementUniquement);
            // The default list holds only the perimeter that is active when the type initializes,
            // because a static constructor runs once.
            ListePerimetreIdProperty = new ViewValueProperty<RechercherParametrageModule, List<Guid>>("ListePerimetreId", new List<Guid> { ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif });
            // The current perimeter is kept apart from the list of perimeters to search and is
            // passed separately in the options.
            PerimetreIdProperty = new ViewValueProperty<RechercherParametrageModule, Guid>("PerimetreId", ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            // Starts empty, and that empty group filter goes straight into the search options.
            ListeGroupeTypeElementProperty = new ViewValueProperty<RechercherParametrageModule, List<EnumGroupeTypeElement>>("ListeGroupeTypeElement", new List<EnumGroupeTypeElement>());

            //Lance la recherche avec le texte indiqué.
            LancerRechercheCommandProperty = new ViewCommandProperty<RechercherParametrageModule>("LancerRechercheCommand", LancerRechercheCommandProperty_Execute, LancerRechercheCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

            //lance la recherche avec le texte de l'élment sélectionné.
            LancerRechercheElementSelectionneCommandProperty = new ViewCommandProperty<RechercherParametrageModule>("LancerRechercheElementSelectionneCommand", LancerRechercheElementSelectionneCommandProperty_Execute);

            // The parameter is expected to be the clicked ElementRechercherView, and the handler
            // does nothing for any other value.
            OuvrirParametrageCommandProperty = new ViewCommandProperty<RechercherParametrageModule>("OuvrirParametrageCommand", OuvrirParametrageCommandProperty_Execute);
        }

        /// <summary>
        /// Enables the text search only when TexteRechercher has a visible character, so both ""
        /// and "   " keep the command disabled.
        /// </summary>
        private static void LancerRechercheCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<RechercherParametrageModule> e)
        {
            e.CanExecute = !string.IsNullOrWhiteSpace(e.EntityView.TexteRechercher);
        }

        /// <summary>
        /// Passing null makes LancerRechercheParametrage use the plain text search instead of the
        /// element-based call.
        /// </summary>
        private static void LancerRechercheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RechercherParametrageModule> e)
        {
            e.EntityView.LancerRechercheParametrage(null);
        }

        private static void LancerRechercheElementSelectionneCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RechercherParametrageModule> e)
        {

            // A parameter that is null or of another type fails the cast, so no search starts.
            ElementRechercherView elementRechercherView = e.Parameter as ElementRechercherView;
            if (elementRechercherView != null)
            {
                e.EntityView.LancerRechercheParametrage(elementRechercherView.Entity);
            }
        }

        /// <summary>
        /// Runs one search and replaces the list contents. A null elementRechercher calls
        /// RechercherParametrage, and a non-null one calls RechercherParametrageUtilisantElement
        /// with that element in the options.
        /// </summary>
        private void LancerRechercheParametrage(ElementRechercher elementRechercher)
        {
            // The gauge started here is stopped in the outer finally, so an exception from the
            // service or the conversion still closes it.
            Wait wait = new Wait();
            try
            {
                Wait.EnableWaitStatus();
                wait.Start(
                    WaitDialogMode.Jauge,
                    WaitOptions.None,
                    1,
                    null,
                    ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.RechercherParametrageForm.MessageDattente"));

                // A new list is built so the service receives its own copy, either of the selected
                // perimeters or of every authorized one.
                List<Guid> listePerimetreIdPourRecherche = new List<Guid>();
                if (this.ListePerimetreId.Count <= 0)
                {
                    // Si l'utilisateur n'a rien sélectionné dans le combobox, il lance la recherce sur la totalité des périmètres autorisés. On donne la liste au service.
                    listePerimetreIdPourRecherche.AddRange(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise);
                }
                else
                {
                    // Si l'utilisateur à sélectionné quelque chose dans le combobox, la liste des périmétres autorisés est déjà construite. il suffit de la rerecuperer depuis le CombobBox. On donne cette liste au service.
                    listePerimetreIdPourRecherche.AddRange(this.ListePerimetreId);
                }

                // Bundles the text, the result limit, the search type, the group filter, the
                // perimeters to search and the current perimeter, plus the seed element, which may
                // be null.
                ParametreOptionsRechercheParametrage parametreOptionsRechercheParametrage = new ParametreOptionsRechercheParametrage
                {
                    OptionsDeRechercheParametrage = new OptionsRechercheParametrage(this.TexteRechercher, this.NombreMaximalResultat, this.TypeDeRecherche, this.ListeGroupeTypeElement, listePerimetreIdPourRecherche, this.PerimetreId),
                    ElementRechercherSelectionne = elementRechercher
                };

                // Starts empty, so a failed check still leaves an empty list to load.
                List<ElementRechercher> listeElementRechercherRetournee = new List<ElementRechercher>();
                BusinessResult<List<ElementRechercher>> listeElementRechercher = null;
                // The service is released in the inner finally, even when the call or the
                // conversion throws.
                IRechercherParametrageStreamingService serviceStream = ServiceProviderHelper<IRechercherParametrageStreamingService>.Instance;
                try
                {
                    // The stream is converted into a BusinessResult and then disposed by the using
                    // block, so the result must be fully read inside it.
                    using (StreamResponse streamRetour = elementRechercher == null ? serviceStream.RechercherParametrage(parametreOptionsRechercheParametrage) : serviceStream.RechercherParametrageUtilisantElement(parametreOptionsRechercheParametrage))
                    {
                        listeElementRechercher = BusinessResultHelperBrameRio.ToBusinessResult<List<ElementRechercher>>(streamRetour);
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(serviceStream);
                }
                // Results are copied only when CheckBusinessResult accepts the result and it is
                // not null. Otherwise the empty list is loaded below, so the earlier results do
                // not remain in the list.
                if (CheckBusinessResult(listeElementRechercher) && listeElementRechercher != null )
                {
                    listeElementRechercherRetournee.AddRange(listeElementRechercher.Value);
                }

                // Runs in every path that reaches here, including the empty one, so the list
                // always shows the outcome of the latest search.
                CurrentEntities.LoadFrom(listeElementRechercherRetournee);
            }
            finally
            {
                // The wait status is cleared before the gauge is stopped, undoing the two steps at
                // the start in reverse order.
                Wait.DisableWaitStatus();
                wait.Stop();
            }
        }
        
        /// <summary>
        /// Opens the administration form for the clicked result, chosen by TypeElement. Types not
        /// listed match no case, so nothing opens for them.
        /// </summary>
        private static void OuvrirParametrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RechercherParametrageModule> e)
        {
            ElementRechercherView elementRechercherView = e.Parameter as ElementRechercherView;
            if (elementRechercherView != null)
            {
                switch (elementRechercherView.TypeElement)
                {
                    // These four types open the development form non-modally, with no element id
                    // passed.
                    case EnumTypeElement.ClasseMetier:
                    case EnumTypeElement.Ecran:
                    case EnumTypeElement.ChampEcran:
                    case EnumTypeElement.ActionEcran:
                        DevelopperApplicationFormProxy.Instance.Show();
                        break;
                    // A tree is first loaded by its id, because its dialog needs the tree's menu
                    // id instead.
                    case EnumTypeElement.Arbre:
                        {
                            e.EntityView.OuvrirParametrageArbre(elementRechercherView.ElementParametrableId);
                            break;
                        }
                    // Both auto-instanced kinds open the same dialog, with no element id passed.
                    case EnumTypeElement.MenuAutoInstancie:
                    case EnumTypeElement.ProcessusAutoInstancie:
                        {
                            AutoInstanciationAdministrerFormProxy.Instance.ShowDialog();
                            break;
                        }
                    // These types open the business-class dialog with ElementParametrableId as the
                    // preselected class.
                    case EnumTypeElement.RelationClasseMetier:
                    case EnumTypeElement.ProprieteClasseMetier:
                    case EnumTypeElement.PropertyDefinition:
                    case EnumTypeElement.PlanTemplate:
                        {
                            var paramAdministrerClasseMetierForm = new ParamAdministrerClasseMetierForm
                            {
                                ClasseMetierSelectionneeId = elementRechercherView.ElementParametrableId
                            };
                            ClasseMetierAdministrerFormProxy.Instance.ShowDialog(paramAdministrerClasseMetierForm, default(DialogHostButton));

                            break;
                        }
                    // These value types open the list valuation form non-modally, with no id.
                    case EnumTypeElement.Computed:
                    case EnumTypeElement.EnumerationTemplate:
                    case EnumTypeElement.BasicTemplate:
                    case EnumTypeElement.ParameterTemplate:
                        {
                            ValoriserListeFormProxy.Instance.Show();

                            break;
                        }
                    // The element id is passed as the category process id of the classification
                    // dialog.
                    case EnumTypeElement.PersonalisationCategorie:
                        {
                            var paramClasserListeForm = new ParamClasserListeForm
                            {
                                IdProcessusCategorie = elementRechercherView.ElementParametrableId
                            };

                            ClasserListeFormProxy.Instance.ShowDialog(paramClasserListeForm, default(DialogHostButton));

                            break;
                        }
                    // Opens the n-tuple dialog with the element preselected.
                    case EnumTypeElement.Nuple:
                        {
                            var paramNupleForm = new ParamAdministrerNupleForm
                            {
                                NupleSelectionneeId = elementRechercherView.ElementParametrableId
                            };

                            NupleAdministrerFormProxy.Instance.ShowDialog(paramNupleForm, default(DialogHostButton));

                            break;
                        }
                    // All four data definition kinds share one dialog, keyed by the element id.
                    case EnumTypeElement.Formulaire:
                    case EnumTypeElement.Liste:
                    case EnumTypeElement.DataMap:
                    case EnumTypeElement.CriteresSelection:
                        {
                            var paramAdministrerDonneeDefinition = new ParamDonneeDefinitionAdministrerForm
                            {
                                DonnneeDefinitionId = elementRechercherView.ElementParametrableId
                            };

                            DonneeDefinitionAdministrerFormProxy.Instance.ShowDialog(paramAdministrerDonneeDefinition);
                            break;
                        }
                    // Dynamic displays open their dialog with no element id.
                    case EnumTypeElement.FormulaireDynamique:
                    case EnumTypeElement.ListeDynamique:
                    case EnumTypeElement.MapDynamique:
                        {
                            NupleAffichageFormProxy.Instance.ShowDialog();

                            break;
                        }
                    // This id may name either a business class or a screen, and the helper tries
                    // the class first and falls back to the screen.
                    case EnumTypeElement.CleRelationClasseMetier:
                        {
                            e.EntityView.OuvrirParametrageRelationClasseMetierFiltree(elementRechercherView.ElementParametrableId);
                            break;
                        }
                    // These screen-related types all load the working-screen settings for
                    // ElementParametrableId before a dialog opens.
                    case EnumTypeElement.EcranTravail:
                    case EnumTypeElement.RelationEcranTravailDataMap:
                    case EnumTypeElement.CriteresSelectionEcranDev:
                    case EnumTypeElement.EcranProcessus:
                    case EnumTypeElement.EcranRelation:
                        {
                            e.EntityView.OuvrirParametrageEcran(elementRechercherView.ElementParametrableId);
                            break;
                        }
                    // A development screen loads the same settings but opens the
                    // development-screen dialog.
                    case EnumTypeElement.EcranDev:
                        {
                            e.EntityView.OuvrirParametrageEcranDev(elementRechercherView.ElementParametrableId);
                            break;
                        }
                    // The information screen dialog gets the element id directly, with no data
                    // loaded first.
                    case EnumTypeElement.EcranInformation:
                        {
                            var ecranInfoForm = new ParamEcranInformationForm
                            {
                                EcranInfoId = elementRechercherView.ElementParametrableId
                            };
                            EcranInformationFormProxy.Instance.ShowDialog(ecranInfoForm);
                            break;
                        }
                    // The whole view is passed because the helper compares ElementId as well as
                    // ElementParametrableId.
                    case EnumTypeElement.RelationRegle:
                    case EnumTypeElement.TransitionRegle:
                        {
                            e.EntityView.OuvrirParametrageEcranRegle(elementRechercherView);
                            break;
                        }
                    // Opens the process administration form non-modally, without an id.
                    case EnumTypeElement.Processus:
                        {
                            ProcessusAdministrerFormProxy.Instance.Show();
                            break;
                        }
                    // Opens the logo dialog with the logo preselected.
                    case EnumTypeElement.Logo:
                        {
                            var logoForm = new ParamAdministrerLogoForm
                            {
                                LogoId = elementRechercherView.ElementParametrableId
                            };
                            AdministrerLogoFormProxy.Instance.ShowDialog(logoForm, default(DialogHostButton));
                            break;
                        }
                    // Opens the menu dialog with the menu preselected.
                    case EnumTypeElement.Menu:
                        {
                            var paramMenu = new ParamAdministrerMenuForm
                            {
                                MenuId = elementRechercherView.ElementParametrableId
                            };

                            AdministrerMenuFormProxy.Instance.ShowDialog(paramMenu, default(DialogHostButton));
                            break;
                        }
                    // The relation key dialog opens without an id.
                    case EnumTypeElement.CleRelation:
                        {
                            CleRelationAdministrerFormProxy.Instance.ShowDialog();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Loads the screen settings for ecranId through a fresh ObjectContext. The working-screen
        /// dialog opens only when the check passes and a value is returned, and otherwise nothing
        /// is shown.
        /// </summary>
        private void OuvrirParametrageEcran(Guid ecranId)
        {
            Wait.EnableWaitStatus();
            BusinessResult<ParamEcran> paramEcranRetourne = new ObjectContext(null).InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran(ecranId, null);

            if (CheckBusinessResult(paramEcranRetourne))
            {
                if(paramEcranRetourne.Value != null)
                {
                    var paramAdministrerEcranTravail = new ParamAdministrerEcranTravailForm
                    {
                        paramEcranTravail = paramEcranRetourne.Value,
                        ActionRetour = null
                    };

                    // The wait status is cleared before the dialog is shown, and the return below
                    // skips the second clear at the end.
                    Wait.DisableWaitStatus();

                    AdministrerEcranTravailFormProxy.Instance.ShowDialog(paramAdministrerEcranTravail, default(DialogHostButton));
                    return;
                }
            }
            Wait.DisableWaitStatus();
        }

        /// <summary>
        /// Works like OuvrirParametrageEcran, but the development dialog takes a list, so the
        /// single loaded screen is wrapped in a one-item list.
        /// </summary>
        private void OuvrirParametrageEcranDev(Guid ecranId)
        {
            Wait.EnableWaitStatus();
            BusinessResult<ParamEcran> paramEcranRetourne = new ObjectContext(null).InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran(ecranId, null);

            if (CheckBusinessResult(paramEcranRetourne))
            {
                if (paramEcranRetourne.Value != null)
                {
                    var paramAdministrerEcranTravail = new ParamAdministrerEcranDevForm
                    {
                        listeParamEcranDev = new List<ParamEcran>() { paramEcranRetourne.Value},
                        ActionRetour = null
                    };

                    Wait.DisableWaitStatus();

                    AdministrerEcranDevFormProxy.Instance.ShowDialog(paramAdministrerEcranTravail);
                    return;
                }
            }
            Wait.DisableWaitStatus();
        }

        /// <summary>
        /// Loads the screen named by ElementParametrableId, then picks a dialog. If the screen's
        /// selection criteria instance has the same id as ElementId, the working-screen dialog
        /// opens. Any other rule opens the screen-list dialog with that screen preselected.
        /// </summary>
        private void OuvrirParametrageEcranRegle(ElementRechercherView elementRechercherView)
        {
            Wait.EnableWaitStatus();
            BusinessResult<ParamEcran> paramEcranRetourne = new ObjectContext(null).InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran(elementRechercherView.ElementParametrableId, null);

            if (CheckBusinessResult(paramEcranRetourne))
            {
                if (paramEcranRetourne.Value != null)
                {
                    // The status is cleared before branching, because OuvrirParametrageEcran
                    // enables and clears it again on its own.
                    Wait.DisableWaitStatus();

                    if (GuidHelper.IsEqual(paramEcranRetourne.Value.ParamEcranTravail.CriteresSelectionInstance.Id, elementRechercherView.ElementId))
                    {
                        // Value.Id leads back to the same screen, so OuvrirParametrageEcran loads
                        // it a second time before showing it.
                        this.OuvrirParametrageEcran(paramEcranRetourne.Value.Id);
                    }
                    else
                    {
                        var adminlisteecranform = new ParamAdministrerListeEcranForm
                        {
                            EcranIdSelectionne = paramEcranRetourne.Value.Id
                        };

                        AdministrerListeEcranFormProxy.Instance.ShowDialog(adminlisteecranform);
                    }
                    // Returning here skips the clear at the end, which already happened above.
                    return;
                }
            }
            Wait.DisableWaitStatus();
        }

        /// <summary>
        /// Loads the simplified tree by arbreId, then opens the tree dialog through a menu
        /// parameter object. That object carries the tree's MenuId, not arbreId.
        /// </summary>
        private void OuvrirParametrageArbre(Guid arbreId)
        {
            Wait.EnableWaitStatus();

            BusinessResult<ParamArbreSimplifie> paramArbreRetournee = new ObjectContext(null).InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ObtenirArbre(arbreId, null);
            if (CheckBusinessResult(paramArbreRetournee))
            {
                if(paramArbreRetournee.Value != null)
                {
                    Wait.DisableWaitStatus();
                    var parammenu = new ParamAdministrerMenuForm
                    {
                        MenuId = paramArbreRetournee.Value.MenuId
                    };

                    AdministrerArbreFormProxy.Instance.ShowDialog(parammenu, default(DialogHostButton));
                    return;
                }

            }
            Wait.DisableWaitStatus();
        }

        /// <summary>
        /// Tries classeMetierOuEcranId as a business class first. If the check fails, nothing
        /// opens. If it passes with no class, the same id is treated as a screen id and handed to
        /// OuvrirParametrageEcran.
        /// </summary>
        private void OuvrirParametrageRelationClasseMetierFiltree(Guid classeMetierOuEcranId)
        {
            Wait.EnableWaitStatus();
            BusinessResult<ClasseMetier> classeMetierRetourne = new ObjectContext(null).InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(classeMetierOuEcranId, null);
            if (CheckBusinessResult(classeMetierRetourne))
            {
                // The status is cleared as soon as the check passes, before either branch, since
                // the screen fallback manages its own status.
                Wait.DisableWaitStatus();
                if (classeMetierRetourne.Value != null)
                {
                    var paramAdministrerClasseMetierForm = new ParamAdministrerClasseMetierForm
                    {
                        ClasseMetierSelectionneeId = classeMetierRetourne.Value.Id
                    };

                    ClasseMetierAdministrerFormProxy.Instance.ShowDialog(paramAdministrerClasseMetierForm, default(DialogHostButton));
                }
                else
                {
                    this.OuvrirParametrageEcran(classeMetierOuEcranId);
                }
                return;
            }
            Wait.DisableWaitStatus();
        }

        #region Propriétés

        /// <summary>
        /// Static descriptor behind TexteRechercher. Its value is stored by the framework through
        /// GetValue and SetValue rather than in an instance field.
        /// </summary>
        public static readonly ViewValueProperty<RechercherParametrageModule, string> TexteRechercherProperty;

        /// <summary>
        /// The search text. It gates LancerRechercheCommand and is the first value put into the
        /// search options.
        /// </summary>
        public string TexteRechercher
        {
            get { return GetValue<string>(TexteRechercherProperty); }
            set { SetValue<string>(TexteRechercherProperty, value); }
        }

        public static readonly ViewValueProperty<RechercherParametrageModule, int?> NombreMaximalResultatProperty;

        public int? NombreMaximalResultat
        {
            get { return GetValue<int?>(NombreMaximalResultatProperty); }
            set { SetValue<int?>(NombreMaximalResultatProperty, value); }
        }

        public static readonly ViewValueProperty<RechercherParametrageModule, EnumTypeRecherche> TypeDeRechercheProperty;

        /// <summary>
        /// Defaults to ElementUniquement from the static constructor, and is passed unchanged to
        /// the options.
        /// </summary>
        public EnumTypeRecherche TypeDeRecherche
        {
            get { return GetValue<EnumTypeRecherche>(TypeDeRechercheProperty); }
            set { SetValue<EnumTypeRecherche>(TypeDeRechercheProperty, value); }
        }

        public static readonly ViewValueProperty<RechercherParametrageModule, List<Guid>> ListePerimetreIdProperty;

        /// <summary>
        /// An empty list means every authorized perimeter is searched, as
        /// LancerRechercheParametrage builds that list when Count is zero.
        /// </summary>
        public List<Guid> ListePerimetreId
        {
            get { return GetValue<List<Guid>>(ListePerimetreIdProperty); }
            set { SetValue<List<Guid>>(ListePerimetreIdProperty, value); }
        }

        public static readonly ViewValueProperty<RechercherParametrageModule, Guid> PerimetreIdProperty;

        /// <summary>
        /// Initialized to the active perimeter at type initialization and passed as the last
        /// options argument.
        /// </summary>
        public Guid PerimetreId
        {
            get { return GetValue<Guid>(PerimetreIdProperty); }
            set { SetValue<Guid>(PerimetreIdProperty, value); }
        }

        public static readonly ViewValueProperty<RechercherParametrageModule, List<EnumGroupeTypeElement>> ListeGroupeTypeElementProperty;

        /// <summary>
        /// Group filter handed to the options with no processing here.
        /// </summary>
        public List<EnumGroupeTypeElement> ListeGroupeTypeElement
        {
            get { return GetValue<List<EnumGroupeTypeElement>>(ListeGroupeTypeElementProperty); }
            set { SetValue<List<EnumGroupeTypeElement>>(ListeGroupeTypeElementProperty, value); }
        }

        public static readonly ViewCommandProperty<RechercherParametrageModule> LancerRechercheCommandProperty;

        /// <summary>
        /// Read-only access to the command registered in the static constructor. The view binds to
        /// it, and it is enabled only for non-blank text.
        /// </summary>
        public ViewCommand LancerRechercheCommand
        {
            get { return GetValue<ViewCommand>(LancerRechercheCommandProperty); }
        }

        public static readonly ViewCommandProperty<RechercherParametrageModule> LancerRechercheElementSelectionneCommandProperty;

        /// <summary>
        /// Expects the selected ElementRechercherView as its parameter and reruns the search seeded
        /// by that row's entity.
        /// </summary>
        public ViewCommand LancerRechercheElementSelectionneCommand
        {
            get { return GetValue<ViewCommand>(LancerRechercheElementSelectionneCommandProperty); }
        }

        public static readonly ViewCommandProperty<RechercherParametrageModule> OuvrirParametrageCommandProperty;

        /// <summary>
        /// Expects the clicked ElementRechercherView as its parameter and opens the form matching
        /// its type.
        /// </summary>
        public ViewCommand OuvrirParametrageCommand
        {
            get { return GetValue<ViewCommand>(OuvrirParametrageCommandProperty); }
        }


        #endregion
    
    }
}
