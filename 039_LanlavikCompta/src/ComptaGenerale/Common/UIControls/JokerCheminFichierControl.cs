/*
 * Provides a WPF templated control for entering a file or folder path: a text box, a button that
 * inserts a joker picked through a lookup at the caret, and a button that opens a Windows Forms
 * file or folder dialog. CheminFichier is the bound value; typing copies the text box into it, and
 * both buttons raise AvantModificationCheminParBouton just before writing to it. The binding
 * behaviour registered in the static constructor starts an edit on the binding on key presses and
 * on that event, and before the source is updated it validates the extension and rewrites paths
 * under the program folder as relative. The static helper holds the filter, validation,
 * relative-path and error-message logic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Common.Lookups;
using Lanlavik.Windows;
using System.Windows.Input;
using Lanlavik.Windows.Data;
using System.Globalization;
using System.Xml.Linq;
using Lanlavik.Compta.Common;
using System.IO;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.UIControls
{
    /// <summary>
    /// OnApplyTemplate looks these three named parts up in the template and wires their TextChanged
    /// and Click events.
    /// </summary>
    [TemplatePart(Name = "PART_CheminFichier", Type = typeof(ExtendedTextBox))]
    [TemplatePart(Name = "PART_Joker", Type = typeof(ExtendedButton))]
    [TemplatePart(Name = "PART_Dialog", Type = typeof(ExtendedButton))]
    public class JokerCheminFichierControl : Control
    {
        #region Fields

        /// <summary>
        /// Created on first access through Helper, which the constructor already triggers.
        /// </summary>
        private LookupHelper _helper;

        private ExtendedTextBox _textBoxCheminFichier;

        private ExtendedButton _buttonJoker;

        private ExtendedButton _buttonDialog;

        #endregion Fields

        #region DependencyProperties

        /// <summary>
        /// Defaults: joker button visible, file dialog rather than folder, full path kept, no joker
        /// masked, no extension filter, empty extension rejected.
        /// </summary>
        public static readonly DependencyProperty EstJokerVisibleProperty = DependencyProperty.Register("EstJokerVisible", typeof(Visibility), typeof(JokerCheminFichierControl), new FrameworkPropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty ButtonSizeKindProperty = DependencyProperty.Register("ButtonSizeKind", typeof(ExtendedButtonSizeKind), typeof(JokerCheminFichierControl), new FrameworkPropertyMetadata(default(ExtendedButtonSizeKind)));
        public static readonly DependencyProperty EstDialogFichierProperty = DependencyProperty.Register("EstDialogFichier", typeof(bool), typeof(JokerCheminFichierControl), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty EstSeulementNomFichierProperty = DependencyProperty.Register("EstSeulementNomFichier", typeof(bool), typeof(JokerCheminFichierControl), new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty JokersAMasquerProperty = DependencyProperty.Register("JokersAMasquer", typeof(string), typeof(JokerCheminFichierControl), new FrameworkPropertyMetadata(string.Empty));
        public static readonly DependencyProperty FiltreExtensionsAutoriseesProperty = DependencyProperty.Register("FiltreExtensionsAutorisees", typeof(string), typeof(JokerCheminFichierControl), new FrameworkPropertyMetadata(string.Empty));
        /// <summary>
        /// Binds two-way by default, so a binding on CheminFichier writes back to its source
        /// without stating a mode.
        /// </summary>
        public static readonly DependencyProperty CheminFichierProperty = DependencyProperty.Register("CheminFichier", typeof(string), typeof(JokerCheminFichierControl), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty EstExtensionVideAutoriseeProperty = DependencyProperty.Register("EstExtensionVideAutorisee", typeof(bool), typeof(JokerCheminFichierControl), new PropertyMetadata(false));

        #endregion

        #region Constructors

        static JokerCheminFichierControl()
        {
            // The default style key makes the theme style for this type apply; the binding
            // behaviour is registered once per type, not per instance.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JokerCheminFichierControl), new FrameworkPropertyMetadata(typeof(JokerCheminFichierControl)));
            BindingBehavior.RegisterBehavior(new JokerCheminFichierControlBindingBehavior());
        }

        public JokerCheminFichierControl()
        {
            // Reading Helper here creates the lookup helper, so the Initialize handler is attached
            // to this control's own helper before any lookup opens.
            JokerCheminFichierLookupModule.LookupEvents[this.Helper].Initialize += JokerCheminFichierControl_Initialize;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Permet la modification du chemin par les boutons de la saisie
        /// </summary>
        public event EventHandler<EventArgs> AvantModificationCheminParBouton
                ;

        /// <summary>
        /// Retourne le helper de la cible de la référence
        /// </summary>
        private LookupHelper Helper
        {
            get
            {
                if (null == _helper)
                {
                    // KindId selects the joker lookup kind, and single selection means
                    // SelectedKeys[0] is the one key the joker button inserts.
                    _helper = LookupHelper.CreateHelper();
                    _helper.KindId = "JokerCheminFichierLookupKind";
                    _helper.IsMultiSelection = false;
                }

                return _helper;
            }
        }
       
        /// <summary>
        /// Le conteneur du chemin de fichier
        /// </summary>
        public ExtendedTextBox TextBoxCheminFichier
        {
            get
            {
                return this._textBoxCheminFichier;
            }
        }

        /// <summary>
        /// Le bouton d'ouverture du joker
        /// </summary>
        public ExtendedButton ButtonJoker
        {
            get
            {
                return this._buttonJoker;
            }
        }

        /// <summary>
        /// Le bouton d'ouverture de la boîte de dialogue
        /// </summary>
        public ExtendedButton ButtonDialog
        {
            get
            {
                return this._buttonDialog;
            }
        }

        /// <summary>
        /// Retourne ou défini la visibilité du bouton joker
        /// </summary>
        public Visibility EstJokerVisible
        {
            get
            {
                return (Visibility)this.GetValue(EstJokerVisibleProperty);
            }
            set
            {
                this.SetValue(EstJokerVisibleProperty, value);
            }
        }

        /// <summary>
        /// Paramètre la dimension des boutons
        /// </summary>
        public ExtendedButtonSizeKind ButtonSizeKind
        {
            get
            {
                return (ExtendedButtonSizeKind)GetValue(ButtonSizeKindProperty);
            }
            set
            {
                SetValue(ButtonSizeKindProperty, value);
            }
        }

        /// <summary>
        /// Défini si la boîte de dialogue est un fichier ou un dossier
        /// </summary>
        public bool EstDialogFichier
        {
            get
            {
                return (bool)this.GetValue(EstDialogFichierProperty);
            }
            set
            {
                this.SetValue(EstDialogFichierProperty, value);
            }
        }

        /// <summary>
        /// Défini si on prend tout ou seulement le nom du fichier
        /// </summary>
        public bool EstSeulementNomFichier
        {
            get
            {
                return (bool)this.GetValue(EstSeulementNomFichierProperty);
            }
            set
            {
                this.SetValue(EstSeulementNomFichierProperty, value);
            }
        }

        /// <summary>
        /// Défini les jokers a masquer pour la popup
        /// </summary>
        public string JokersAMasquer
        {
            get
            {
                return (string)this.GetValue(JokersAMasquerProperty);
            }
            set
            {
                this.SetValue(JokersAMasquerProperty, value);
            }
        }

        /// <summary>
        /// Extensions autorisées exemple : "nom extension1;*.txt;*.csv;*.etc"
        /// </summary>
        public string FiltreExtensionsAutorisees
        {
            get
            {
                return (string)this.GetValue(FiltreExtensionsAutoriseesProperty);
            }
            set
            {
                this.SetValue(FiltreExtensionsAutoriseesProperty, value);
            }
        }

        /// <summary>
        /// Gère la saisie du chemin
        /// </summary>
        public string CheminFichier
        {
            get
            {
                return (string)this.GetValue(CheminFichierProperty);
            }
            set
            {
                this.SetValue(CheminFichierProperty, value);
            }
        }

        /// <summary>
        /// Défini si une extension vide est en erreur
        /// </summary>
        public bool EstExtensionVideAutorisee
        {
            get
            {
                return (bool)this.GetValue(EstExtensionVideAutoriseeProperty);
            }
            set
            {
                this.SetValue(EstExtensionVideAutoriseeProperty, value);
            }
        }

        #endregion Properties

        #region Events

        private void OnAvantModificationCheminParBouton()
        {
            // Raised synchronously before a button changes CheminFichier, so subscribers such as
            // the binding behaviour can start an edit first.
            if (this.AvantModificationCheminParBouton != null)
            {
                EventArgs args = new EventArgs();
                this.AvantModificationCheminParBouton(this, args);
            }
        }

        #endregion Events

        #region Event handlers

        /// <summary>
        /// Gestion du cycle de vie de la recherche
        /// </summary>
        private void JokerCheminFichierControl_Initialize(object sender, InitializeLookupModuleEventArgs<JokerCheminFichierParametre> e)
        {
            if (!this.JokersAMasquer.IsNullOrEmpty())
            {
                // JokersAMasquer is split on '|', e.g. "A|B" gives ["A","B"] as the jokers the
                // lookup excludes; an empty value leaves the parameters unchanged.
                e.Params.JokersAExclure = JokersAMasquer.Split(new char[]{'|'}).ToList();
            }
        }

        /// <summary>
        /// Gestion du click du joker
        /// </summary>
        void _buttonJoker_Click(object sender, RoutedEventArgs e)
        {
            // Nothing changes unless the dialog returns OK with at least one key.
            if (this.Helper.ShowDialog() == DialogResult.OK && this.Helper.SelectedKeys.Count > 0)
            {
                OnAvantModificationCheminParBouton();

                // CheminFichier is first synced from the visible text, then the selected text is
                // removed and the key inserted at the caret; e.g. text "C:\data\x.txt", selection
                // start 8 length 1 and key "K" give "C:\data\.txt", then "C:\data\K.txt".
                this.CheminFichier = this.TextBoxCheminFichier.Text;
                if (this.TextBoxCheminFichier.SelectionLength > 0)
                {
                    this.CheminFichier = CheminFichier.Remove(this.TextBoxCheminFichier.SelectionStart, this.TextBoxCheminFichier.SelectionLength);
                }
                this.CheminFichier = CheminFichier.Insert(this.TextBoxCheminFichier.SelectionStart, Helper.SelectedKeys[0].ToString());
            }
        }

        /// <summary>
        /// Ouvre un explorateur windows pour sélectionner le dossier
        /// </summary>
        private void _buttonDialog_Click(object sender, RoutedEventArgs e)
        {
            // EstDialogFichier chooses between the file dialog (true) and the folder dialog
            // (false).
            if (this.EstDialogFichier)
            {
                // Dialog de sélection d'un fichier
                using (System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    // The filter is rebuilt from FiltreExtensionsAutorisees each time the dialog
                    // opens.
                    fileDialog.Filter = DonneFiltrePourFileDialog();
                    if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        OnAvantModificationCheminParBouton();

                        // choix d'extension du fichier
                        if (this.EstSeulementNomFichier)
                        {
                            // Only the last backslash-separated segment is kept, e.g.
                            // "C:\in\a.csv" gives "a.csv".
                            string[] fichier = fileDialog.FileName.Split(new char[] { '\\' });
                            this.CheminFichier = fichier.LastOrDefault();
                        }
                        else
                        {
                            this.CheminFichier = fileDialog.FileName;
                        }
                    }
                }
            }
            else
            {
                // Dialog de sélection d'un dossier
                using (System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    // A non-empty text box pre-selects that folder in the dialog.
                    if(!this.TextBoxCheminFichier.Text.IsNullOrEmpty())
                    {
                        folderDialog.SelectedPath = this.TextBoxCheminFichier.Text;
                    }
                    if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        OnAvantModificationCheminParBouton();

                        // Cancelling either dialog leaves CheminFichier and the event untouched.
                        this.CheminFichier = folderDialog.SelectedPath;
                    }
                }

            }
        }
        #endregion Event handlers

        /// <summary>
        /// Rassemble les différents paramètres pour alimenter le FileDialog
        /// </summary>
        private string DonneFiltrePourFileDialog()
        {
                // Récupère les différentes parties <libellé>;<...Extensions>
                StringBuilder filtre = new StringBuilder();
                // Groups are separated by '|' and each group is "label;ext1;ext2" with bare
                // extensions, since "*." is added here; e.g. "Texte;txt;csv" gives "Texte
                // (*.txt,*.csv)|*.txt;*.csv", and an empty filter gives an empty string.
                foreach (string extension in FiltreExtensionsAutorisees.Split(new char[] { '|' }))
                {
                    if (filtre.Length > 0)
                    {
                        filtre.Append("|");
                    }

                    // Récupère les différentes parties du groupe libellé,Extension1,Extension2,...
                    string[] listeExtensions = extension.Split(new char[] { ';' });
                    // A group without ';' has no extensions, so no label and pattern are written
                    // for it.
                    if (listeExtensions.Length > 1)
                    {
                        // extraction du libellé pour la légende
                        filtre.Append( listeExtensions[0] + " (");

                        // Préparation de la list d'extensions
                        string listeJuste = "";
                        for (int i = 1; i < listeExtensions.Length; i++)
                        {
                            if (i > 1)
                            {
                                // The legend separates patterns with commas while the pattern part
                                // uses ';', which is what the Windows Forms filter syntax expects.
                                filtre.Append(",");
                                listeJuste += ";";
                            }
                            filtre.Append("*." + listeExtensions[i]);
                            listeJuste += "*." + listeExtensions[i];
                        }

                        // mise en forme globale
                        filtre.Append(")|" + listeJuste);
                    }
                }

                return filtre.ToString();
        }

        /// <summary>
        /// Ininitalise la vue
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template parts are fetched once per template application and each gets its
            // handler.
            this._textBoxCheminFichier = this.GetTemplateChild("PART_CheminFichier") as ExtendedTextBox ;
            this._textBoxCheminFichier.TextChanged += TextBoxCheminFichier_TextChanged; 

            this._buttonJoker = this.GetTemplateChild("PART_Joker") as ExtendedButton;
            this._buttonJoker.Click += _buttonJoker_Click;

            this._buttonDialog = this.GetTemplateChild("PART_Dialog") as ExtendedButton;
            this._buttonDialog.Click += _buttonDialog_Click;
        }

        /// <summary>
        /// Appel ler changement de propriété Texte
        /// </summary>
        private void TextBoxCheminFichier_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Every text change is pushed into CheminFichier, so the bound value follows typing
            // key by key.
            this.CheminFichier = this.TextBoxCheminFichier.Text;
        }
    }

    /// <summary>
    /// Comportemenet d'affichage d'une référence moi
    /// </summary>
    public class JokerCheminFichierControlBindingBehavior : ControlBindingBehavior
    {

        #region Protected Properties

        protected override DependencyProperty[] MainBindingProperties
        {
            get
            {
                // CheminFichier is the single property whose binding this behaviour manages and
                // validates.
                return new DependencyProperty[] { JokerCheminFichierControl.CheminFichierProperty };
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Obtient le type associé sour forme de texte
        /// </summary>
        protected override Type InternalGetType()
        {
            return typeof(JokerCheminFichierControl);
        }

        /// <summary>
        /// OnAttach and OnDetach subscribe and unsubscribe the same two handlers, so a detached
        /// control keeps no reference to this behaviour.
        /// </summary>
        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);

            JokerCheminFichierControl JokerCheminFichierControl = (JokerCheminFichierControl)frameworkElement;     
            JokerCheminFichierControl.PreviewKeyDown += Control_PreviewKeyDown;
            JokerCheminFichierControl.AvantModificationCheminParBouton += Control_ChangementChemin;
        }

        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);

            JokerCheminFichierControl JokerCheminFichierControl = (JokerCheminFichierControl)frameworkElement;
            JokerCheminFichierControl.PreviewKeyDown -= Control_PreviewKeyDown;
            JokerCheminFichierControl.AvantModificationCheminParBouton -= Control_ChangementChemin;
        
        }

        #endregion Methods

        #region Event handlers

        /// <summary>
        /// Tentative d'écriture par l'utilisateur
        /// </summary>
        void Control_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // When no edit can be started on the binding, the key is marked handled and so never
            // reaches the text box.
            if (!this.EditOnBindingExpression(sender as DependencyObject))
            {
                e.Handled = true;
            }
        }

        void Control_ChangementChemin(object sender, EventArgs e)
        {
            JokerCheminFichierControl JokerCheminFichierControl = (JokerCheminFichierControl)sender;
            // The returned value is ignored, so the button still writes its path even if no edit
            // could be started.
            this.EditOnBindingExpression(JokerCheminFichierControl);            
        }

        /// <summary>
        /// Retourne faux pour empêcher la mise à jour de la source si la mise à jour de la cible échoue
        /// </summary>
        protected override bool BeforeUpdateSource(System.Windows.Data.BindingExpression[] bindingExpressions, object sender)
        {
            JokerCheminFichierControl JokerCheminFichierControl = (JokerCheminFichierControl)sender;
            // Validation reads the text box text, not CheminFichier, and only runs when there is
            // at least one binding expression.
            if (null != JokerCheminFichierControl && bindingExpressions.Length > 0)
            {
                if (JokerCheminFichierControlHelper.EstSaisieCheminFichierEnErreur(JokerCheminFichierControl.TextBoxCheminFichier.Text, JokerCheminFichierControl.FiltreExtensionsAutorisees, JokerCheminFichierControl.EstExtensionVideAutorisee))
                {
                    // Prise en compte de l'erreur 
                    this.PutBindingExpressionInError(JokerCheminFichierControlHelper.ConstruireMessageErreurExtension(JokerCheminFichierControl.FiltreExtensionsAutorisees), bindingExpressions[0]);
                    return false;
                }
            
                // On transforme le résultat en relatif
                if (!JokerCheminFichierControl.TextBoxCheminFichier.Text.IsNullOrEmpty())
                {
                    // A valid non-empty path under the program folder is stored in relative form
                    // before the base update runs.
                    JokerCheminFichierControl.CheminFichier = JokerCheminFichierControlHelper.FormateCheminFichierEnRelatif(JokerCheminFichierControl.TextBoxCheminFichier.Text, Path.GetFullPath(ApplicationHelper.ProgramPath));
                }
            }

            return base.BeforeUpdateSource(bindingExpressions, sender);
        }

        #endregion Event handlers
    }
    
    /// <summary>
    /// Contient des méthodes pratiques pour la saisie du chemin fichier
    /// </summary>
    public static class JokerCheminFichierControlHelper
    {
        #region Methods
        /// <summary>
        /// Transforme le chemin absolu en cheminSourceRelativite en relatif
        /// </summary>
        public static String FormateCheminFichierEnRelatif(string cheminFichierAFormater, string cheminSourceRelativite)
        {
            // Example: "C:\App\conf\a.xml" against "C:\App" loses the prefix to give
            // "\conf\a.xml", then becomes ".\conf\a.xml"; the match ignores case, and a path
            // outside the source or an empty argument is returned unchanged.
            string cheminEnRelatif = cheminFichierAFormater;

            // conditions de verification avant application
            if (!cheminEnRelatif.IsNullOrEmpty() && !cheminSourceRelativite.IsNullOrEmpty() &&
                    //excuté la fonction de transformation
                    cheminEnRelatif.StartsWith(cheminSourceRelativite, StringComparison.CurrentCultureIgnoreCase))
            {
                cheminEnRelatif = cheminEnRelatif.Remove(0, cheminSourceRelativite.Length);

                // contrôle de la gestion du stash initial pour du relatif
                if (!cheminEnRelatif.StartsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.CurrentCultureIgnoreCase))
                {
                    cheminEnRelatif = Path.DirectorySeparatorChar + cheminEnRelatif;
                }

                cheminEnRelatif = "." + cheminEnRelatif;
            }

            return cheminEnRelatif;
        }

        /// <summary>
        /// Teste la saisie dans le TexBox
        /// </summary>
        public static bool EstSaisieCheminFichierEnErreur(string cheminFichier, string filtreExtensionsAutorisees, bool estExtensionVideAutorisee)
        {
            // An empty path or an empty filter is never an error, so no extension check runs in
            // that case.
            bool estEnErreur = false;

            //On contrôl que le le chemin du fichier est renseigné sinon inutile de lancer les test d'extension
            if (!cheminFichier.IsNullOrEmpty() && !filtreExtensionsAutorisees.IsNullOrEmpty())
            {
                String extension = Path.GetExtension(cheminFichier);

                // "Récupération de l'extension"
                if (!extension.IsNullOrEmpty())
                {
                    // Dots are removed and the extension is upper-cased, so ".csv" becomes "CSV"
                    // for comparison with the upper-cased filter.
                    extension = StringHelper.RemoveTextPatternOccurences(extension, ".").ToUpper(CultureInfo.InvariantCulture);
                }

                // l'extension est désactivé de forçage par un paramètre du contrôl ou
                // l'extension saisie est différente des extensions autorisées
                // ou l'extension n'est pas *
                if ((extension.IsNullOrEmpty() && !estExtensionVideAutorisee) ||
                    (!extension.IsNullOrEmpty() && !filtreExtensionsAutorisees.ToUpper(CultureInfo.InvariantCulture).Contains(extension) && !filtreExtensionsAutorisees.Contains("*")))
                {
                    estEnErreur = true;
                }
            }
            return estEnErreur;
           
        }

        /// <summary>
        /// Construis le message d'erreur avec les extensions autorisés
        /// </summary>
        public static string ConstruireMessageErreurExtension(string filtreExtensionsAutorisees)
        {
            // Récupère les différentes extensions <libellé>;<...Extensions> pour les mettres dans le message
            string listeExtensions = string.Empty;
            // The filter is split on ';' and its first part, the label, is skipped, so
            // "Texte;txt;csv" lists "txt, csv" with no comma after the last one.
            string[] parti = filtreExtensionsAutorisees.Split(new char[] { ';' });
            for (int i = 1; i < parti.Length; i++)
            {
                // virgule pour une lecture plus aisée (sauf pour la dernière)
                string virgule = string.Empty;
                if (i < parti.Length - 1) 
                {
                    virgule = ", ";
                }
                listeExtensions += parti[i] + virgule;
            }
            // Concatenation du meesage
            String error = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("Common.JokerCheminFichier.ErreurExtension"), listeExtensions);
         
            return error;
        }
        #endregion
    }
}
