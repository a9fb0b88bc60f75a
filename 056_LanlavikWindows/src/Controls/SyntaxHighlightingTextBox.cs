/*
 * Wraps the text editor so that a two-way bindable Text dependency property stays in step with the
 * editor's document. One shared text marker service draws both the syntax error squiggles and the
 * matching-parenthesis highlights. The highlighted section under the caret is exposed as
 * CurrentSection. Each document edit raises TextChanged, which copies the document text into Text
 * while _synchronizeTextProperty is set, so the property callback does not write it back; it also
 * removes the markers. Caret moves recompute the current section and, once MarkerBackgroundColor
 * is set, the bracket pair. Highlighting rules can only be added after a definition has been
 * loaded into SyntaxHighlighting, for example through XshdHighlightingDefinition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml;

using Lanlavik.AvalonEdit.Document;
using Lanlavik.AvalonEdit.Highlighting;
using Lanlavik.AvalonEdit.AddIn;
using Lanlavik.AvalonEdit.Highlighting.Xshd;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Encapsule un composant <see cref="T:Lanlavik.AvalonEdit.TextEditor"/> personalisé afin d'afficher les mots du langage Sycomore en couleurs.
    /// </summary>
    public class SyntaxHighlightingTextBox : Lanlavik.AvalonEdit.TextEditor, IExtendedTextBoxBase, IContextMenuInternal
    {
        /// <summary>
        /// Raw XSHD text as last assigned, returned by the getter. The parsed result lives in
        /// SyntaxHighlighting instead.
        /// </summary>
        private string _xshdHighlightingDefinition;
        /// <summary>
        /// Created lazily by SyntaxErrors and may stay null. TextChanged checks for null before
        /// clearing it.
        /// </summary>
        private List<SyntaxError> _syntaxErrors;
        /// <summary>
        /// Single marker service used for error squiggles and bracket highlights alike. It is
        /// assigned in the constructor, before any handler can use it.
        /// </summary>
        private ITextMarkerService _textMarkerService;

        /// <summary>
        /// Identifie la dépendance de la propriété <see cref="CurrentSection"/>.
        /// </summary>
        public static readonly DependencyProperty CurrentSectionProperty = DependencyProperty.Register("CurrentSection", typeof(Section), typeof(SyntaxHighlightingTextBox), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété de dépendance Text.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text",
            typeof(string),
            typeof(SyntaxHighlightingTextBox),
            new FrameworkPropertyMetadata(
                String.Empty,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                TextPropertyChangedCallback, null, true, System.Windows.Data.UpdateSourceTrigger.PropertyChanged)
        );

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SyntaxHighlightingTextBox"/>.
        /// </summary>
        static SyntaxHighlightingTextBox()
        {
            // Overrides the helper property's metadata for this type. Changes are pushed into
            // IsReadOnly, and an unset value is coerced to the editor's current IsReadOnly.
            UIElementUtils.IsReadOnlyHelperProperty.OverrideMetadata(typeof(SyntaxHighlightingTextBox), new FrameworkPropertyMetadata(false, OnIsReadOnlyHelperPropertyChanged, OnIsReadOnlyHelperPropertyCoerce));
        }

        /// <summary>
        /// Looked up on the first UpdateCurrentSection call. While the service returns nothing it
        /// stays null, and the lookup is retried on the next call.
        /// </summary>
        DocumentHighlighter _documentHighlighter = null;

        /// <summary>
        /// Remembers whether the context menu was already built, so CheckBuildContextMenu builds it
        /// only once.
        /// </summary>
        readonly ContextualMenuBuilder _contextualMenuBuilder = new ContextualMenuBuilder();

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SyntaxHighlightingTextBox"/>.
        /// </summary>
        public SyntaxHighlightingTextBox()
        {
            // Must run before the event subscriptions below, because TextChanged calls
            // HideSyntaxErrors, which dereferences _textMarkerService.
            InitializeTextMarkerService();

            // Each instance starts with its own Section, because UpdateCurrentSection writes Type
            // and Text into it in place without a null check.
            CurrentSection = new Section();

            // Document edits keep the Text property in step, and caret moves drive the section and
            // bracket updates.
            this.TextChanged += SyntaxHighlightingTextBox_TextChanged;
            this.TextArea.Caret.PositionChanged += Caret_PositionChanged;

            RealComponentManager.SetRealComponent(TextArea, this);
        }

        /// <summary>
        /// Section courante sous le curseur texte.
        /// </summary>
        public Section CurrentSection
        {
            get
            {
                return (Section)GetValue(CurrentSectionProperty);
            }

            set
            {
                SetValue(CurrentSectionProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le texte de la zone de texte.
        /// </summary>
        public String Text
        {
            get
            {
                return (String)GetValue(TextProperty);
            }

            set
            {
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// Runs when Text is set from outside, for example by a binding, and pushes the value into
        /// the editor; null becomes an empty string. It is skipped while TextChanged is copying the
        /// document into Text, which would otherwise write the document's own text back into the
        /// editor.
        /// </summary>
        private static void TextPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SyntaxHighlightingTextBox sytaxHighlightingTextBox = (SyntaxHighlightingTextBox)d;
            if (!sytaxHighlightingTextBox._synchronizeTextProperty)
            {
                ((Lanlavik.AvalonEdit.TextEditor)sytaxHighlightingTextBox).Text = e.NewValue as string ?? string.Empty;
            }
        }

        /// <summary>
        /// Liste d'erreurs de syntaxe
        /// </summary>
        public IList<SyntaxError> SyntaxErrors
        {
            get
            {
                // Callers fill this list, typically with SyntaxHighlightingHelper results, and
                // then call HighlightSyntaxErrors. A document edit that changes Text empties it.
                if (_syntaxErrors == null) _syntaxErrors = new List<SyntaxError>();
                return _syntaxErrors;
            }
        }

        /// <summary>
        /// Contenu d'une définition XSHD surchargeant le langage Sycomore.
        /// </summary>
        public string XshdHighlightingDefinition
        {
            get
            {
                return _xshdHighlightingDefinition;
            }
            set
            {
                // The field is assigned before parsing, so if the XML is malformed the getter
                // returns the new string while SyntaxHighlighting keeps the previous definition.
                _xshdHighlightingDefinition = value;
                // The text is read as a full XML document with no resolver, so no external
                // resources it references are fetched.
                using (XmlReader reader = new XmlTextReader(value, XmlNodeType.Document, null) { XmlResolver = null })
                {
                    // This replaces the whole definition object. Rules added earlier through
                    // AddHighlightingRule belonged to the previous definition's main rule set and
                    // are not carried over.
                    this.SyntaxHighlighting = HighlightingLoader.Load(reader, HighlightingManager.Instance);
                }
            }
        }

        #region IContextMenuInternal Members

        private ContextMenu _contextMenuInternal;

        /// <summary>
        /// Obtient le menu contextuel interne du contrôle.
        /// </summary>
        /// <returns>Retourne le menu contextuel interne du contrôle.</returns>
        internal ContextMenu ContextMenuInternal
        {
            get
            {
                // Resolved from the theme resources on first access. If the resource is missing or
                // is not a ContextMenu, the field stays null and the lookup is retried on the next
                // access.
                if (_contextMenuInternal == null)
                    // Pour pouvoir surcharger le contextmenu complet du control, nous forçons le context menu interne avec le context menu par défaut.
                    _contextMenuInternal = ThemeHelper.FindResource("SyntaxHighlightingTextBoxContextMenu") as ContextMenu;

                return _contextMenuInternal;
            }
        }

        ContextMenu IContextMenuInternal.ContextMenuInternal
        {
            get { return this.ContextMenuInternal; }
        }

        void IContextMenuInternal.CheckBuildContextMenu()
        {
            // Builds once: the menu assigned to ContextMenu is merged with the internal default
            // menu and placed on the TextArea.
            if (_contextualMenuBuilder.HasAlreadyBuild())
                return;
            TextArea.ContextMenu = _contextualMenuBuilder.BuildContextMenu(this.ContextMenu, this.ContextMenuInternal);
            this.ContextMenu = null; // Ensure no context menu is displayed when triggering TextBox.ContextMenuClosedEvent.
        }

        #endregion

        private void InitializeTextMarkerService()
        {
            // The service is bound to the current Document and added both as a background renderer
            // and as a line transformer, so the text view draws its markers. It is published as an
            // ITextMarkerService only when the document exposes a service container.
            var textMarkerService = new TextMarkerService(Document);
            this.TextArea.TextView.BackgroundRenderers.Add(textMarkerService);
            this.TextArea.TextView.LineTransformers.Add(textMarkerService);
            IServiceContainer services = (IServiceContainer)Document.ServiceProvider.GetService(typeof(IServiceContainer));
            if (services != null)
                services.AddService(typeof(ITextMarkerService), textMarkerService);

            _textMarkerService = textMarkerService;
        }

        /// <summary>
        /// Ajoute une règle de coloration syntaxique prenant en paramètre une regex et une couleur.
        /// </summary>
        /// <param name="regex">Règle d'expression réguilère pour la recherche de pattern. Elle prend en compte les mots entiers grâce à des caractères de délimitation (ex: \b\w+).</param>
        /// <param name="color">Nom de la couleur à appliquer sur les caractères correspondant à la règle.</param>
        public void AddHighlightingRule(Regex regex, String color)
        {
            // Guard needed because the rule's color is looked up by name in the loaded definition.
            if (SyntaxHighlighting == null)
                throw new InvalidOperationException("Définition de syntaxe XSHD non initialisée");

            // The rule is appended to the main rule set, after any rules the definition already
            // had.
            this.AddHighLightingRule(new KeyValuePair<Regex, string>(regex, color));
            // Redraws so that text already displayed is recolored with the new rule.
            this.TextArea.TextView.Redraw();
        }

        private void AddHighLightingRule(KeyValuePair<Regex, string> kvpRule)
        {
            HighlightingRule rule = new HighlightingRule()
            {
                Regex = kvpRule.Key,
                Color = this.SyntaxHighlighting.GetNamedColor(kvpRule.Value)
            };
            this.SyntaxHighlighting.MainRuleSet.Rules.Add(rule);
        }

        /// <summary>
        /// Ajoute une liste de règles de coloration syntaxiques.
        /// </summary>
        /// <param name="rules">Collection de règles sous forme de clé Regex et de valeur de la couleur à appliquer.</param>
        public void AddHighlightingRulesList(Dictionary<Regex, string> rules)
        {
            // The definition is checked before the argument, so a null dictionary with no
            // definition loaded reports InvalidOperationException.
            if (SyntaxHighlighting == null)
                throw new InvalidOperationException("Définition de syntaxe XSHD non initialisée");

            if (rules == null)
                throw new ArgumentNullException("rules");

            foreach (var kvp in rules)
            {
                this.AddHighLightingRule(kvp);
            }
            // Only one redraw is done after every rule has been appended, rather than one per
            // rule.
            this.TextArea.TextView.Redraw();
        }

        /// <summary>
        /// Souligne les erreurs de syntaxe stockées dans la propriété SyntaxErrors
        /// </summary>
        public void HighlightSyntaxErrors()
        {
            // Clears every existing marker first, so repeated calls do not stack squiggles.
            HideSyntaxErrors();
            foreach (var error in SyntaxErrors)
            {
                var marker = _textMarkerService.Create(Document.GetOffset(error.Line, error.Column), error.Length);
                marker.MarkerTypes = TextMarkerTypes.SquigglyUnderline;
                marker.MarkerColor = Colors.Red;
            }
        }

        /// <summary>
        /// Supprime les erreurs de syntaxe (markers) ajoutées dans le texte
        /// </summary>
        public void HideSyntaxErrors()
        {
            // Removes every live marker, including any bracket highlights, not only the error
            // squiggles.
            _textMarkerService.RemoveAll(tm => !tm.IsDeleted);
        }

        #region Highlight current section

        /// <summary>
        /// Resets Type and Text to empty strings, then scans the highlighted sections of the
        /// caret's line. The test is inclusive at both ends, so a section with offset 10 and length
        /// 4 matches caret offsets 10 through 14. When several sections match, the last one in the
        /// list wins.
        /// </summary>
        private void UpdateCurrentSection()
        {
            if (_documentHighlighter == null)
                _documentHighlighter = this.TextArea.GetService(typeof(IHighlighter)) as DocumentHighlighter;

            CurrentSection.Type = string.Empty;
            CurrentSection.Text = string.Empty;

            if (_documentHighlighter != null)
            {
                HighlightedLine highlightedLine = _documentHighlighter.HighlightLine(TextArea.Caret.Line);

                foreach (var section in highlightedLine.Sections)
                {
                    if (section.Offset <= TextArea.Caret.Offset && TextArea.Caret.Offset <= (section.Offset + section.Length))
                    {
                        CurrentSection.Type = section.Color.Name;
                        CurrentSection.Text = Document.GetText(section);
                    }
                } 
            }
        }

        #endregion 

        /// <summary>
        /// Insert du texte au niveau de la dernière position du curseur
        /// </summary>
        /// <param name="text">Texte à insérer dans la zone de texte Syntax</param>
        public void InsertText(string text)
        {
            // Replaces the current selection, or simply inserts at the caret when SelectionLength
            // is 0.
            this.Document.Replace(this.SelectionStart, this.SelectionLength, text);
        }

        /// <summary>
        /// True only while TextChanged is copying the document text into Text, so that
        /// TextPropertyChangedCallback does not push it back into the editor.
        /// </summary>
        bool _synchronizeTextProperty;

        /// <summary>
        /// The guard flag is cleared in finally, so an exception cannot leave the property callback
        /// disabled. The error list is emptied only when the Text value was actually changed here,
        /// but the markers are always removed, since their offsets may no longer fit the edited
        /// text.
        /// </summary>
        private void SyntaxHighlightingTextBox_TextChanged(object sender, EventArgs e)
        {
            bool hasInvalidatedSyntaxErrors = false;
            _synchronizeTextProperty = true;
            try
            {
                // Annule les selections d'erreur
                if (Document == null)
                {
                    // Document can be null during dispose
                    if (!string.IsNullOrEmpty(Text))
                    {
                        SetValue(TextProperty, string.Empty);
                        hasInvalidatedSyntaxErrors = true;
                    }

                }
                else
                {
                    // The comparison avoids a redundant SetValue when Text was set from outside
                    // and already matches the document.
                    if (Text != Document.Text)
                    {
                        if (Document == null)
                        {
                            // Document can be null during dispose
                            SetValue(TextProperty, string.Empty);
                        }
                        else
                        {
                            SetValue(TextProperty, Document.Text);
                        }
                        hasInvalidatedSyntaxErrors = true;
                    }
                }
            }
            finally
            {
                _synchronizeTextProperty = false;
            }
            if (hasInvalidatedSyntaxErrors)
            {
                if (_syntaxErrors != null)
                    _syntaxErrors.Clear();
            }

            HideSyntaxErrors();
        }

        /// <summary>
        /// Last caret offset handled; it starts at 0.
        /// </summary>
        private int _previousOffset;

        void Caret_PositionChanged(object sender, EventArgs e)
        {
            int offset = TextArea.Caret.Offset;
            // Skips the section and bracket work when the event fires but the offset has not
            // moved.
            if (offset == _previousOffset)
                return;

            _previousOffset = offset;

            try
            {
                UpdateCurrentSection();
            }
            catch (ObjectDisposedException)
            {
                // Pas reproductible, et l'exception ne venait pas de ZALNETRO
            }

            // Bracket highlighting is opt-in and runs only once MarkerBackgroundColor has been
            // given a value other than its default.
            if (MarkerBackgroundColor != default(Color))
                DisplayCurrentBrackets();
        }

        /// <summary>
        /// Couleurs ignorées lors de la recherche d'une paire de parenthèses
        /// </summary>
        public HashSet<string> IgnoredSyntaxColors { get; private set; } = new HashSet<string>();

        /// <summary>
        /// Couleurs de la paire de caractères mise en relief
        /// </summary>
        public Color MarkerBackgroundColor { get; set; }

        #region IExtendedTextBoxBase Members

        int IExtendedTextBoxBase.CaretIndex
        {
            get
            {
                // The caret index is exposed as the document offset of the caret.
                return TextArea.Caret.Offset;
            }
            set
            {
                TextArea.Caret.Offset = value;
            }
        }

        int IExtendedTextBoxBase.TextLength
        {
            // Uses the editor's own text rather than the bindable Text property, which is only
            // updated from the document in TextChanged.
            get { return base.Text.Length; }
        }

        #endregion

        #region IExtendedControl Members

        /// <summary>
        /// Vérifie si le contrôle exposant l'interface accepte les retour à ligne ou non.
        /// </summary>
        bool IExtendedTextBoxBase.AcceptReturn
        {
            get
            {
                // Always true, because the editor is multi-line.
                return true;
            }
        }

        int IExtendedTextBoxBase.SelectionLength => base.SelectionLength;

        #endregion

        /// <summary>
        /// Bracket markers currently shown, kept so that the next caret move removes exactly these
        /// before marking a new pair.
        /// </summary>
        List<ITextMarker> _displayedMarkers = new List<ITextMarker>();

        /// <summary>
        /// Removes the previous pair's markers, then marks both characters of the new pair, if one
        /// is found.
        /// </summary>
        private void DisplayCurrentBrackets()
        {
            // Enlève la mise en évidence des parenthèses
            foreach (ITextMarker marker in _displayedMarkers)
            {
                _textMarkerService.Remove(marker);
            }
            _displayedMarkers.Clear();
            var bracketPair = FindCurrentBracketsPair();
            if (bracketPair != null)
            {
                // Met en évidence les parentheses part rapport au curseur texte
                MarkChar(bracketPair.Item1);
                MarkChar(bracketPair.Item2);
            }
        }

        private void MarkChar(int position)
        {
            var marker = _textMarkerService.Create(position, 1);
            marker.BackgroundColor = MarkerBackgroundColor;
            _displayedMarkers.Add(marker);
        }

        /// <summary>
        /// Tries the character at the caret first, then the one just before it, so a caret placed
        /// right before an opening parenthesis or right after a closing one both find a pair.
        /// </summary>
        private Tuple<int, int> FindCurrentBracketsPair()
        {
            int offset = TextArea.Caret.Offset;
            Tuple<int, int> res = null;
            if (offset < base.Text.Length)
            {
                res = FindCurrentBracketsPair(offset);
            }

            if (res == null && offset > 0)
            {
                res = FindCurrentBracketsPair(offset - 1);
            }

            return res;
        }

        /// <summary>
        /// Only parentheses are matched; any other character returns null. A carriage return makes
        /// it retry one position earlier, so a caret at the end of a CRLF line checks the character
        /// before the line break.
        /// </summary>
        private Tuple<int, int> FindCurrentBracketsPair(int startPosition)
        {
            int position = startPosition;
            char text = base.Text[position];
            switch (text)
            {
                case '\r':
                    if (startPosition > 0)
                    {
                        return FindCurrentBracketsPair(startPosition - 1);
                    }
                    break;
                case '(':
                    {
                        if (IgnoreChar(position))
                        {
                            break;
                        }
                        // Forward scan that counts nesting depth, where parentheses in ignored
                        // colors do not count. Example: in "(a(b))" starting at 0, the depth goes
                        // 1, 2, 1, 0 and the method returns (0, 5). If the text ends with the
                        // depth still above 0, the method returns null.
                        int level = 1;
                        while (position < base.Text.Length - 1 && level > 0)
                        {
                            position++;
                            text = base.Text[position];
                            switch (text)
                            {
                                case '(':
                                    if (!IgnoreChar(position))
                                    {
                                        level++;
                                    }
                                    break;
                                case ')':
                                    if (!IgnoreChar(position))
                                    {
                                        level--;
                                    }
                                    break;
                            }
                        }

                        if (level == 0)
                        {
                            return new Tuple<int, int>(startPosition, position);
                        }
                    }
                    break;
                case ')':
                    {
                        if (IgnoreChar(position))
                        {
                            break;
                        }
                        int level = 1;
                        // Backward scan mirroring the forward one. Example: in "x(a)" starting at
                        // 3, it steps to 2 ('a') and then to 1 ('('), where the depth reaches 0,
                        // so it returns (3, 1).
                        while (position > 1 && level > 0)
                        {
                            position--;
                            text = base.Text[position];
                            switch (text)
                            {
                                case '(':
                                    if (!IgnoreChar(position))
                                    {
                                        level--;
                                    }
                                    break;
                                case ')':
                                    if (!IgnoreChar(position))
                                    {
                                        level++;
                                    }
                                    break;
                            }
                        }
                        if (level == 0)
                        {
                            return new Tuple<int, int>(startPosition, position);
                        }
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// A character counts as ignored only when it lies inside a highlighted section whose color
        /// name is in IgnoredSyntaxColors. Unhighlighted characters are never ignored.
        /// </summary>
        private bool IgnoreChar(int charPosition)
        {
            var section = GetSectionByOffset(charPosition);

            if (section != null && this.IgnoredSyntaxColors.Contains(section.Color.Name))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Highlights the character's whole line on each call, and the bracket scans call it once
        /// per parenthesis. The end of a section is exclusive here, unlike in UpdateCurrentSection,
        /// and the first matching section is returned.
        /// </summary>
        private HighlightedSection GetSectionByOffset(int charPosition)
        {
            DocumentHighlighter highlighter = this.TextArea.GetService(typeof(IHighlighter)) as DocumentHighlighter;
            if (highlighter != null)
            {
                DocumentLine line = this.Document.GetLineByOffset(charPosition);

                HighlightedLine highlightedLine = highlighter.HighlightLine(line.LineNumber);

                foreach (var section in highlightedLine.Sections)
                {
                    if (section.Offset <= charPosition && charPosition < section.Offset + section.Length)
                    {
                        return section;
                    }
                }
            }

            return null;
        }

        #region Binding TreeViewItem IsReadOnly

        private static object OnIsReadOnlyHelperPropertyCoerce(DependencyObject d, object value)
        {
            // An unset helper value coerces to the editor's current IsReadOnly, so the helper
            // mirrors the editor.
            if (value == DependencyProperty.UnsetValue)
            {
                return ((SyntaxHighlightingTextBox)d).IsReadOnly;
            }

            return value;
        }

        private static void OnIsReadOnlyHelperPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SyntaxHighlightingTextBox textbox = (SyntaxHighlightingTextBox)d;
            // Applies helper changes, for example from a binding on the helper property, to
            // IsReadOnly.
            textbox.IsReadOnly = (bool)e.NewValue;
        }

        #endregion
    }
}
