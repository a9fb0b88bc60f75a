using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using FormatStateAppliedEventArgs = Lanlavik.Windows.Controls.FormatStateAppliedEventArgs;
using Lanlavik.Windows.Data.Internal;
using DelegateCommand = Lanlavik.Windows.Input.DelegateCommand;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Manager des commandes d'un module : il lie les commandes de saisie (ajout, suppression,
    /// enregistrement, annulation, navigation, rafraîchissement) aux interfaces utilisateur qui
    /// présentent le module, et les fait exécuter par le module au travers de ses événements.
    /// </summary>
    public class UIModuleManager
    {
        #region Commandes

        /// <summary>
        /// Ajout d'un élément.
        /// </summary>
        public static readonly RoutedUICommand AppendCommand = new RoutedUICommand("Append", "Append", typeof(UIModuleManager));

        /// <summary>
        /// Ajout d'un élément dans la liste qui a le focus.
        /// </summary>
        public static readonly RoutedUICommand AppendLocalCommand = new RoutedUICommand("AppendLocal", "AppendLocal", typeof(UIModuleManager));

        /// <summary>
        /// Suppression d'éléments.
        /// </summary>
        public static readonly RoutedUICommand DeleteCommand = new RoutedUICommand("Delete", "Delete", typeof(UIModuleManager));

        /// <summary>
        /// Suppression d'éléments de la liste qui a le focus.
        /// </summary>
        public static readonly RoutedUICommand DeleteLocalCommand = new RoutedUICommand("DeleteLocal", "DeleteLocal", typeof(UIModuleManager));

        /// <summary>
        /// Enregistrement des modifications.
        /// </summary>
        public static readonly RoutedUICommand PostCommand = new RoutedUICommand("Post", "Post", typeof(UIModuleManager));

        /// <summary>
        /// Annulation des modifications.
        /// </summary>
        public static readonly RoutedUICommand CancelCommand = new RoutedUICommand("Cancel", "Cancel", typeof(UIModuleManager));

        /// <summary>
        /// Rafraîchissement des données.
        /// </summary>
        public static readonly RoutedUICommand RefreshCommand = new RoutedUICommand("Refresh", "Refresh", typeof(UIModuleManager));

        /// <summary>
        /// Chargement des données.
        /// </summary>
        public static readonly RoutedUICommand LoadCommand = new RoutedUICommand("Load", "Load", typeof(UIModuleManager));

        /// <summary>
        /// Navigation vers le premier élément.
        /// </summary>
        public static readonly RoutedUICommand FirstCommand = new RoutedUICommand("First", "First", typeof(UIModuleManager));

        /// <summary>
        /// Navigation vers l'élément précédent.
        /// </summary>
        public static readonly RoutedUICommand PreviousCommand = new RoutedUICommand("Previous", "Previous", typeof(UIModuleManager));

        /// <summary>
        /// Navigation vers l'élément suivant.
        /// </summary>
        public static readonly RoutedUICommand NextCommand = new RoutedUICommand("Next", "Next", typeof(UIModuleManager));

        /// <summary>
        /// Navigation vers le dernier élément.
        /// </summary>
        public static readonly RoutedUICommand LastCommand = new RoutedUICommand("Last", "Last", typeof(UIModuleManager));

        /// <summary>
        /// Export vers Excel de la grille liée, exécuté par le composant de l'interface qui le gère.
        /// </summary>
        public static readonly RoutedUICommand PasteInExcelCommand = new RoutedUICommand("PasteInExcel", "PasteInExcel", typeof(UIModuleManager));

        /// <summary>
        /// Bascule de la saisie groupée de la grille liée, exécutée par le composant de l'interface qui
        /// la gère.
        /// </summary>
        public static readonly RoutedUICommand GroupedTypingCommand = new RoutedUICommand("GroupedTyping", "GroupedTyping", typeof(UIModuleManager));

        /// <summary>
        /// Enregistrement de la mise en forme de l'interface donnée en paramètre : la mise en forme
        /// courante est remise au module par l'événement SaveFormatState.
        /// </summary>
        public static readonly DelegateCommand SaveFormatStateCommand = new DelegateCommand("SaveFormatState", typeof(UIModuleManager), SaveFormatStateCommand_Executed);

        /// <summary>
        /// Chargement de la mise en forme de l'interface donnée en paramètre : le module la fournit
        /// par l'événement LoadFormatState, puis elle est appliquée à l'interface.
        /// </summary>
        public static readonly DelegateCommand LoadFormatStateCommand = new DelegateCommand("LoadFormatState", typeof(UIModuleManager), LoadFormatStateCommand_Executed);

        #endregion

        #region Champs

        private IUIModule _uiModule;
        private readonly List<UserControl> _userInterfaces = new List<UserControl>();
        private readonly Dictionary<UserControl, List<CommandBinding>> _commandBindings = new Dictionary<UserControl, List<CommandBinding>>();
        private bool _isBeingSaved;

        #endregion

        #region Propriétés

        /// <summary>
        /// Module géré ; à son affectation, les types d'adaptateurs demandés par
        /// <see cref="NeedAdapterTypes"/> sont inscrits dans sa fabrique.
        /// </summary>
        public IUIModule UIModule
        {
            get { return _uiModule; }
            internal set
            {
                _uiModule = value;
                EditableAdapterBase adapter = value as EditableAdapterBase;
                if (adapter != null)
                {
                    GetAdapterTypesEventArgs e = new GetAdapterTypesEventArgs();
                    NeedAdapterTypes(e);
                    foreach (Type adapterType in e.AdapterTypes)
                    {
                        adapter.AdapterFactory.RegisterAdapterType(adapterType);
                    }
                    foreach (KeyValuePair<Type, Type> pair in e.AdaptedAdapterPairTypes)
                    {
                        adapter.AdapterFactory.RegisterAdapterType(pair.Key, pair.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Interfaces utilisateur qui présentent le module.
        /// </summary>
        public ReadOnlyCollection<UserControl> UserInterfaces
        {
            get { return _userInterfaces.AsReadOnly(); }
        }

        /// <summary>
        /// Indique si un enregistrement est en cours.
        /// </summary>
        public bool IsBeingSaved
        {
            get { return _isBeingSaved; }
        }

        /// <summary>
        /// Indique que la fin d'édition des éléments retirés est différée jusqu'à l'enregistrement.
        /// </summary>
        public bool DefferedEndEditOnSaveExecuted { get; set; }

        #endregion

        #region Événements

        /// <summary>
        /// Se produit avant la vérification de l'exécution possible d'une commande.
        /// </summary>
        public event EventHandler<PreviewCommandEventArgs> PreviewCommandCanExecute;

        /// <summary>
        /// Se produit avant l'exécution d'une commande.
        /// </summary>
        public event EventHandler<PreviewCommandEventArgs> PreviewCommandExecuted;

        /// <summary>
        /// Se produit à l'enregistrement : le module y enregistre ses données et indique le succès.
        /// </summary>
        public event EventHandler<ExecutedEventArgs> SaveExecuted;

        /// <summary>
        /// Se produit après un enregistrement réussi.
        /// </summary>
        public event EventHandler<ExecutedEventArgs> AfterSaveExecuted;

        /// <summary>
        /// Se produit au rafraîchissement des données.
        /// </summary>
        public event EventHandler<ExecutedEventArgs> RefreshExecuted;

        /// <summary>
        /// Se produit à l'inscription d'une interface utilisateur pour compléter ses liaisons de
        /// commandes.
        /// </summary>
        public event EventHandler<GetCommandBindingsEventArgs> NeedCommandBindings;

        /// <summary>
        /// Se produit au chargement de la mise en forme d'une interface : le module complète ou
        /// modifie la mise en forme à appliquer. L'émetteur est l'interface.
        /// </summary>
        public event EventHandler<FormatStateEventArgs> LoadFormatState;

        /// <summary>
        /// Se produit à l'enregistrement de la mise en forme d'une interface : le module conserve la
        /// mise en forme courante. L'émetteur est l'interface.
        /// </summary>
        public event EventHandler<FormatStateEventArgs> SaveFormatState;

        /// <summary>
        /// Se produit quand une mise en forme a été appliquée à un composant d'une interface du module.
        /// </summary>
        public event EventHandler<FormatStateAppliedEventArgs> FormatStateApplied;

        /// <summary>
        /// Se produit une fois la mise en forme d'une interface chargée et remise à l'interface.
        /// L'émetteur est l'interface.
        /// </summary>
        public event EventHandler AfterLoadFormatState;

        #endregion

        #region Méthodes statiques

        private static void SaveFormatStateCommand_Executed(object parameter)
        {
            UIFormBase form = parameter as UIFormBase;
            UIModuleManager manager = GetModuleManager(form);
            if (manager == null || manager.SaveFormatState == null)
            {
                return;
            }
            MainFormatState current = form.FormatStateManager.GetFormatState();
            SaveFormatStateEventArgs args = new SaveFormatStateEventArgs(current)
            {
                LastMainFormatState = UIFormatStateManager.GetAfterLoadFormatState(form)
            };
            current.HasChanged = args.IsModified;
            manager.SaveFormatState(form, args);
        }

        private static void LoadFormatStateCommand_Executed(object parameter)
        {
            UIFormBase form = parameter as UIFormBase;
            UIModuleManager manager = GetModuleManager(form);
            if (manager == null)
            {
                return;
            }
            MainFormatState context = UIFormatStateManager.GetFormatStateContext(form);
            MainFormatState loaded = context != null ? context.DeepCopy() : new MainFormatState
            {
                IdForm = UIFormatStateManager.GetId(form),
                TechnicalVersion = UIFormatStateManager.GetVersion(form)
            };
            LoadFormatStateEventArgs args = new LoadFormatStateEventArgs { MainFormatState = loaded };
            if (manager.LoadFormatState != null)
            {
                manager.LoadFormatState(form, args);
            }
            if (args.MainFormatState != null)
            {
                UIFormatStateManager.SetFormatStateContext(form, args.MainFormatState);
                UIFormatStateManager.SetAfterLoadFormatState(form, args.MainFormatState.DeepCopy());
                if (manager.AfterLoadFormatState != null)
                {
                    manager.AfterLoadFormatState(form, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Exécute l'action et affiche l'exception qu'elle lève ; retourne le résultat de l'action,
        /// ou faux après une exception.
        /// </summary>
        public static bool ShowExceptionOnAction(Func<bool> action)
        {
            try
            {
                return action();
            }
            catch (IWWarningException warningException)
            {
                if (!String.IsNullOrEmpty(warningException.Message))
                {
                    DialogBox.Warning(warningException.Message);
                }
                return false;
            }
            catch (ValidationViewException validationException)
            {
                if (!String.IsNullOrEmpty(validationException.Message))
                {
                    DialogBox.Warning(validationException.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Objet éditable qui porte l'élément donné : l'élément lui-même, sinon le premier de ses
        /// propriétaires qui l'est.
        /// </summary>
        public static Lanlavik.Data.IEditableObject GetEditableObject(object item)
        {
            object current = item;
            while (current != null)
            {
                Lanlavik.Data.IEditableObject editableObject = current as Lanlavik.Data.IEditableObject;
                if (editableObject != null)
                {
                    return editableObject;
                }
                OwnedBindableObjectBase owned = current as OwnedBindableObjectBase;
                current = owned == null ? null : owned.Owner;
            }
            return null;
        }

        /// <summary>
        /// Manager du module présenté par l'interface utilisateur donnée.
        /// </summary>
        public static UIModuleManager GetModuleManager(UserControl userInterface)
        {
            if (userInterface == null)
            {
                return null;
            }
            IUIModuleSource source = userInterface as IUIModuleSource;
            IUIModule module = source != null ? source.Module : userInterface.DataContext as IUIModule;
            return module == null ? null : module.Manager;
        }

        #endregion

        #region Mise en forme

        /// <summary>
        /// Signale qu'une mise en forme a été appliquée à un composant d'une interface du module.
        /// </summary>
        internal void OnFormatStateApplied(FormatStateAppliedEventArgs e)
        {
            EventHandler<FormatStateAppliedEventArgs> handler = FormatStateApplied;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Interfaces utilisateur

        /// <summary>
        /// Inscrit une interface utilisateur : elle présente le module (son contexte de données),
        /// les commandes du manager y sont liées, puis ses raccourcis clavier.
        /// </summary>
        internal void RegisterUserInterface(UserControl userInterface)
        {
            if (userInterface == null || _userInterfaces.Contains(userInterface))
            {
                return;
            }
            _userInterfaces.Add(userInterface);
            userInterface.DataContext = UIModule;

            List<CommandBinding> bindings = new List<CommandBinding>();
            foreach (RoutedCommand command in new RoutedCommand[] { AppendCommand, AppendLocalCommand, DeleteCommand, DeleteLocalCommand, PostCommand, CancelCommand, RefreshCommand, LoadCommand, FirstCommand, PreviousCommand, NextCommand, LastCommand, PasteInExcelCommand, GroupedTypingCommand })
            {
                bindings.Add(new CommandBinding(command, Command_Executed, Command_CanExecute));
            }
            if (NeedCommandBindings != null)
            {
                GetCommandBindingsEventArgs e = new GetCommandBindingsEventArgs();
                NeedCommandBindings(this, e);
                foreach (CommandBinding binding in e.CommandBindings)
                {
                    bindings.Add(binding);
                }
            }
            foreach (CommandBinding binding in bindings)
            {
                userInterface.CommandBindings.Add(binding);
            }
            _commandBindings[userInterface] = bindings;

            IUIModuleInternal module = UIModule as IUIModuleInternal;
            if (module != null)
            {
                module.AfterRegisterUserInterfaces(userInterface);
            }
        }

        /// <summary>
        /// Retire une interface utilisateur : ses raccourcis clavier et ses liaisons de commandes.
        /// </summary>
        internal void UnregisterUserInterface(UserControl userInterface)
        {
            if (userInterface == null || !_userInterfaces.Remove(userInterface))
            {
                return;
            }

            IUIModuleInternal module = UIModule as IUIModuleInternal;
            if (module != null)
            {
                module.AfterUnregisterUserInterfaces(userInterface);
            }

            List<CommandBinding> bindings;
            if (_commandBindings.TryGetValue(userInterface, out bindings))
            {
                foreach (CommandBinding binding in bindings)
                {
                    userInterface.CommandBindings.Remove(binding);
                }
                _commandBindings.Remove(userInterface);
            }
        }

        #endregion

        #region Routage des commandes

        private void Command_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            if (UIModule == null)
            {
                e.CanExecute = false;
                return;
            }

            PreviewCommandEventArgs preview = new PreviewCommandEventArgs(e.Command, UIModule, e.Parameter);
            if (PreviewCommandCanExecute != null)
            {
                PreviewCommandCanExecute(this, preview);
            }
            if (!preview.CanExecute)
            {
                e.CanExecute = false;
                return;
            }

            IViewKeyGesture gesture = FindViewKeyGesture(sender, e.Command);
            if (e.Command == PasteInExcelCommand || e.Command == GroupedTypingCommand)
            {
                e.CanExecute = gesture != null;
                return;
            }
            if (IsModuleParameter(e.Parameter) && HasViewKeyGestures(sender) && gesture == null)
            {
                // Un raccourci clavier n'agit que si un composant de l'interface accepte l'action.
                e.CanExecute = false;
                return;
            }

            object parameter = GetLocalParameter(e.Command, e.Parameter);
            e.CanExecute = OnCanExecute(e.Command, parameter);
        }

        private void Command_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            if (UIModule == null)
            {
                return;
            }

            PreviewCommandEventArgs preview = new PreviewCommandEventArgs(e.Command, UIModule, e.Parameter);
            if (PreviewCommandExecuted != null)
            {
                PreviewCommandExecuted(this, preview);
            }
            if (!preview.CanExecute)
            {
                return;
            }

            if (e.Command == PasteInExcelCommand || e.Command == GroupedTypingCommand)
            {
                IViewKeyGesture gesture = FindViewKeyGesture(sender, e.Command);
                if (gesture != null)
                {
                    gesture.Action_Execute(e.Command, e.Parameter);
                }
                return;
            }

            ExecutedEventArgs args = new ExecutedEventArgs(GetLocalParameter(e.Command, e.Parameter));
            ShowExceptionOnAction(() => OnExecuted(e.Command, args));
        }

        private bool IsModuleParameter(object parameter)
        {
            return parameter != null && ReferenceEquals(parameter, UIModule);
        }

        private bool HasViewKeyGestures(object sender)
        {
            return GetViewKeyGestures(sender as DependencyObject).GetEnumerator().MoveNext();
        }

        /// <summary>
        /// Composant de l'interface, présentant ce module, qui accepte l'action de la commande.
        /// </summary>
        private IViewKeyGesture FindViewKeyGesture(object sender, ICommand command)
        {
            foreach (IViewKeyGesture gesture in GetViewKeyGestures(sender as DependencyObject))
            {
                if (gesture.CanDoAction(command))
                {
                    return gesture;
                }
            }
            return null;
        }

        /// <summary>
        /// Composants de l'interface donnée qui présentent ce module et traitent des raccourcis.
        /// </summary>
        private IEnumerable<IViewKeyGesture> GetViewKeyGestures(DependencyObject root)
        {
            if (root == null)
            {
                yield break;
            }
            Queue<DependencyObject> elements = new Queue<DependencyObject>();
            elements.Enqueue(root);
            while (elements.Count > 0)
            {
                DependencyObject element = elements.Dequeue();
                IViewKeyGesture gesture = element as IViewKeyGesture;
                if (gesture != null && (gesture.DataContext == null || ReferenceEquals(gesture.DataContext, UIModule)))
                {
                    yield return gesture;
                }
                if (element is Visual)
                {
                    int count = VisualTreeHelper.GetChildrenCount(element);
                    for (int i = 0; i < count; i++)
                    {
                        elements.Enqueue(VisualTreeHelper.GetChild(element, i));
                    }
                }
            }
        }

        /// <summary>
        /// Pour les commandes locales, la liste présentée par le contrôle qui a le focus ; sinon le
        /// paramètre de la commande.
        /// </summary>
        private static object GetLocalParameter(ICommand command, object parameter)
        {
            if (command != AppendLocalCommand && command != DeleteLocalCommand)
            {
                return parameter;
            }
            DependencyObject element = Keyboard.FocusedElement as DependencyObject;
            while (element != null)
            {
                ItemsControl itemsControl = element as ItemsControl;
                if (itemsControl != null && itemsControl.ItemsSource != null)
                {
                    return itemsControl.ItemsSource;
                }
                element = (element is Visual) ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            return parameter;
        }

        private bool OnCanExecute(ICommand command, object parameter)
        {
            if (command == AppendCommand) return OnAppendCanExecute(parameter);
            if (command == AppendLocalCommand) return OnAppendCanExecute(parameter);
            if (command == DeleteCommand) return OnDeleteCanExecute(parameter);
            if (command == DeleteLocalCommand) return OnDeleteCanExecute(parameter);
            if (command == PostCommand) return OnPostCanExecute(parameter);
            if (command == CancelCommand) return OnCancelCanExecute(parameter);
            if (command == RefreshCommand) return OnRefreshCanExecute(parameter);
            if (command == LoadCommand) return OnLoadCanExecute(parameter);
            if (command == FirstCommand) return OnFirstCanExecute(parameter);
            if (command == PreviousCommand) return OnPreviousCanExecute(parameter);
            if (command == NextCommand) return OnNextCanExecute(parameter);
            if (command == LastCommand) return OnLastCanExecute(parameter);
            return false;
        }

        private bool OnExecuted(ICommand command, ExecutedEventArgs e)
        {
            if (command == AppendCommand) return AppendCommand_ExecutedInternal(e);
            if (command == AppendLocalCommand) return AppendExecutedDefault(e.Parameter);
            if (command == DeleteCommand) return OnDeleteExecuted(e);
            if (command == DeleteLocalCommand) { DeleteExecutedDefault(e.Parameter); return true; }
            if (command == PostCommand) return OnPostExecuted(e);
            if (command == CancelCommand) return OnCancelExecuted(e);
            if (command == RefreshCommand) return OnRefreshExecuted(e);
            if (command == LoadCommand) return OnLoadExecuted(e);
            if (command == FirstCommand) return OnFirstExecuted(e);
            if (command == PreviousCommand) return OnPreviousExecuted(e);
            if (command == NextCommand) return OnNextExecuted(e);
            if (command == LastCommand) return OnLastExecuted(e);
            return false;
        }

        #endregion

        #region Objet traité

        /// <summary>
        /// Objet sur lequel portent les traitements génériques pour le paramètre de la commande : la
        /// source des éléments d'un contrôle de liste, sinon le paramètre lui-même.
        /// </summary>
        protected virtual object GetObjectHandled(object parameter)
        {
            ItemsControl itemsControl = parameter as ItemsControl;
            if (itemsControl != null && itemsControl.ItemsSource != null)
            {
                return itemsControl.ItemsSource;
            }
            return parameter;
        }

        /// <summary>
        /// Indique si la cible de la commande est gérée par ce manager : aucune cible, le module ou
        /// l'une de ses interfaces utilisateur.
        /// </summary>
        protected virtual bool IsManagedByThisManager(object parameter)
        {
            if (parameter == null || ReferenceEquals(parameter, UIModule))
            {
                return true;
            }
            UserControl userInterface = parameter as UserControl;
            return userInterface != null && _userInterfaces.Contains(userInterface);
        }

        /// <summary>
        /// Liste de vues désignée par l'objet traité, directement ou au travers de sa vue de
        /// collection.
        /// </summary>
        private static IListView GetListView(object handled)
        {
            IListView listView = handled as IListView;
            if (listView == null)
            {
                CollectionView collectionView = handled as CollectionView;
                if (collectionView != null)
                {
                    listView = collectionView.SourceCollection as IListView;
                }
            }
            return listView;
        }

        #endregion

        #region Exécution des événements

        /// <summary>
        /// Lève l'événement d'exécution donné dans une session de résultats métier du module ; une
        /// exception du gestionnaire est affichée et fait échouer l'exécution.
        /// </summary>
        protected void LaunchExecutedEvent(EventHandler<ExecutedEventArgs> handler, string eventName, object sender, ExecutedEventArgs e)
        {
            if (handler == null)
            {
                return;
            }

            Trace.WriteLine(eventName, typeof(UIModuleManager).Name);
            IBusinessResultContext context = UIModule as IBusinessResultContext;
            e.BusinessResultContext = context;
            bool openSession = context != null && !context.IsBusinessResultSession;
            if (openSession)
            {
                context.BeginBusinessResultSession();
            }
            try
            {
                bool executed = ShowExceptionOnAction(() =>
                {
                    handler(sender, e);
                    return true;
                });
                if (!executed)
                {
                    e.Success = false;
                }
            }
            finally
            {
                if (openSession)
                {
                    context.EndBusinessResultSession();
                }
            }
        }

        /// <summary>
        /// Propose d'appliquer les modifications en attente du module avant une autre action :
        /// enregistrement, abandon ou renoncement ; retourne vrai si l'action peut continuer.
        /// </summary>
        protected bool LaunchApplyUpdates(ExecutedEventArgs e)
        {
            IUIModule module = UIModule;
            if (module == null || !module.IsEditing || !module.IsModifying)
            {
                return true;
            }
            if (!module.IsRecordable)
            {
                return OnCancelExecuted(e);
            }
            switch (DialogBox.ShowApplyUpdates())
            {
                case MessageBoxResult.Yes:
                    return OnPostExecuted(e);
                case MessageBoxResult.No:
                    return OnCancelExecuted(e);
                default:
                    return false;
            }
        }

        #endregion

        #region Enregistrement

        /// <summary>
        /// Enregistre le module : contrôle préalable du module, événement
        /// <see cref="SaveExecuted"/>, puis, en cas de succès, fin de l'édition et événement
        /// <see cref="AfterSaveExecuted"/>.
        /// </summary>
        /// <returns>Vrai si l'enregistrement a réussi.</returns>
        public bool SaveExecutedDefault(object sender)
        {
            IUIModuleInternal module = UIModule as IUIModuleInternal;
            if (module == null || _isBeingSaved)
            {
                return false;
            }

            _isBeingSaved = true;
            module.SetIsInSaveInternal(true);
            try
            {
                if (!module.BeforeSaveExecuted())
                {
                    return false;
                }

                ExecutedEventArgs e = new ExecutedEventArgs(UIModule);
                LaunchExecutedEvent(SaveExecuted, "SaveExecuted", sender, e);
                if (!e.Success)
                {
                    return false;
                }

                if (module.IsEditing && !DefferedEndEditOnSaveExecuted)
                {
                    if (!ShowExceptionOnAction(() =>
                    {
                        ((System.ComponentModel.IEditableObject)module).EndEdit();
                        return true;
                    }))
                    {
                        return false;
                    }
                }
                module.ClearStates();

                ExecutedEventArgs after = new ExecutedEventArgs(UIModule);
                LaunchExecutedEvent(AfterSaveExecuted, "AfterSaveExecuted", sender, after);
                return true;
            }
            finally
            {
                module.SetIsInSaveInternal(false);
                _isBeingSaved = false;
            }
        }

        /// <summary>
        /// Teste si la commande Post est autorisée.
        /// </summary>
        protected virtual bool OnPostCanExecute(object parameter)
        {
            return UIModule != null && UIModule.IsRecordable && UIModule.IsModifying;
        }

        /// <summary>
        /// Exécute la commande Post : enregistrement du module.
        /// </summary>
        protected virtual bool OnPostExecuted(ExecutedEventArgs e)
        {
            return SaveExecutedDefault(e.Parameter);
        }

        /// <summary>
        /// Appelée quand l'hôte du module est validé : les modifications en attente sont
        /// enregistrées.
        /// </summary>
        internal virtual void OnHostOk(IUIModuleInternal module)
        {
            if (module != null && module.IsEditing && module.IsModifying)
            {
                OnPostExecuted(new ExecutedEventArgs(module));
            }
        }

        #endregion

        #region Annulation

        /// <summary>
        /// Annule les modifications de l'objet traité, ou du module, et efface les états du module.
        /// </summary>
        public void CancelExecutedDefault(object sender)
        {
            System.ComponentModel.IEditableObject editableObject = GetObjectHandled(sender) as System.ComponentModel.IEditableObject;
            IUIModuleInternal module = UIModule as IUIModuleInternal;
            if (editableObject == null || ReferenceEquals(sender, UIModule))
            {
                editableObject = (System.ComponentModel.IEditableObject)module;
            }
            if (editableObject != null)
            {
                editableObject.CancelEdit();
            }
            if (module != null && !module.IsEditing)
            {
                module.ClearStates();
            }
        }

        /// <summary>
        /// Teste si la commande Cancel est autorisée.
        /// </summary>
        protected virtual bool OnCancelCanExecute(object parameter)
        {
            return UIModule != null && UIModule.IsEditing;
        }

        /// <summary>
        /// Exécute la commande Cancel.
        /// </summary>
        protected virtual bool OnCancelExecuted(ExecutedEventArgs e)
        {
            CancelExecutedDefault(e.Parameter);
            return UIModule == null || !UIModule.IsEditing;
        }

        #endregion

        #region Ajout

        /// <summary>
        /// Ajoute un élément à la liste de vues désignée par l'objet traité.
        /// </summary>
        /// <returns>Vrai si l'objet traité est une liste de vues.</returns>
        public bool AppendExecutedDefault(object sender)
        {
            IListView listView = GetListView(GetObjectHandled(sender));
            if (listView == null)
            {
                return false;
            }
            listView.Insert();
            return true;
        }

        /// <summary>
        /// Teste si la commande Append est autorisée : le module n'est pas en lecture seule.
        /// </summary>
        protected virtual bool OnAppendCanExecute(object parameter)
        {
            IUIModuleInternal module = UIModule as IUIModuleInternal;
            return module != null && !module.Options.Contains(UIModuleBaseOptions.ReadOnly);
        }

        /// <summary>
        /// Exécute la commande Append.
        /// </summary>
        protected virtual bool OnAppendExecuted(ExecutedEventArgs e)
        {
            return AppendExecutedDefault(e.Parameter);
        }

        /// <summary>
        /// Exécute la commande Append, après vérification de son exécution possible.
        /// </summary>
        internal bool AppendCommand_ExecutedInternal(ExecutedEventArgs e)
        {
            if (!OnAppendCanExecute(e.Parameter))
            {
                return false;
            }
            return OnAppendExecuted(e);
        }

        #endregion

        #region Suppression

        /// <summary>
        /// Supprime de la liste de vues désignée par l'objet traité ses éléments sélectionnés, ou à
        /// défaut son élément courant.
        /// </summary>
        public void DeleteExecutedDefault(object sender)
        {
            IListView listView = GetListView(GetObjectHandled(sender));
            IList items = listView as IList;
            if (items == null)
            {
                return;
            }
            IListViewInternal internalListView = listView as IListViewInternal;
            if (internalListView == null)
            {
                return;
            }
            List<object> toRemove = new List<object>();
            if (internalListView.SelectedItemsCount > 0)
            {
                toRemove.AddRange(internalListView.SelectedItemsForOperations);
            }
            else if (internalListView.CurrentItem != null)
            {
                toRemove.Add(internalListView.CurrentItem);
            }
            foreach (object item in toRemove)
            {
                items.Remove(item);
            }
        }

        /// <summary>
        /// Teste si la commande Delete est autorisée : l'objet traité est une liste de vues qui a un
        /// élément courant ou des éléments sélectionnés.
        /// </summary>
        protected virtual bool OnDeleteCanExecute(object parameter)
        {
            IUIModuleInternal module = UIModule as IUIModuleInternal;
            if (module == null || module.Options.Contains(UIModuleBaseOptions.ReadOnly))
            {
                return false;
            }
            IListViewInternal listView = GetListView(GetObjectHandled(parameter)) as IListViewInternal;
            return listView != null && (listView.CurrentItem != null || listView.SelectedItemsCount > 0);
        }

        /// <summary>
        /// Exécute la commande Delete.
        /// </summary>
        protected virtual bool OnDeleteExecuted(ExecutedEventArgs e)
        {
            if (GetListView(GetObjectHandled(e.Parameter)) == null)
            {
                return false;
            }
            DeleteExecutedDefault(e.Parameter);
            return true;
        }

        #endregion

        #region Rafraîchissement et chargement

        /// <summary>
        /// Teste si la commande Refresh est autorisée.
        /// </summary>
        protected virtual bool OnRefreshCanExecute(object parameter)
        {
            return UIModule != null;
        }

        /// <summary>
        /// Exécute la commande Refresh : les modifications en attente sont d'abord proposées à
        /// l'enregistrement, puis l'événement <see cref="RefreshExecuted"/> est levé.
        /// </summary>
        protected virtual bool OnRefreshExecuted(ExecutedEventArgs e)
        {
            if (!LaunchApplyUpdates(e))
            {
                return false;
            }
            ExecutedEventArgs args = new ExecutedEventArgs(UIModule);
            LaunchExecutedEvent(RefreshExecuted, "RefreshExecuted", this, args);
            return args.Success;
        }

        /// <summary>
        /// Teste si la commande Load est autorisée ; le manager d'un module de liste la permet.
        /// </summary>
        protected virtual bool OnLoadCanExecute(object parameter)
        {
            return false;
        }

        /// <summary>
        /// Exécute la commande Load ; le manager d'un module de liste la traite.
        /// </summary>
        protected virtual bool OnLoadExecuted(ExecutedEventArgs e)
        {
            return false;
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Teste si la commande First est autorisée ; le manager d'un module d'entité la traite.
        /// </summary>
        protected virtual bool OnFirstCanExecute(object parameter)
        {
            return false;
        }

        /// <summary>
        /// Exécute la commande First.
        /// </summary>
        protected virtual bool OnFirstExecuted(ExecutedEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Teste si la commande Previous est autorisée.
        /// </summary>
        protected virtual bool OnPreviousCanExecute(object parameter)
        {
            return false;
        }

        /// <summary>
        /// Exécute la commande Previous.
        /// </summary>
        protected virtual bool OnPreviousExecuted(ExecutedEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Teste si la commande Next est autorisée.
        /// </summary>
        protected virtual bool OnNextCanExecute(object parameter)
        {
            return false;
        }

        /// <summary>
        /// Exécute la commande Next.
        /// </summary>
        protected virtual bool OnNextExecuted(ExecutedEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Teste si la commande Last est autorisée.
        /// </summary>
        protected virtual bool OnLastCanExecute(object parameter)
        {
            return false;
        }

        /// <summary>
        /// Exécute la commande Last.
        /// </summary>
        protected virtual bool OnLastExecuted(ExecutedEventArgs e)
        {
            return false;
        }

        #endregion

        #region Adaptateurs

        /// <summary>
        /// Complète les types d'adaptateurs à inscrire dans la fabrique du module.
        /// </summary>
        protected virtual void NeedAdapterTypes(GetAdapterTypesEventArgs e)
        {
        }

        #endregion
    }
}
