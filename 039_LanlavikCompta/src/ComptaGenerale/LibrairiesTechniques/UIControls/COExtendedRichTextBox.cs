/*
 * A WPF rich text box for memo text. In display mode it replaces variable codes with values read
 * for a folder and fiscal year, and turns URIs into clickable hyperlinks. In entry mode it offers
 * a context-menu command that inserts a chosen variable at the caret. On Loaded in display mode,
 * the FormatedText binding is copied onto the private _text property. Each change of _text
 * schedules RemplacerVariables, which rebuilds the text as RTF, evaluates every variable through
 * EvaluerVariable and reports violations collected in Erreurs. Mode changes switch the rights
 * override and the menu visibility, and MaxLength limits typed and pasted input by the RTF length
 * of the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls
{
    /// <summary>
    /// FormatedText, FormatedTextProperty, UnformatedText and IsDocumentEnabled come from the
    /// ExtendedRichTextBox base, since they are not declared in this class.
    /// </summary>
    public class COExtendedRichTextBox : ExtendedRichTextBox, IFournisseurUtilisateur
    {
        #region fields

        /// <summary>
        /// ActionId of the insert-variable menu entry; DefinirVisibiliteMenus compares against it
        /// to make sure item 0 of the context menu is this control's own entry before touching
        /// items 0 and 1.
        /// </summary>
        private const string IDMENUVARIABLE = "MENUVARIABLE";
        /// <summary>
        /// Cache filled by the Module property; once a module is found it is kept even if
        /// DataContext later changes.
        /// </summary>
        private IUIModule _module;
        /// <summary>
        /// Defaults to Affichage, but a default value does not raise OnModePropertyChanged, which
        /// is why the constructor calls ChargerModeAffichage itself.
        /// </summary>
        public static readonly DependencyProperty ModeProperty = DependencyProperty.Register("Mode",
            typeof(TypeModeSaisie), typeof(COExtendedRichTextBox),
                new PropertyMetadata(TypeModeSaisie.Affichage, OnModePropertyChanged));
        /// <summary>
        /// Null means no limit; otherwise it is compared with the length of the whole document
        /// saved as RTF, header and formatting included, not with the number of visible characters.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength",
            typeof(int?), typeof(COExtendedRichTextBox), new PropertyMetadata(null));
        /// <summary>
        /// Passed with DossierId to ChargerExercice and to the value reads in EvaluerVariable;
        /// Guid.Empty by default.
        /// </summary>
        public static readonly DependencyProperty ExerciceIdProperty = DependencyProperty.Register("ExerciceId", typeof(Guid),
            typeof(COExtendedRichTextBox), new PropertyMetadata(Guid.Empty));
        public static readonly DependencyProperty DossierIdProperty = DependencyProperty.Register("DossierId",
                                                                             typeof(Guid), typeof(COExtendedRichTextBox), new PropertyMetadata(Guid.Empty));

        /// <summary>
        /// Private target of the copied FormatedText binding; every new value goes through
        /// OnPrivateTextChanged, which is what triggers variable substitution.
        /// </summary>
        private static readonly DependencyProperty _textProperty = DependencyProperty.Register("_text", typeof(string),
            typeof(COExtendedRichTextBox),
                new PropertyMetadata(string.Empty, OnPrivateTextChanged));
        /// <summary>
        /// True only while the deferred substitution assigns FormatedText, so OnPropertyChanged
        /// ignores the resulting UnformatedText change and does not run URI detection on it.
        /// </summary>
        private bool _formatedTextEnModif;
        private DelegateCommand _afficherSelectionVariableCommand;
        /// <summary>
        /// Violations gathered over one RemplacerVariables call: reset there, then merged into by
        /// every EvaluerVariable callback.
        /// </summary>
        private BusinessResult Erreurs { get; set; }
        private FournisseurValDicoManager _fournisseurValDicoManager;
        private FournisseurDictionnaireManager _fournisseurDictionnaireManager;

        #endregion

        #region properties

        /// <summary>
        /// Resolution order is DataContext itself when it is an IUIModule, then the Module of an
        /// IEntityViewBase; null otherwise, in which case EvaluerVariable leaves variable names
        /// unevaluated.
        /// </summary>
        private IUIModule Module
        {
            get
            {
                if (_module == null)
                {
                    if (DataContext != null)
                    {
                        if (DataContext is IUIModule) _module = DataContext as IUIModule;
                        else if (DataContext is IEntityViewBase) _module = (DataContext as IEntityViewBase).Module;
                    }
                }
                return _module;
            }
        }

        /// <summary>
        /// Fetched from the module on each access rather than cached; null when no module can be
        /// resolved.
        /// </summary>
        private ValeursDicoBusinessDataProvider ValeursDicoProvider
        {
            get
            {
                IUIModule module = Module;
                if (module != null)
                    return module.InstanceFor<ValeursDicoBusinessDataProvider>(ValeursDicoBusinessDataProvider.Description);
                else return null;
            }
        }

        /// <summary>
        /// Created once on first access; the constructor binds it to the insert-variable context
        /// menu entry.
        /// </summary>
        public DelegateCommand AfficherSelectionVariableCommand
        {
            get
            {
                if (_afficherSelectionVariableCommand == null)
                    _afficherSelectionVariableCommand = new DelegateCommand("AfficherSelectionVariableCommand",
                            typeof(COExtendedRichTextBox), AfficherSelectionVariableCommand_Execute);
                return _afficherSelectionVariableCommand;
            }
        }

        public TypeModeSaisie Mode
        {
            get { return (TypeModeSaisie)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        public int? MaxLength
        {
            get { return (int?)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public Guid ExerciceId
        {
            get { return (Guid)GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        public Guid DossierId
        {
            get { return (Guid)GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        private string _text
        {
            get { return (string)GetValue(_textProperty); }
            set { SetValue(_textProperty, value); }
        }

        #endregion

        #region commands handle

        /// <summary>
        /// Opens the variable selection dialog limited to member and block targets and to five
        /// variable types, with period choice, index and dictionary options enabled; only an OK
        /// result inserts anything.
        /// </summary>
        private void AfficherSelectionVariableCommand_Execute(object parameter)
        {
            ParamSelectionVariable param = new ParamSelectionVariable();
            param.ListeTypeObjet = new List<CibleDictionnaire>();
            param.ListeTypeObjet.Add(CibleDictionnaire.Membre);
            param.ListeTypeObjet.Add(CibleDictionnaire.Bloc);
            param.MontrerChoixPeriode = true;
            param.MontrerIndice = true;
            param.PossibiliteConsidererVarCommeDico = true;
            param.ListeTypeVariable = new List<TypeVariable> {
                TypeVariable.Montant,
                TypeVariable.Date,
                TypeVariable.Indicateur,
                TypeVariable.Entier,
                TypeVariable.Logique};
            DialogResult result = SelectionVariableFormProxy.Instance.ShowDialog(param);

            if (result == DialogResult.OK)
            {
                // The Run(string, TextPointer) constructor inserts the run into the document at
                // the caret, so a selected variable X appears as the text "#X#" where the caret
                // stood.
                new Run("#" + param.Variable + "#", CaretPosition);
            }

        }

        #endregion

        #region Dependency properties handlers
        /// <summary>
        /// Null, empty or whitespace values clear FormatedText at once. Other values are shown raw
        /// outside display mode, or substituted later in display mode.
        /// </summary>
        private static void OnPrivateTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            COExtendedRichTextBox me;
            if (d is COExtendedRichTextBox)
            {
                me = d as COExtendedRichTextBox;
                if (e.NewValue != null && !string.IsNullOrWhiteSpace(e.NewValue.ToString()))
                {
                    if (me.Mode == TypeModeSaisie.Affichage)
                    {
                        // Deferred to Loaded priority because RemplacerVariables clears and
                        // rebuilds Document and reads the control's Visibility and its _text
                        // binding, which need the control to be set up.
                        me.Dispatcher.BeginInvoke(
                            new System.Action(() =>
                                {
                                    // Set before the assignment and cleared in finally even if
                                    // substitution throws, so later user edits still trigger URI
                                    // detection.
                                    me._formatedTextEnModif = true;
                                    try
                                    {
                                        me.FormatedText = me.RemplacerVariables(e.NewValue.ToString());
                                    }
                                    finally
                                    {
                                        me._formatedTextEnModif = false;
                                    }
                                }), DispatcherPriority.Loaded);
                    }
                    else me.FormatedText = e.NewValue.ToString();
                }
                else me.FormatedText = "";
            }
        }

        #endregion

        #region constructor
        /// <summary>
        /// IsDocumentEnabled lets the Hyperlink elements created by DetecterUris react to clicks;
        /// the control starts read-only through ChargerModeAffichage.
        /// </summary>
        public COExtendedRichTextBox()
        {
            IsDocumentEnabled = true;
            ChargerModeAffichage();
            Lanlavik.Windows.Input.Action menuAfficherVariables = new Windows.Input.Action()
            {
                Header = ApplicationResources.Instance.GetString("ComptaGenerale.LibrairiesTechniques.COExtendedRichTextBox.MenuAfficherVariable"),
                Command = AfficherSelectionVariableCommand,
                ActionId = IDMENUVARIABLE,
            };
            // Inserting the separator and then the action both at index 0 leaves the action at
            // index 0 and the separator at index 1, the layout DefinirVisibiliteMenus relies on.
            ContextMenu = new ContextMenu();
            ContextMenu.Items.Insert(0, new Windows.Input.Action() { IsSeparator = true });
            ContextMenu.Items.Insert(0, menuAfficherVariables);
            DefinirVisibiliteMenus();
            PreviewTextInput += new TextCompositionEventHandler(COExtendedRichTextBox_PreviewTextInput);
            PreviewKeyDown += new KeyEventHandler(COExtendedRichTextBox_PreviewKeyDown);
            Loaded += new RoutedEventHandler(COExtendedRichTextBox_Loaded);
        }

        /// <summary>
        /// Runs once, since it unsubscribes itself. The copy binding with
        /// FTextToFtextExtendedConverter is only made when Mode is Affichage at load time and
        /// FormatedText is bound; a later switch to display mode does not create it.
        /// </summary>
        void COExtendedRichTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= COExtendedRichTextBox_Loaded;
            //en mode affichage, on doit maintenir la propriété text récupérée à partir de la propriété "FormatedText"
            BindingExpression formatedTextExpression = GetBindingExpression(FormatedTextProperty);
            if (Mode == TypeModeSaisie.Affichage && formatedTextExpression != null)
            {
                Binding copyBinding = GetCopyBinding(formatedTextExpression.ParentBinding);
                copyBinding.Converter = new FTextToFtextExtendedConverter();
                copyBinding.ConverterParameter = this;
                // Setting this binding fills _text, which through OnPrivateTextChanged schedules
                // the substitution; the next line shows the converted text until that deferred
                // work replaces it.
                SetBinding(_textProperty, copyBinding);
                FormatedText = _text;
            }
        }

        /// <summary>
        /// permet de copier un binding et de le récuperer indépendamment
        /// </summary>
        /// <param name="binding">Binding à copier</param>
        /// <returns>Copie du binding</returns>
        private static Binding GetCopyBinding(Binding binding)
        {
            // Returns null for a null binding; otherwise a new Binding carrying the same path,
            // mode, converter, formatting, update and validation settings.
            if (binding == null) return null;
            Binding copyBinding = new Binding();
            copyBinding.Path = binding.Path;
            copyBinding.Mode = binding.Mode;
            copyBinding.Converter = binding.Converter;
            copyBinding.ConverterCulture = binding.ConverterCulture;
            copyBinding.ConverterParameter = binding.ConverterParameter;
            copyBinding.NotifyOnSourceUpdated = binding.NotifyOnSourceUpdated;
            copyBinding.NotifyOnTargetUpdated = binding.NotifyOnTargetUpdated;
            copyBinding.NotifyOnValidationError = binding.NotifyOnValidationError;
            copyBinding.StringFormat = binding.StringFormat;
            copyBinding.UpdateSourceTrigger = binding.UpdateSourceTrigger;
            copyBinding.ValidatesOnExceptions = binding.ValidatesOnExceptions;
            // Validation rules are added by reference, so the original and the copy share the same
            // rule instances.
            foreach (var validator in binding.ValidationRules)
                copyBinding.ValidationRules.Add(validator);
            // At most one source kind is copied, in the order Source, RelativeSource, ElementName;
            // with none set, the copy resolves against the DataContext.
            if (binding.Source != null) copyBinding.Source = binding.Source;
            else if (binding.RelativeSource != null) copyBinding.RelativeSource = binding.RelativeSource;
            else if (!string.IsNullOrEmpty(binding.ElementName)) copyBinding.ElementName = binding.ElementName;
            return copyBinding;
        }

        /// <summary>
        /// Vérification de la taille maximale 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void COExtendedRichTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Refuses a typed composition once the RTF text has reached the limit; for example
            // with MaxLength 500, an RTF serialisation of 500 characters or more blocks the next
            // keystroke, while at 499 the input is accepted whatever its length.
            if (MaxLength != null)
            {
                string txt = GetText(DataFormats.Rtf);

                if (txt.Length >= MaxLength.Value)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Vérification de la taille maximale 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void COExtendedRichTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+V with no other modifier is intercepted; the paste is refused as a whole
            // when the RTF length has already reached MaxLength.
            if (e.Key == Key.V && Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (MaxLength != null)
                {
                    string txt = GetText(DataFormats.Rtf);

                    if (txt.Length >= MaxLength.Value)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        //we suppose that modifying property "UnformatedText" means document formated text "ftext" 
        //has been set by the user but not by our algorithm which converts text variables
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (Mode == TypeModeSaisie.Affichage && Equals(e.Property.Name, "UnformatedText") && !_formatedTextEnModif)
            {
                foreach (Block paragraph in Document.Blocks.ToList())
                {
                    if (paragraph is Paragraph) DetecterUris(paragraph as Paragraph);
                }
            }
        }

        /// <summary>
        /// Saisie gives update rights, and any other value gives read-only rights; menu visibility
        /// is then recomputed for the new mode.
        /// </summary>
        private static void OnModePropertyChanged(DependencyObject Source, DependencyPropertyChangedEventArgs e)
        {
            if (Source is COExtendedRichTextBox)
            {
                COExtendedRichTextBox current = Source as COExtendedRichTextBox;
                if (e.NewValue != null)
                {
                    if ((TypeModeSaisie)e.NewValue == TypeModeSaisie.Saisie)
                        current.ChargerModeSaisie();
                    else
                        current.ChargerModeAffichage();

                    current.DefinirVisibiliteMenus();
                }
            }
        }

        private static void link_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            string uri = e.Uri.ToString();
            if (uri.IndexOf("@", StringComparison.CurrentCulture) >= 0 && uri.IndexOf("mailto:", StringComparison.CurrentCulture) < 0)
            {
                uri = "mailto:" + uri;
            }
            Uri cible;
            if (!Uri.TryCreate(uri, UriKind.Absolute, out cible))
                Uri.TryCreate("http://" + uri, UriKind.Absolute, out cible);
            if (!EstSchemaNavigable(cible)) return;
            try
            {
                Process.Start(cible.AbsoluteUri);
            }
            catch (Win32Exception ex)
            {
                // A launch failure from the shell is shown as a warning instead of propagating out
                // of the click handler.
                DialogBox.Warning(ex.Message);
            }
        }

        /// <summary>
        /// False for null, which is what a failed TryCreate leaves, and for relative URIs; true
        /// only for http, https, mailto and ftp.
        /// </summary>
        private static bool EstSchemaNavigable(Uri uri)
        {
            if (uri == null || !uri.IsAbsoluteUri) return false;
            string schema = uri.Scheme;
            return schema == Uri.UriSchemeHttp || schema == Uri.UriSchemeHttps
                || schema == Uri.UriSchemeMailto || schema == Uri.UriSchemeFtp;
        }

        /// <summary>
        /// cacher les menus quand en mode affichage
        /// </summary>
        private void DefinirVisibiliteMenus()
        {
            //test a ajouter pour éviter les exceptions si d'autres menus sont à config. sur ContextMenu
            if (ContextMenu.Items[0] is Lanlavik.Windows.Input.Action)
            {
                // Hides the insert action and its separator in display mode and shows them in
                // entry mode, through the FunctionManager visibility override; called by the
                // constructor and after each mode change.
                Lanlavik.Windows.Input.Action actionMenuVariable = ContextMenu.Items[0] as Lanlavik.Windows.Input.Action;
                if (actionMenuVariable.ActionId.Equals(IDMENUVARIABLE))
                {
                    // Assumes index 1 still holds the separator inserted by the constructor right
                    // after the action.
                    Lanlavik.Windows.Input.Action separateur = ContextMenu.Items[1] as Lanlavik.Windows.Input.Action;
                    Visibility visiMenus = Mode == TypeModeSaisie.Affichage ? Visibility.Collapsed : Visibility.Visible;
                    Lanlavik.Windows.Rights.FunctionManager.SetOverrideVisibility(actionMenuVariable, visiMenus);
                    Lanlavik.Windows.Rights.FunctionManager.SetOverrideVisibility(separateur, visiMenus);
                }
            }
        }

        /// <summary>
        /// Entry mode: the rights override allows updates.
        /// </summary>
        private void ChargerModeSaisie()
        {
            FunctionManager.SetOverrideRightType(this, RightType.Update);
        }

        /// <summary>
        /// Display mode: the rights override makes the control read-only.
        /// </summary>
        private void ChargerModeAffichage()
        {
            FunctionManager.SetOverrideRightType(this, RightType.ReadOnly);
        }

        /// <summary>
        /// Saves the whole document in the given data format into memory, rewinds, and reads it
        /// back as a string.
        /// </summary>
        private string GetText(string format)
        {
            TextRange textRange = new TextRange(Document.ContentStart, Document.ContentEnd);
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                textRange.Save(ms, format);
                ms.Seek(0, SeekOrigin.Begin);
                string str = string.Empty;
                // ms is set to null once the reader owns it, because disposing the reader closes
                // the stream; the finally block then only disposes ms if a failure happened before
                // this point.
                using (StreamReader reader = new StreamReader(ms)) { ms = null;
                    str = reader.ReadToEnd();
                }
                return str;
            }
            finally
            {
                if (ms != null) ms.Dispose();
            }
        }

        /// <summary>
        /// Evaluer la variable pour remplacer le code par la valeur
        ///  - valider si valeur en cours dans les variables valeurs par défaut ou valeurs d'exercice
        ///  - sinon calcul de variable si on peut
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        private string EvaluerVariable(Match variable)
        {
            // The name is upper-cased with the invariant culture, and the result starts as that
            // name, so it is what gets displayed whenever no value can be read.
            string nomVariable = VariableHelper.ExtraireNomVariable(variable.Value).ToUpper(CultureInfo.InvariantCulture);
            BusinessResult<string> result = new BusinessResult<string>();
            result.Value = nomVariable;

            if (Module != null)
            {
                List<string> variables = new List<string>();
                List<object> valeurs = new List<object>();
                variables.Add(nomVariable);

                // The fiscal year loaded here feeds both the success check and the current-value
                // read below; its violations are merged into result.
                BusinessResult<Exercice> resultExercice = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(DossierId, ExerciceId);
                result.Merge(resultExercice);

                //Valeur par défaut lue
                if (BusinessResultHelperCompta.IsSuccess(result))
                {
                    FournFiltreEvolueCptaManager fourniss = new FournFiltreEvolueCptaManager();
                    // Asks for the default value of the single variable without raising an error
                    // for an unknown variable; valeurs stays parallel to variables, holding either
                    // that value or null.
                    BusinessResult<List<object>> lectValeurDefaut = FiltreEvolueComptaRules.DonnerListeValeurParDefaut(
                            listeVarDicoId: variables,
                            fournisseurFiltreEvolue: fourniss,
                            fournisseurDictionnaire: FournisseurDictionnaireManager,
                            avecErreurSiVariableInexistante: false);
                    result.Merge(lectValeurDefaut);
                    //Si pas valeur par défaut et blocage si non défini
                    if (result.IsSuccess && lectValeurDefaut.Value != null && lectValeurDefaut.Value.HasElement())
                    {
                        // Only the first element matters since exactly one variable is requested.
                        valeurs.Add(lectValeurDefaut.Value[0]);
                    }
                    else valeurs.Add(null);
                }

                //Lecture de valeur en cours, valeur d'ouverture de l'exercice
                if (BusinessResultHelperCompta.IsSuccess(result))
                {
                    // Reads the current value from definitive entries for the loaded fiscal year,
                    // using the default collected above; a null or missing value keeps the
                    // variable name as the result.
                    BusinessResult<List<object>> lectEnCoursDico = ValDicoRules.LireListeValeurVariable(variables, valeurs, DossierId, TypeEcriture.Definitive,
                            resultExercice.Value, FournisseurValDicoManager);
                    result.Merge(lectEnCoursDico);
                    if (lectEnCoursDico.IsSuccess && lectEnCoursDico.Value != null && lectEnCoursDico.Value.HasElement() && lectEnCoursDico.Value[0] != null)
                    {
                        // Booleans are shown with the localised true or false strings, and any
                        // other value with its ToString, for example an amount 1250 becomes
                        // "1250".
                        if (lectEnCoursDico.Value[0] is Boolean)
                        {
                            if (Convert.ToBoolean(lectEnCoursDico.Value[0], CultureInfo.InvariantCulture)) result.Value = ApplicationResources.Instance.GetString("ComptaGenerale.LibrairiesTechniques.COExtendedRichTextBox.ValeurVrai");
                            else result.Value = ApplicationResources.Instance.GetString("ComptaGenerale.LibrairiesTechniques.COExtendedRichTextBox.ValeurFaux");
                        }
                        else result.Value = lectEnCoursDico.Value[0].ToString();
                    }
                }

            }
            // Erreurs must already exist here, which RemplacerVariables ensures by creating it
            // before the substitution starts.
            BusinessResultHelperCompta.MergeViolations(this.Erreurs, result);
            // The value is returned as an RTF group in bold with left-to-right text, for example
            // "{\b\ltrch 1250}", so it can be spliced into RTF content.
            return @"{\b\ltrch " + result.Value + "}";
        }

        /// <summary>
        /// Analyse le formatedText pour remplacer les variables par les valeurs
        /// </summary>
        /// <param name="formatedText"></param>
        private string RemplacerVariables (string formatedText)
        {
            string chaine = string.Empty;

            // The document is emptied first; for plain text it is rebuilt as scratch space for the
            // RTF conversion below.
            Document.Blocks.Clear();

            /* si formatedText ne contient pas de rtf
             * (par défaut protected override string FormatText(string formatedText)
             * formatedText = CleanHtml(formatedText)
             * --> il n'y a plus de ligne car les lb sont remplacés par des espaces 
             * donc création d'un document avec 'pour chaque ligne un paragraphe (LineBreak)*/
            if (!string.IsNullOrWhiteSpace(formatedText) && !RTFHelper.IsRtf(formatedText))
            {
                // Plain text has each line turned into a Run followed by a LineBreak in one
                // paragraph, so "a", newline, "b" gives Run a, LineBreak, Run b, LineBreak,
                // keeping the lines when saved as RTF.
                Paragraph paragraph = new Paragraph();
                Run run = null;
                using (StringReader reader = new StringReader(formatedText))
                {
                    string line = string.Empty;
                    do
                    {
                        line = reader.ReadLine();
                        if (line != null)
                        {
                            run = new Run();
                            run.Text = line;

                            paragraph.Inlines.Add(run);
                            paragraph.Inlines.Add(new LineBreak());
                        }
                    } while (line != null);
                    Document.Blocks.Add(paragraph);
                }
                TextRange range = new TextRange(Document.ContentStart, Document.ContentEnd);
                using (MemoryStream stream = new MemoryStream())
                {
                    // The scratch document is saved as RTF, and RTFHelper.RestoreParagraph
                    // post-processes the result before substitution; RTF input or whitespace skips
                    // this and is used as is.
                    range.Save(stream, DataFormats.Rtf);
                    stream.Seek(0, SeekOrigin.Begin);
                    chaine = new StreamReader(stream).ReadToEnd();

                    chaine = RTFHelper.RestoreParagraph(chaine);
                }
            }
            else chaine = formatedText;

            // Reset before substitution so that only violations raised by this call are reported.
            Erreurs = new BusinessResult();
            chaine = VariableHelper.RemplacerVariables(chaine, EvaluerVariable);

            // Errors are reported only for a visible control; for a hidden or collapsed control
            // they stay in Erreurs without being shown.
            if (!BusinessResultHelperCompta.IsSuccess(Erreurs) && Visibility == Visibility.Visible)
            {
                BindingExpression expr = GetBindingExpression(_textProperty);
                // Errors are attached to the bound source property only when _text is bound to an
                // IViewBase with a resolved property name; otherwise they are shown through
                // UIBusinessResultHelper.
                if (expr != null && expr.ResolvedSource != null && !string.IsNullOrEmpty(expr.ResolvedSourcePropertyName) && expr.ResolvedSource is IViewBase)
                {
                    //Souvent l'affichage des erreurs sur le champ NomVariable est manquant/redondant
                    //On recupere donc la vue en erreur, et explicitement on ajoute les messages d'erreurs sur le champ NomVariable
                    //Ensuite on declenche un recalcul des erreurs sur la vue, afin d'appliquer la mise en forme suivant les messages
                    BusinessResult res = new BusinessResult();
                    IViewBase modifEnCours = expr.ResolvedSource as IViewBase;
                    res.EntitiesRef[modifEnCours.Entity].PropertiesRef[expr.ResolvedSourcePropertyName].Violations.Merge(Erreurs.AllViolations());
                    modifEnCours.CheckBusinessResult(res);
                }
                else
                    UIBusinessResultHelper.ShowViolations(Erreurs);
            }
            return chaine;
        }

        /// <summary>
        /// Splits the paragraph's plain text into words and tagged URIs through UriHelper. For each
        /// phrase that is a URI or tagged URI, it scans every text run of the paragraph and wraps
        /// the first occurrence inside each run in a Hyperlink whose clicks go to
        /// link_RequestNavigate.
        /// </summary>
        private static void DetecterUris(TextElement par)
        {
            int positionInString;
            bool uriBalisee;
            foreach (var phrase in UriHelper.ObtenirMotsEtUrisBalisees(new TextRange(par.ContentStart, par.ContentEnd).Text))
            {
                uriBalisee = UriHelper.EstUriBalisee(phrase);
                if (UriHelper.EstUri(phrase) || uriBalisee)
                {
                    string uri = phrase;
                    // A tagged phrase is linked to the URI extracted from it, and that URI
                    // replaces the tagged text in the run.
                    if (uriBalisee) uri = UriHelper.ExtraireUri(phrase);
                    Uri uriComp = new Uri(uri, UriKind.RelativeOrAbsolute);
                    if (uriComp != null)
                    {

                        for (TextPointer pointer = par.ContentStart; pointer != null; pointer = pointer.GetNextContextPosition(LogicalDirection.Forward))
                        {
                            if (pointer.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.Text)
                            {
                                // GetTextInRun only returns text up to the end of the current run,
                                // so a phrase split across several runs is not found.
                                positionInString = pointer.GetTextInRun(LogicalDirection.Forward).IndexOf(phrase, StringComparison.CurrentCulture);
                                if (positionInString >= 0)
                                {
                                    TextPointer textPointerStart = pointer.GetPositionAtOffset(positionInString);
                                    TextPointer textPointerEnd = null;
                                    if (uriBalisee)
                                    {
                                        textPointerStart.DeleteTextInRun(phrase.Length);//supprime l'uri trop longue, céé en dur dans le fichier lang...
                                        textPointerStart.InsertTextInRun(uri);//remplace par uri, sinon pb 
                                        textPointerEnd = textPointerStart.GetPositionAtOffset(uri.Length);
                                    }
                                    else textPointerEnd = textPointerStart.GetPositionAtOffset(phrase.Length);

                                    try
                                    {

                                        // The Hyperlink constructor throws
                                        // InvalidOperationException when the range cannot be
                                        // wrapped; that occurrence is then left as plain text and
                                        // scanning goes on.
                                        Hyperlink link = new Hyperlink(textPointerStart, textPointerEnd);
                                        link.IsEnabled = true;
                                        link.NavigateUri = uriComp;
                                        link.RequestNavigate += link_RequestNavigate;
                                    }
                                    catch (InvalidOperationException)
                                    {
                                        //pour l'instant on log pas,on traite juste
                                    }
                                }
                            }

                        }
                    }
                }

            }
        }

        /// <summary>
        /// Created on first use from the module resolved at that moment, and kept afterwards; the
        /// control passes itself as the IFournisseurUtilisateur provider.
        /// </summary>
        private FournisseurValDicoManager FournisseurValDicoManager
        {
            get
            {
                if (_fournisseurValDicoManager == null)
                    _fournisseurValDicoManager = new FournisseurValDicoManager(Module, this);
                return _fournisseurValDicoManager;
            }
        }
        /// <summary>
        /// Created on first use from the module resolved at that moment and reused for every later
        /// default-value lookup.
        /// </summary>
        private FournisseurDictionnaireManager FournisseurDictionnaireManager
        {
            get
            {
                if (_fournisseurDictionnaireManager == null)
                    _fournisseurDictionnaireManager = new FournisseurDictionnaireManager(Module);
                return _fournisseurDictionnaireManager;
            }
        }

        public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur)
        {
            throw new NotImplementedException("Dictionnaire utilisateur non prévu pour un Memo");
        }
        #endregion

   }
}
