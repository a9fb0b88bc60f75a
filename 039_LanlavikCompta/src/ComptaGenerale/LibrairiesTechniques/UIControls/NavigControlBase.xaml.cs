using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Prototype;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls
{
    /// <summary>
    /// Logique d'interaction pour NavigControlBase.xaml
    /// </summary>
    public partial class NavigControlBase : Lanlavik.Windows.UIControl
    {
        /// <summary>
        /// Set only while Preview handlers run, so a Commited raised by the lookup during a preview
        /// does not start a second preview or re-raise Commited.
        /// </summary>
        bool _estDansPreview;

        /// <summary>
        /// Constructeur : initialise le contrôle et relie le lookup aux propriétés du contrôle
        /// </summary>
        public NavigControlBase()
        {
            InitializeComponent();
            xNavigationLookup.DataContext = this;
            // The lookup's selected key and kind are linked to this control's properties, so a
            // screen binds SelectedKey and LookupKind here rather than on the inner lookup.
            base.CreateDataLink(xNavigationLookup, Lookup.SelectedKeyProperty, "SelectedKey");
            base.CreateDataLink(xNavigationLookup, Lookup.KindProperty, "LookupKind");
            xNavigationLookup.KeyDown += xNavigationLookup_KeyDown;
            // Shortcuts are attached on Loaded, not here, because the parent form can only be
            // found once the control is in the visual tree.
            this.Loaded += NavigControlBase_Loaded;
            // Leaving the lookup raises Commited only after Preview succeeds; see
            // xNavigationLookup_Commited.
            xNavigationLookup.Commited += xNavigationLookup_Commited;
        }

        #region Gère les événements sur les boutons

        /// <summary>
        /// Déclenché quand on appuie sur le bouton Premier
        /// </summary>
        public event RoutedEventHandler Premier;
        /// <summary>
        /// Déclenché quand on appuie sur le bouton Dernier
        /// </summary>
        public event RoutedEventHandler Dernier;
        /// <summary>
        /// Déclenché quand on appuie sur le bouton Précédent
        /// </summary>
        public event RoutedEventHandler Precedent;
        /// <summary>
        /// Déclenché quand on appuie sur le bouton Suivant
        /// </summary>
        public event RoutedEventHandler Suivant;

        #endregion

        #region Preview

        /// <summary>
        /// Evénement déclenché lors de la preview d'un programme
        /// </summary>
        public event EventHandler<ExecutedEventArgs> Preview;

        /// <summary>
        /// Evénement déclenché lors du commit des données de la form
        /// </summary>
        public event EventHandler Commited;
        #endregion

        #region Properties

        #region LookupKind
        /// <summary>
        /// Property : Type LookupKind permet de gèrer l'interrogation des données (list de l'entité indiquée)
        /// </summary>
        public Lanlavik.Windows.Lookups.LookupKindBase LookupKind
        {
            get { return (Lanlavik.Windows.Lookups.LookupKindBase)GetValue(LookupKindProperty); }
            set { SetValue(LookupKindProperty, value); }
        }
        // Using a DependencyProperty as the backing store for LookupKind.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty LookupKindProperty
          = DependencyProperty.Register("LookupKind", typeof(Lanlavik.Windows.Lookups.LookupKindBase), typeof(NavigControlBase),
          new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)); 
        #endregion

        #region SelectedKey
        /// <summary>
        /// Property : Le Dependency Property représentant le membre sélectionné dans la liste     
        /// </summary>
        public object SelectedKey
        {
            get { return (object)GetValue(SelectedKeyProperty); }
            set { SetValue(SelectedKeyProperty, value); }
        }
        // Using a DependencyProperty as the backing store for SelectedKey.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SelectedKeyProperty =
            DependencyProperty.Register("SelectedKey", typeof(object), typeof(NavigControlBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)); 
        #endregion
     
        #region LookupWidth
		/// <summary>
	    /// Property : détermine la largeur du lookup
	    /// </summary>        
	    public double LookupWidth
	    {
		    get { return (double)GetValue(LookupWidthProperty); }
		    set { SetValue(LookupWidthProperty, value); }
	    }	    
	    // Using a DependencyProperty as the backing store for LookupWidth.  This enables animation, styling, binding, etc...
	    public static readonly DependencyProperty LookupWidthProperty =
		    DependencyProperty.Register("LookupWidth", typeof(double), typeof(NavigControlBase), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));	
        #endregion       

        #region InfoBullePremier
        /// <summary>
        /// Property : Champ statique contenant la valeur du tooltip "Premier"
        /// </summary>
        public string InfoBullePremier
        {
            get { return (string)GetValue(InfoBullePremierProperty); }
            set { SetValue(InfoBullePremierProperty, value); }
        }
        // Using a DependencyProperty as the backing store for InfoBullePremier.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty InfoBullePremierProperty =
            DependencyProperty.Register("InfoBullePremier", typeof(string), typeof(NavigControlBase), new PropertyMetadata(""));
        #endregion

        #region InfoBulleDernier
        /// <summary>
        /// Property : Champ statique contenant la valeur du tooltip "Dernier"
        /// </summary>
        public string InfoBulleDernier
        {
            get { return (string)GetValue(InfoBulleDernierProperty); }
            set { SetValue(InfoBulleDernierProperty, value); }
        }
        // Using a DependencyProperty as the backing store for InfoBulleDernier.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty InfoBulleDernierProperty =
            DependencyProperty.Register("InfoBulleDernier", typeof(string), typeof(NavigControlBase), new PropertyMetadata(""));
        #endregion        

        #region InfoBulleSuivant
        /// <summary>
        /// Property : Champ statique contenant la valeur du tooltip "Suivant"
        /// </summary>
        public string InfoBulleSuivant
        {
            get { return (string)GetValue(InfoBulleSuivantProperty); }
            set { SetValue(InfoBulleSuivantProperty, value); }
        }
        // Using a DependencyProperty as the backing store for InfoBulleSuivant.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty InfoBulleSuivantProperty =
            DependencyProperty.Register("InfoBulleSuivant", typeof(string), typeof(NavigControlBase), new PropertyMetadata(""));
        #endregion
        
        #region InfoBullePrecedent
        /// <summary>
        /// Property : Champ statique contenant la valeur du tooltip "Precedent"
        /// </summary>
        public string InfoBullePrecedent
        {
            get { return (string)GetValue(InfoBullePrecedentProperty); }
            set { SetValue(InfoBullePrecedentProperty, value); }
        }
        // Using a DependencyProperty as the backing store for InfoBullePrecedent.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty InfoBullePrecedentProperty =
            DependencyProperty.Register("InfoBullePrecedent", typeof(string), typeof(NavigControlBase), new PropertyMetadata(""));
        #endregion

        #region AppliquerRaccourcisAForm
        /// <summary>
        /// Property : Si True applique les raccourcis du NaviGControlBase au niveau de la form parente, False applique les raccourcis au niveau du contrôle
        /// </summary>
        public bool AppliquerRaccourcisAForm
        {
            get { return (bool)GetValue(AppliquerRaccourcisAFormProperty); }
            set { SetValue(AppliquerRaccourcisAFormProperty, value); }
        }
        // Using a DependencyProperty as the backing store for AppliquerRaccourcisAForm.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty AppliquerRaccourcisAFormProperty =
            DependencyProperty.Register("AppliquerRaccourcisAForm", typeof(bool), typeof(NavigControlBase), new PropertyMetadata(true));
        #endregion 
        #endregion
        #region Evenements
        
        #region Loaded
        /// <summary>
        /// Fonction : Evenement déclenché lors du chargement du contrôle
        /// </summary>
        void NavigControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Recherche de la form parente
            UIFormBase parent = ExtendedVisualTreeHelper.GetParentByType(typeof(UIFormBase), this) as UIFormBase;

            // Définit les propriétés du KeyBindning
            KeyBinding keyBindActionPremier = new KeyBinding(NaviguerPrecedentCommand, new ExtendedKeyGesture(Key.L, ModifierKeys.Control));
            // The control passes itself as parameter because the commands are static and shared;
            // the handler uses it to find which bar to drive.
            keyBindActionPremier.CommandParameter = this;
            // Ctrl+L goes to the previous record and Ctrl+R to the next one, despite the variable
            // names Premier and Dernier.
            KeyBinding keyBindActionDernier = new KeyBinding(NaviguerSuivantCommand, new ExtendedKeyGesture(Key.R, ModifierKeys.Control));
            keyBindActionDernier.CommandParameter = this;

            // Si on trouve la form et que la propriété AppliquerRaccourcisAForm est activé alors on applique les raccourcis au niveau de la Form parente
            if (parent != null && this.AppliquerRaccourcisAForm == true)
            {
                // On met les raccourcis au niveau de la Form 
                parent.InputBindings.Add(keyBindActionPremier);
                // On the form the shortcuts work whatever has focus, but two bars on one form
                // would both register Ctrl+L and Ctrl+R.
                parent.InputBindings.Add(keyBindActionDernier);
            }
            else // Sinon on met les raccourcis au niveau du contrôle même
            {
                // On met les raccourcis au niveau du contrôle
                base.InputBindings.Add(keyBindActionPremier);
                // Without a parent form, or with AppliquerRaccourcisAForm false, the shortcuts
                // only fire while focus is inside this control.
                base.InputBindings.Add(keyBindActionDernier);
            }

            // Fin du traitement de l'évènement Loaded
            this.Loaded -= NavigControlBase_Loaded;
        } 
        #endregion

        #region KeyDown
        /// <summary>
        /// Fonction : Evenement déclenché lors du KeyDown sur le lookup pour déclencher la méthode EvenementPreview
        /// </summary>
        private void xNavigationLookup_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter in the lookup only runs the preview; no navigation event follows, whatever the
            // result.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                EvenementPreview(sender);
            }
        }       

        /// <summary>
        /// Fonction : Evenement déclenché lorsque le contrôle quitte le contrôle
        /// </summary>
        private void xNavigationLookup_Commited(object sender, EventArgs e)
        {
            // Si il y a un événement Commited
            if (Commited != null && !_estDansPreview)
            {
                // Si le traitement du preview s'est bien passé
                if (EvenementPreview(sender) == true)
                {
                    // Déclenche l'évenement Commited
                    Commited(sender, e);
                }
            }
        } 
        #endregion

        #region Clicks
        /// <summary>
        /// Fonction : Evenement déclenché lors du Click sur le bouton permettant d'aller à l'enregistrement Premier
        /// </summary>
        private void xPremier_Click(object sender, RoutedEventArgs e)
        {
            // Si événement déclenché dans le Preview
            if (EvenementPreview(sender))
            {
                // Si lévénement Premier est défini
                if (Premier != null)
                {
                    // Execute les traitements de l'évenement Premier
                    Premier(sender, e);
                }
            }
        }

        /// <summary>
        /// Fonction : Evenement déclenché lors du Click sur le bouton permettant d'aller à l'enregistrement Précédent
        /// </summary>
        private void xPrecedent_Click(object sender, RoutedEventArgs e)
        {
            // Si événement déclenché dans le Preview
            if (EvenementPreview(sender))
            {
                // Si lévénement Précédent est défini
                if (Precedent != null)
                {
                    // Execute les traitements de l'évenement Précédent
                    Precedent(sender, e);
                }
            }
        }

        /// <summary>
        /// Fonction : Evenement déclenché lors du Click sur le bouton permettant d'aller à l'enregistrement Suivant
        /// </summary>
        private void xSuivant_Click(object sender, RoutedEventArgs e)
        {
            // Si événement déclenché dans le Preview
            if (EvenementPreview(sender))
            {
                // Si lévénement Suivant est défini
                if (Suivant != null)
                {
                    // Execute les traitements de l'évenement Suivant
                    Suivant(sender, e);
                }
            }
        }

        /// <summary>
        /// Fonction : Evenement déclenché lors du Click sur le bouton permettant d'aller à l'enregistrement Dernier
        /// </summary>
        private void xDernier_Click(object sender, RoutedEventArgs e)
        {
            // Si événement déclenché dans le Preview
            if (EvenementPreview(sender))
            {
                // Si lévénement Dernier est défini
                if (Dernier != null)
                {
                    // Execute les traitements de l'évenement Dernier
                    Dernier(sender, e);
                }
            }
        }

        /// <summary>
        /// Déclenche l'événement Preview
        /// </summary>
        /// <param name="sender">L'objet à l'origine de la demande d'événement</param>
        /// <returns>True si le Preview est passé avec succès</returns>
        private bool EvenementPreview(object sender)
        {
            // Si l'événement Preview est déclenché
            if (Preview != null)
            {
                // Instance de la classe ExecutedEventArgs
                ExecutedEventArgs args = new ExecutedEventArgs(this);

                // The finally resets the flag even if a Preview handler throws, so later commits
                // are not blocked forever.
                try
                {
                    // Dit que l'on est en Preview
                    _estDansPreview = true;

                    // Déclenche l'événement
                    Preview(sender, args);
                }
                finally
                {
                    // On met la propriété à false pour pouvoir continuer le traitement suite au passage du Preview
                    _estDansPreview = false;
                }

                // Retourne le succès du preview
                return args.Success;
            }

            // Retourn Success = true pour continuer le traitement
            return true;
        }
        #endregion
        #endregion

        #region ICommand
        /// <summary>
        /// Created lazily on first access and shared by every instance; the getter has no locking
        /// and assumes it is called on the UI thread.
        /// </summary>
        static ICommand _naviguerPrecedent;
        /// <summary>
        /// Commande : commande permettant de déclencher l'événement Précédent
        /// </summary>
        public static ICommand NaviguerPrecedentCommand
        {
            get 
            {
                // The DelegateCommand takes no can-execute test here, so the shortcut stays active
                // even when Precedent has no handlers.
                if (_naviguerPrecedent == null)
                    _naviguerPrecedent = new DelegateCommand("NaviguerPrecedentCommand", typeof(NavigControlBase), new Action<object>(NaviguerPrecedentCommandExecuted));
                return _naviguerPrecedent; 
            }
        }

        /// <summary>
        /// Action de la commande "Naviguer précédent"
        /// </summary>
        private static void NaviguerPrecedentCommandExecuted(object parameter)
        {
            // A null or foreign parameter is ignored without error.
            if (parameter is NavigControlBase)
            {
                NavigControlBase navCtrl = parameter as NavigControlBase;

                // Si l'événement Précédent est défini
                if (navCtrl.Precedent != null)
                {
                    // S'il y a eu une demande du Preview
                    if (navCtrl.EvenementPreview(navCtrl))
                    {
                        // Execute le traitement lié à l'évenement Précédent
                        navCtrl.Precedent(parameter, new RoutedEventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy, shared and unlocked creation as the previous command.
        /// </summary>
        static ICommand _naviguerSuivant;
        /// <summary>
        /// Commande : commande permettant de déclencher l'événement Suivant
        /// </summary>
        public static ICommand NaviguerSuivantCommand
        {
            get
            {
                if (_naviguerSuivant == null)
                    _naviguerSuivant = new DelegateCommand("NaviguerSuivantCommand", typeof(NavigControlBase), new Action<object>(NaviguerSuivantCommandExecuted));
                return _naviguerSuivant;
            }
        }

        /// <summary>
        /// Action de la commande "Naviguer suivant"
        /// </summary>
        private static void NaviguerSuivantCommandExecuted(object parameter)
        {
            // Unlike the buttons, the commands skip the preview entirely when no Suivant handler
            // exists; the buttons run the preview first.
            if (parameter is NavigControlBase)
            {
                NavigControlBase navCtrl = parameter as NavigControlBase;

                // Si l'événement Suivant est défini
                if (navCtrl.Suivant != null)
                {
                    // S'il y a eu une demande du Preview
                    if (navCtrl.EvenementPreview(navCtrl))
                    {
                        // Execute le traitement lié à l'évenement Suivant
                        navCtrl.Suivant(parameter, new RoutedEventArgs());
                    }
                }
            }
        }
        #endregion
    }
}
