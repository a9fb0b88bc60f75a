namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;

    using Lanlavik.AvalonEdit;
    using Lanlavik.AvalonEdit.AddIn;
    using Lanlavik.AvalonEdit.CodeCompletion;
    using Lanlavik.AvalonEdit.Document;
    using Lanlavik.AvalonEdit.Highlighting;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Rights;
    using Lanlavik.Windows.Themes;

    /// <summary>
    /// Classe de gestion de l'éditeur de CO
    /// </summary>
    public class EditeurFormule : Lanlavik.Windows.Controls.SyntaxHighlightingTextBox
    {
        #region Constante

        /// <summary>
        /// Valeur du perimetre en MComptable 
        /// </summary>
        private const string _std = "STD";

        /// <summary>
        /// Valeur du perimetre en ZenmeDexble 
        /// </summary>
        private const string _dom = "DOM";

        /// <summary>
        /// Nom du tiret "-"
        /// </summary>
        private const string _tiret = "-";

        /// <summary>
        /// Nom du char "+"
        /// </summary>
        private const string _plus = "+";

        /// <summary>
        /// Nom du char "("
        /// </summary>
        private const string _parentheseOuvrante = "(";

        /// <summary>
        /// Nom du char ")"
        /// </summary>
        private const string _parentheseFermante = ")";

        /// <summary>
        /// Nom du char "["
        /// </summary>
        private const string _crochetOuvrant = "[";

        /// <summary>
        /// Nom du char "]"
        /// </summary>
        private const string _crochetFermant = "]";

        /// <summary>
        /// Nom du char "."
        /// </summary>
        private const string _point = ".";

        /// <summary>
        /// Nom du char " "
        /// </summary>
        private const string _espace = " ";

        /// <summary>
        /// Nom du char "\n"
        /// </summary>
        private const string _retourChariot = "\n";

        /// <summary>
        /// Nom du caractère non local "this"
        /// </summary>
        private const string _this = "this";

        /// <summary>
        /// mot-clef this
        /// </summary>
        private const string _moi = "moimeme";

        /// <summary>
        /// Nom du char "P"
        /// </summary>
        private const string _p = "P";

        /// <summary>
        /// Liste des fonctions de manipulation
        /// </summary>
        private static List<string> _listeFonctionsDeManipulation = new List<string> { "TRIER" };
        #endregion

        #region Regex

        /// <summary>
        /// Regex d'une formule
        /// Ne capte pas les ](.[ <=> différence MWC/MCB
        /// </summary>
        private const string _regexFormule = @"((?<Perim>STD|DOM)-?)?(?<Formule>\w+)?";

        /// <summary>
        /// champ regex perimetre
        /// </summary>
        private const string _champRegexPerimetre = @"Perim";

        /// <summary>
        /// champ regex CO (possible)
        /// </summary>
        private const string _champRegexFormule = @"Formule";
        #endregion

        #region Variables

        /// <summary>
        /// notifieur des info de complétion
        /// </summary>
        private static IObjectProvider _objectProvider = new ObjectContext(null);

        /// <summary>
        /// Data provider des element bramerio
        /// </summary>
        private static ElementBrameRioDataProvider _dataproviderElementBrameRio
        {
            get
            {
                return _objectProvider.InstanceFor<ElementBrameRioDataProvider>(ElementBrameRioDataProvider.DataProviderDescription);
            }
        }

        /// <summary>
        /// fenêtre de complétion
        /// </summary>
        private CompletionWindow _completionWindow;

        /// <summary>
        /// liste des élément de complétion en cache
        /// </summary>
        private static List<CompletionElementBrameRio> _listeCompletion;

        /// <summary>
        /// Retourne la liste des élément de complétion
        /// </summary>
        private static List<CompletionElementBrameRio> ListeCompletion
        {
            get
            {
                // The cache is filled lazily and set back to null by the cleared or loaded
                // notifications, which makes the next access reload it.
                if (_listeCompletion == null)
                {
                    _listeCompletion = ObtenirlisteCompletion();
                }
                return _listeCompletion;
            }
        }

        /// <summary>
        /// Liste des couleurs où aucune complétion ne peut apparaître
        /// </summary>
        private readonly List<string> _listeCouleurCaractereSpeciaux = new List<string> { "Comment", "CommentBlock", "String", "Date", "PeriodRelative" };

        /// <summary>
        /// Paramétrage de la complétion auto lors qu'un clef ou une fonction est tapée seul.
        /// </summary>
        private EnumTypeCompletion _completionClasseNupleClefOuFonction = EnumTypeCompletion.Fonction | EnumTypeCompletion.ClasseMetier | EnumTypeCompletion.Nuple | EnumTypeCompletion.SuffixePerimetre;

        /// <summary>
        /// Info-bulle affichée au survol de l'éditeur
        /// </summary>
        private readonly ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// Parseur des formules
        /// </summary>
        private GOLD.Parser _parseur;

        #endregion

        #region Propriétés

        private ITextMarkerService _serviceTextMarker;

        private ITextMarkerService ServiceTextMarker
        {
            get
            {
                if (this._serviceTextMarker == null)
                {
                    var serviceContainer = this.Document.ServiceProvider.GetService(typeof(IServiceContainer)) as IServiceContainer;
                    if (serviceContainer != null)
                    {
                        this._serviceTextMarker = serviceContainer.GetService(typeof(ITextMarkerService)) as ITextMarkerService;
                    }
                }
                return this._serviceTextMarker;
            }
        }

        /// <summary>
        /// Retourne le parseur des CO
        /// </summary>
        private GOLD.Parser Parseur
        {
            get
            {
                if (_parseur == null)
                {
                    _parseur = ParseurRules.ObtenirParseur();
                }

                return _parseur;
            }
        }

        /// <summary>
        /// Retourne vrai si la fenêtre de complétion est affichée.
        /// </summary>
        public bool EstFenetreCompletionAffichee
        {
            get
            {
                return this._completionWindow != null;
            }
        }

        #region State des composants graphiques
        /// <summary>
        /// Gère le state du source code (ajout des gestions des changements de state qui ne sont pas encore gérés correctement nativement).
        /// </summary>
        /// <param name="composant">élément à gérer</param>
        /// <param name="key">touche déclenchant l'evt BeginPreviewKeyDown</param>
        public static bool GrilleAvecEditeurFormuleBeginPreviewKeyDown(FrameworkElement composant, Key key)
        {
            // Returns false while the completion window is open, so the grid leaves arrow and page
            // keys to the completion list.
            if (key == Key.Down || key == Key.Up || key == Key.Next || key == Key.Prior)
            {
                EditeurFormule lEditeur = composant as EditeurFormule;
                if (lEditeur != null && lEditeur.EstFenetreCompletionAffichee)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Indicateur indiquant si l'on utilise la méthode de recherche de la liste d'auto-complétion sur une correspondance parfaite suivie des correspondances contenant le mot ou la recherche par lettres
        /// </summary>
        public static readonly DependencyProperty ExtendedSearchMethodProperty =
            DependencyProperty.Register("ExtendedSearchMethod", typeof(bool), typeof(EditeurFormule),
            new UIPropertyMetadata(true));

        /// <summary>
        /// Indique si il est possible d'utiliser les mot-clef folder (moimeme)
        /// </summary>
        public static readonly DependencyProperty AutoriserMotClefThisProperty =
            DependencyProperty.Register("AutoriserMotClefThis", typeof(bool), typeof(EditeurFormule),
            new UIPropertyMetadata(false, AutoriserMotClefThisChanged));

        /// <summary>
        /// Guid de la classe mtier
        /// </summary>
        public static readonly DependencyProperty ClasseMetierIdProperty =
            DependencyProperty.Register("ClasseMetierId", typeof(Guid?), typeof(EditeurFormule),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Couleur des crochets (détection automatique crochet/parenthèse!)
        /// </summary>
        public static readonly DependencyProperty CouleurPairCrochetProperty =
            DependencyProperty.Register("CouleurPairCrochet", typeof(Color), typeof(EditeurFormule),
            new UIPropertyMetadata(default(Color)));

        /// <summary>
        /// Indicateur indiquant si l'on utilise la méthode de recherche de la liste d'auto-complétion sur une correspondance parfaite suivie des correspondances contenant le mot ou la recherche par lettres
        /// </summary>
        public bool ExtendedSearchMethod
        {
            get { return (bool)GetValue(ExtendedSearchMethodProperty); }
            set { SetValue(ExtendedSearchMethodProperty, value); }
        }

        /// <summary>
        /// Indique si il est possible d'utiliser les mot-clef folder (moimeme)
        /// </summary>
        public bool AutoriserMotClefThis
        {
            get { return (bool)GetValue(AutoriserMotClefThisProperty); }
            set { SetValue(AutoriserMotClefThisProperty, value); }
        }

        private static void AutoriserMotClefThisChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            EditeurFormule lThis = sender as EditeurFormule;
            if (lThis != null)
            {
                if (lThis.AutoriserMotClefThis)
                {
                    lThis._completionClasseNupleClefOuFonction |= EnumTypeCompletion.MotsCleEtFonctionsManipulation;
                }
                else
                {
                    // Clears the keyword flag again when the "moimeme"/"this" keywords are turned
                    // off. This change handler is the only place that adds or removes that flag.
                    lThis._completionClasseNupleClefOuFonction -= EnumTypeCompletion.MotsCleEtFonctionsManipulation;
                }
            }
        }

        /// <summary>
        /// Guid de la classe mtier
        /// </summary>
        public Guid? ClasseMetierId
        {
            get { return (Guid?)GetValue(ClasseMetierIdProperty); }
            set { SetValue(ClasseMetierIdProperty, value); }
        }

        /// <summary>
        /// Couleur des crochets (détection automatique crochet/parenthèse!)
        /// </summary>
        public Color CouleurPairCrochet
        {
            get { return (Color)GetValue(CouleurPairCrochetProperty); }
            set { SetValue(CouleurPairCrochetProperty, value); }
        }
        #endregion

        #region Constructeurs

        static EditeurFormule()
        {
            // Preloading and the cache-reset subscriptions happen only when the application
            // context exists. Otherwise ListeCompletion depends on the first lookup.
            if (ApplicationParametreeUIContext.CheckContext())
            {
                _dataproviderElementBrameRio.DemarrerPrechargementComplet(
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, true, false);
                _objectProvider.InstanceFor<UINotifier<ElementBrameRioLoadedEventArgs>>(ElementBrameRioLoadedNotifierDescriptions.ElementBrameRioLoadedNotifierDescription).Notified += ChargementElementCompletStatic_Notified;
                _objectProvider.InstanceFor<UINotifier<WeakEventArgs>>(ElementBrameRioLoadedNotifierDescriptions.ElementBrameRioClearedNotifierDescription).Notified += ElementBrameRioCleared_Notified;
            }
        }

        public EditeurFormule()
            : base()
        {
            InitialiserComposantGraphique();
            InitialiserEvenement();
        }

        /// <summary>
        /// Initialisation du composant graphique
        /// </summary>
        private void InitialiserComposantGraphique()
        {
            ToolTipService.SetShowOnDisabled(this, true);
            MarkerBackgroundColor = System.Windows.Media.Colors.Aquamarine;
            SearchPanel.Install(TextArea);
            Style = ObtenirStyleDefautEditeurFormule();
        }

        /// <summary>
        /// Initialisation des évènements
        /// </summary>
        private void InitialiserEvenement()
        {
            MouseHover += EditeurFormule_MouseHover;
            MouseHoverStopped += EditeurFormule_MouseHoverStopped;
            TextArea.TextEntering += textEditor_TextArea_TextEntering;
            TextArea.TextEntered += textEditor_TextArea_TextEntered;
            TextArea.Caret.PositionChanged += Caret_PositionChanged;
            Loaded += xCode_Loaded;
            KeyDown += xCode_KeyDown;
            _objectProvider.InstanceFor<UINotifier<ElementBrameRioLoadedEventArgs>>(ElementBrameRioLoadedNotifierDescriptions.ElementBrameRioLoadedNotifierDescription).Notified += ElementBrameRioLoaded_Notified;
        }

        private static void ElementBrameRioCleared_Notified(object sender, WeakEventArgs e)
        {
            _listeCompletion = null;
        }

        private static void ChargementElementCompletStatic_Notified(object sender, ElementBrameRioLoadedEventArgs e)
        {
            _listeCompletion = null;
        }

        private void xCode_Loaded(object sender, RoutedEventArgs e)
        {
            InitialiserColorationSyntaxique();
        }

        private void ElementBrameRioLoaded_Notified(object sender, ElementBrameRioLoadedEventArgs e)
        {
            InitialiserColorationSyntaxique();
            WorkInProgress(false);
        }

        private void xCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
            {
                AfficherCompletion(true, null);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                // With no completion window, Escape is swallowed so it does not reach parent
                // controls.
                if (_completionWindow == null) // si pas de fenêtre de completion on bloque la séquence d'appui sur escape
                {
                    e.Handled = true;
                }
            }
        }

        private void textEditor_TextArea_TextEntering(object sender, TextCompositionEventArgs e)
        {
            if (e.Text.Length > 0 && _completionWindow != null)
            {
                // A non-letter, non-digit character commits the selected completion before that
                // character is inserted.
                if (!char.IsLetterOrDigit(e.Text[0]))
                {
                    // Si une fenêtre de completion est en cours d'affichage
                    // et que le caractère saisie n'est pas une lettre, on complète
                    _completionWindow.CompletionList.RequestInsertion(e);
                }
            }
        }

        private void textEditor_TextArea_TextEntered(object sender, TextCompositionEventArgs e)
        {
            AfficherCompletion(false, e.Text);
        }

        private void Caret_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                // The default colour turns bracket highlighting off. The default style sets it to
                // gold.
                if (this.CouleurPairCrochet != default(Color))
                {
                    this.DisplayCurrentCaractere('[', ']', this.CouleurPairCrochet);
                }
            }
            catch (Exception)
            {
                // En cas de pb dans la coloration on fait les autres traitements
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Initialise la coloration syntaxique du composant code
        /// </summary>
        private void InitialiserColorationSyntaxique()
        {
            this.SyntaxHighlighting = ElementBrameRioDataProvider.SyntaxHighlighting;
        }

        /// <summary>
        /// ObtenirlisteCompletion
        /// </summary>
        /// <returns>Retourne la liste de complétion possible</returns>
        private static List<CompletionElementBrameRio> ObtenirlisteCompletion()
        {
            List<CompletionElementBrameRio> lResult = new List<CompletionElementBrameRio>();

            List<ElementBrameRio> listeElement = _dataproviderElementBrameRio.ObtenirListeCompletion(
                ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, true, false, false);

            if (listeElement != null)
            {
                foreach (ElementBrameRio element in listeElement)
                {
                    lResult.Add(new CompletionElementBrameRio(element));
                }
            }

            // An empty provider result returns null. The ListeCompletion getter then tries again
            // on each access until data exists.
            if (lResult.Count != 0)
            {
                lResult.Add(new CompletionElementBrameRio(new ElementBrameRio() { Code = _std, TypeCompletion = EnumTypeCompletion.SuffixePerimetre, }));
                // DOM is offered only when the active perimeter is of type MComptable.
                if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine)
                {
                    lResult.Add(new CompletionElementBrameRio(new ElementBrameRio() { Code = _dom, TypeCompletion = EnumTypeCompletion.SuffixePerimetre, }));
                }

                lResult.Add(new CompletionElementBrameRio(new ElementBrameRio() { Code = _this, TypeCompletion = EnumTypeCompletion.MotsCleEtFonctionsManipulation }));
                lResult.Add(new CompletionElementBrameRio(new ElementBrameRio() { Code = _moi, TypeCompletion = EnumTypeCompletion.MotsCleEtFonctionsManipulation }));

                foreach (string fonction in _listeFonctionsDeManipulation)
                {
                    lResult.Add(new CompletionElementBrameRio(new ElementBrameRio() { Code = fonction, TypeCompletion = EnumTypeCompletion.FonctionManipulation }));
                }

                // The list is sorted by Code, so the order shown follows codes when no ranking
                // applies.
                return lResult.OrderBy(c => c.ElementCompletion.Code).ToList();
            }
            return null;
        }

        /// <summary>
        /// AfficherCompletion
        /// </summary>
        /// <param name="ctrlSpace">true si déclenchement sur CTRL+SPACE</param>
        /// <param name="touche">String de la touche pressée</param>
        private void AfficherCompletion(bool ctrlSpace, string touche)
        {
            try
            {
                // When completion is not possible because the list is still loading, a window
                // showing progress opens. ElementBrameRioLoaded_Notified later closes it through
                // WorkInProgress(false) and reopens completion.
                if (!VerifierCompletionPossible(this.CaretOffset))
                {
                    if (ListeCompletion == null)
                    {
                        // On a pas encore chargé les objets brameRio.
                        if (this._completionWindow != null)
                        {
                            this._completionWindow.Close();
                        }

                        this._completionWindow = new CompletionWindow(TextArea);
                        this._completionWindow.MinWidth = 300;
                        this.WorkInProgress(true);
                        this._completionWindow.Closed += (s, e) => this._completionWindow = null;
                        this._completionWindow.Show();
                    }
                    else if (this._completionWindow != null)
                    {
                        this._completionWindow.Close();
                    }

                    return;
                }

                // A separator after a keyword or function turns the preceding word into its
                // upper-case form without opening a window.
                if (ValueIn(touche, _espace, _retourChariot, _parentheseOuvrante, _parentheseFermante, _crochetFermant, _tiret))
                {
                    // Si le caractère saisi est l'un des suivants, on cherche à voir si l'on peut compléter car un nouveau mot a été saisi: MIN,MAX/ comptable MA:P-(> STD-[ ; KG:QT-[ ; MA:P-([PA% / REC[<
                    this.CompletionAutomatiqueSurMotCleOuFonction(touche);
                }

                // After a closing bracket, the group is complete and nothing is suggested.
                if (ValueIn(this.ObtenirDernierCaractereNonNullOuVide(), _parentheseFermante, _crochetFermant))
                {
                    return;
                }

                IEnumerable<CompletionElementBrameRio> listeCompletionPossible = null;
                string dernierCaractere = this.ObtenirDernierCaractere();
                if (ValueIn(dernierCaractere, _espace, _retourChariot))
                {
                    // Si un espace ou un saut de ligne a été saisi, on affiche toutes les possibilité comme les mots-clefs ou fonctions
                    listeCompletionPossible = this.FiltrerListeBySearch(ListeCompletion, this._completionClasseNupleClefOuFonction, default(Guid?), null, null);
                }
                else
                {
                    string phraseUtileAvantCaret = EditeurFormule.ObtenirPhraseUtile(this.Document, this.CaretOffset);
                    if (string.IsNullOrWhiteSpace(phraseUtileAvantCaret) && !ctrlSpace)
                    {
                        return;
                    }

                    // Sinon, on trouve l'élément correspondant à la saisie et on propose les éléments composant en fonction de cet élément
                    IEnumerable<string> formuleDecomposee = this.DecomposerFormule(phraseUtileAvantCaret);

                    // Si la formule est décomposée en listes de Strings
                    if (formuleDecomposee.Any())
                    {
                        string perimetre;
                        string lastWordSansPerim;
                        CompletionElementBrameRio parent;
                        CompletionElementBrameRio element = this.ObtenirElementEnCours(formuleDecomposee, dernierCaractere, out perimetre, out lastWordSansPerim, out parent);

                        if (parent != null)
                        {
                            // Si l'on a trouvé l'élément et un parent => on ne permet que sur les éléments composant ce parent
                            listeCompletionPossible = this.ObtenirListeCompletionPourEnfantAvecParent(ref lastWordSansPerim, parent, element);
                        }
                        else
                        {
                            // Si l'on a trouvé un élément sans parent => on ne permet que les éléments de premier niveau
                            if (formuleDecomposee.Count() == 1
                                && string.Compare(lastWordSansPerim, _p, StringComparison.OrdinalIgnoreCase) == 0
                                && ValueIn(dernierCaractere, _tiret, _plus))
                            {
                                // Présence d'un P en début de formule - on supprime la complétion
                                return;
                            }

                            listeCompletionPossible = this.ObtenirListeCompletionPourEnfantSansParent(perimetre, ref lastWordSansPerim, element);
                        }
                    }
                    else
                    {
                        // Si la formule n'est pas décomposée en liste Strings on propose les composant possibles pour une CO
                        listeCompletionPossible = this.FiltrerListeBySearch(ListeCompletion, this._completionClasseNupleClefOuFonction, default(Guid?), null, null);
                    }
                }

                AfficherFenetreCompletion(listeCompletionPossible);
            }
            catch (Exception)
            {
                // Non bloquant !
            }
        }

        private IEnumerable<CompletionElementBrameRio> ObtenirListeCompletionPourEnfantSansParent(string perim, ref string lastWordSansPerim, CompletionElementBrameRio current)
        {
            if (lastWordSansPerim == null && current != null)
            {
                lastWordSansPerim = current.ElementCompletion.Code;
            }

            return this.FiltrerListeBySearch(ListeCompletion, this._completionClasseNupleClefOuFonction, default(Guid?), lastWordSansPerim, c => perim == null || perim.Equals(c.Suffixe, StringComparison.OrdinalIgnoreCase));
        }

        private IEnumerable<CompletionElementBrameRio> ObtenirListeCompletionPourEnfantAvecParent(ref string lastWordSansPerim, CompletionElementBrameRio parent, CompletionElementBrameRio current)
        {
            if (current != null)
            {
                lastWordSansPerim = current.ElementCompletion.Code;
            }
            else if (lastWordSansPerim != null && lastWordSansPerim.Length == 1 && !char.IsLetterOrDigit(lastWordSansPerim[0]))
            {
                // Nécessaire pour effectuer l'auto-complétion sur les falgs propre aux crochets
                lastWordSansPerim = null;
            }

            // The flags of the parent type include the nuple type, so manipulation functions are
            // offered alongside the children.
            if (EnumTypeCompletion.NUPLE_CaractereDeLiaison_ClasseMetier.HasFlag(parent.ElementCompletion.TypeCompletion))
            {
                // Si l'on recherche un nuple, on ajoute aussi les fonction de manipulation
                return this.FiltrerListeBySearch(ListeCompletion, null, parent?.ElementCompletion.Id, lastWordSansPerim, null)
                    .Concat(this.FiltrerListeBySearch(ListeCompletion, EnumTypeCompletion.FonctionManipulation, null, null, null));
            }

            return this.FiltrerListeBySearch(ListeCompletion, null, parent?.ElementCompletion.Id, lastWordSansPerim, null);
        }

        /// <summary>
        /// Complétion automatique (sans ctrl+space) d'après le mot saisie avant le caractère actuelle
        /// </summary>
        private void CompletionAutomatiqueSurMotCleOuFonction(string touche)
        {
            // Si on a saisi un ")" ou un "]", on test tout de suite le mot qu'il y a avant ce caractère.
            string ligne = ObtenirDernierMot(ObtenirPhraseComplete(Document, Math.Max(CaretOffset - 1, 0)));
            CompletionElementBrameRio element = ObtenirElementCorrespondant(null, null, ligne);
            // Only keywords, functions or linking characters are applied. A perimeter element is
            // applied only when "-" was typed.
            if (element != null && ((element.ElementCompletion.TypeCompletion & EnumTypeCompletion.NUPLE_CaractereDeLiaison) == element.ElementCompletion.TypeCompletion // Si c'est un mot clef ou une fonction
                || (element.ElementCompletion.TypeCompletion == EnumTypeCompletion.SuffixePerimetre && string.Equals(touche, _tiret)))) // Ou si c'est un élément du perimetre en comptable
            {
                // On applique la complémétion sans afficher la fenêtre !
                this.ApplyCompletion(element.ElementCompletion.Code);
            }
        }

        /// <summary>
        /// Vérifie que les conditions sont réunies pour afficher le completionWindow
        /// </summary>
        /// <param name="offset">position du curseur actuelle (CaretOffset)</param>
        /// <returns>true si completion ok</returns>
        private bool VerifierCompletionPossible(int offset)
        {
            return IsEnabled
                && !IsReadOnly
                && FunctionManager.GetOverrideRightType(this) == RightType.Update
                && ListeCompletion != null
                && !CompletionInutile(offset);
        }

        /// <summary>
        /// Détermine si la complétion est inutile en fonction du caractère sous le curseur (Dans un commentaire, une chaîne, etc.)
        /// </summary>
        /// <param name="charPosition">position du curseur actuelle (CaretOffset)</param>
        /// <returns>true si complétion inutile</returns>
        private bool CompletionInutile(int charPosition)
        {
            HighlightedSection section = GetSectionByOffset(charPosition);

            // Sur tout ce qui est commentaire, chaîne ou date, on ne propose rien
            return section != null && this._listeCouleurCaractereSpeciaux.Contains(section.Color.Name);
        }

        /// <summary>
        /// Renvoie la section (Commentaire, chaîne, date) correspondant au curseur
        /// </summary>
        /// <param name="charPosition">position du curseur actuelle (CaretOffset)</param>
        /// <returns>Section</returns>
        private HighlightedSection GetSectionByOffset(int charPosition)
        {
            // Récupération des sections
            DocumentHighlighter highlighter = this.TextArea.GetService(typeof(IHighlighter)) as DocumentHighlighter;
            if (highlighter != null)
            {
                DocumentLine line = Document?.GetLineByOffset(charPosition);
                if (line != null)
                {
                    var sections = highlighter.HighlightLine(line.LineNumber);
                    if (sections != null)
                    {
                        foreach (HighlightedSection section in sections.Sections)
                        {
                            // The end bound is inclusive, so an offset just after a comment or
                            // string still counts as inside it.
                            if (section?.Offset <= charPosition && charPosition <= section?.Offset + section?.Length)
                            {
                                return section;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Détermine l'élément correspondant au dernier mot saisi dans l'objet actuellement
        /// </summary>
        /// <param name="formuleDecomposee">liste des String de la formule</param>
        /// <param name="dernierCaractere">le dernier caractère saisi</param>
        /// <param name="perimetre">Valeur du périmètre en début de formule (STD-|DOM-|)</param>
        /// <param name="lastWordSansPerim">Valeur du mot tapée sans le périmètre</param>
        /// <param name="parent">parent retrouvé</param>
        /// <returns>Dernier élément trouvé correspondant à la saisie</returns>
        private CompletionElementBrameRio ObtenirElementEnCours(IEnumerable<string> formuleDecomposee, string dernierCaractere, out string perimetre, out string lastWordSansPerim, out CompletionElementBrameRio parent)
        {
            CompletionElementBrameRio currentElement = null;
            parent = null;
            lastWordSansPerim = null;
            perimetre = null;

            int count = formuleDecomposee.Count();
            for (int i = 0; i < count; i++)
            {
                string ligne = formuleDecomposee.ElementAtOrDefault(i);
                lastWordSansPerim = EditeurFormule.Match(ligne, _regexFormule, _champRegexFormule);

                if (i == 0)
                {
                    perimetre = ObtenirPerimetre(ligne);
                }

                // A "." token makes the current element the parent of whatever follows it.
                if (string.Equals(ligne, _point))
                {
                    parent = currentElement;
                    currentElement = null;
                }

                if (!string.IsNullOrWhiteSpace(lastWordSansPerim))
                {
                    currentElement = this.ObtenirElementCorrespondant(parent, perimetre, lastWordSansPerim);

                    if (currentElement != null)
                    {
                        if ((currentElement.ElementCompletion.TypeCompletion & EnumTypeCompletion.MotsCleEtFonctionsManipulation) != EnumTypeCompletion.None)
                        {
                            // Dans le cas du this, on cherche l'élément correspondant
                            currentElement = ObtenirElementCorrespondant(EnumTypeCompletion.ClasseMetier, this.ClasseMetierId.Value);
                        }
                        else if (EnumTypeCompletion.NUPLE_CaractereDeLiaison.HasFlag(currentElement.ElementCompletion.TypeCompletion))
                        {
                            // A nuple or a linking character ends the lookup. Clearing the word
                            // makes the children of the parent be listed without a filter.
                            lastWordSansPerim = null;
                            break;
                        }
                    }
                }
            }

            // Si l'on a saisi un point à la fin de la formule (sans lettre avant), on cherche le parent
            if (!string.Equals(formuleDecomposee.LastOrDefault(), _point) && string.Equals(dernierCaractere, _point) && currentElement != null)
            {
                parent = currentElement;
                currentElement = null;
            }

            return currentElement;
        }

        /// <summary>
        /// Obtient l'élément corrrespondant à la valeur recherchée
        /// </summary>
        /// <param name="parent">élément parent de la recherche</param>
        /// <param name="perimetre">périmetre de la recherche</param>
        /// <param name="recherche">mot recherché</param>
        /// <returns>Elément correspondant à la recherche</returns>
        private CompletionElementBrameRio ObtenirElementCorrespondant(CompletionElementBrameRio parent, string perimetre, string recherche)
        {
            return ListeCompletion.FirstOrDefault(c =>
            {
                bool lResul = false;

                // On a pas trouvé de parent, on filtre par type élément plutôt que par parent
                if (parent == null)
                {
                    // Without a parent, elements are filtered by the allowed completion types and
                    // the perimeter suffix. With a parent, they are filtered by ParentId.
                    lResul = (c.ElementCompletion.TypeCompletion & this._completionClasseNupleClefOuFonction) != EnumTypeCompletion.None;
                    lResul &= perimetre == null || perimetre.Equals(c.ElementCompletion.Suffixe, StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    lResul = c.ElementCompletion.ParentId.IsEqual(parent.ElementCompletion.Id);
                }

                return lResul
                    && c.ElementCompletion.Code.Equals(recherche, StringComparison.OrdinalIgnoreCase);
            });
        }

        /// <summary>
        /// Obtient l'élément corrrespondant à la valeur recherchée
        /// </summary>
        /// <param name="typeElement">type de l'élément recherché</param>
        /// <param name="elementId">guid de l'élément recherché</param>
        /// <returns>Elément correspondant à la recherche</returns>
        private static CompletionElementBrameRio ObtenirElementCorrespondant(EnumTypeCompletion typeElement, Guid? elementId)
        {
            return ListeCompletion.FirstOrDefault(c => c.ElementCompletion.TypeCompletion == typeElement && c.ElementCompletion.Id.IsEqual(elementId));
        }

        public static string ObtenirPerimetre(string formule)
        {
            string result = EditeurFormule.Match(formule, _regexFormule, _champRegexPerimetre);
            if (!string.IsNullOrWhiteSpace(result))
            {
                // The perimeter is returned upper-case, or null when absent, so callers can test
                // for null and compare without case.
                result = result.ToUpper(CultureInfo.InvariantCulture);
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Affiche la fenêtre de complétion
        /// </summary>
        /// <param name="listeCompletionPossible">liste d'élément à afficher</param>
        private void AfficherFenetreCompletion(IEnumerable<CompletionElementBrameRio> listeCompletionPossible)
        {
            if (listeCompletionPossible != null && listeCompletionPossible.Any())
            {
                if (this._completionWindow != null)
                {
                    this._completionWindow.Close();
                }

                this._completionWindow = new CompletionWindow(this.TextArea);
                this._completionWindow.MinWidth = 300;
                // List filtering is switched off in extended mode because FiltrerListeBySearch has
                // already ranked the items.
                this._completionWindow.CompletionList.IsFiltering = !ExtendedSearchMethod;

                IList<ICompletionData> data = this._completionWindow.CompletionList.CompletionData;

                foreach (ICompletionData champ in listeCompletionPossible)
                {
                    data.Add(champ);
                }

                this._completionWindow.Show();
                // Clearing the field on close is what EstFenetreCompletionAffichee and the Escape
                // and arrow-key handling rely on.
                this._completionWindow.Closed += (s, e) =>
                {
                    if (ReferenceEquals(this._completionWindow, s))
                    {
                        this._completionWindow = null;
                    }
                };
            }
        }

        /// <summary>
        /// Décompose la formule en liste de String pour analyse
        /// </summary>
        /// <param name="formule">formule tapée par l'utilisateur</param>
        /// <returns>Formule décomposée en liste de ligne</returns>
        private IEnumerable<string> DecomposerFormule(string formule)
        {
            int line;
            List<string> result = new List<string>();
            // A newline is appended so the GOLD lexer can close the last token. Without it, a
            // formula that ends in the middle of a word may not produce a final TokenRead.
            using (TextReader stream = new StringReader(formule + EditeurFormule._retourChariot))
            {
                bool doIt = true;

                Parseur.Open(stream);

                // On gère les ruptures de séquence nous même
                do
                {
                    GOLD.ParseMessage response = Parseur.Parse();
                    switch (response)
                    {
                        case GOLD.ParseMessage.Accept:
                            doIt = false;
                            break;
                        case GOLD.ParseMessage.NotLoadedError:
                        case GOLD.ParseMessage.LexicalError:
                        case GOLD.ParseMessage.SyntaxError:
                        case GOLD.ParseMessage.GroupError:
                        case GOLD.ParseMessage.InternalError:
                            doIt = false;
                            break;
                        case GOLD.ParseMessage.Reduction:
                            doIt = true;
                            break;
                        case GOLD.ParseMessage.TokenRead:
                            string ligne = Parseur.CurrentToken().Data as string;

                            // Whitespace tokens are kept as null entries. Trim, GetLastsNotNull
                            // and ObtenirListeValeur use these nulls as word separators.
                            if (string.IsNullOrWhiteSpace(ligne))
                            {
                                result.Add(null);
                            }
                            else
                            {
                                result.Add(ligne);
                            }

                            doIt = true;
                            break;
                    }
                }
                while (doIt);
            }

            // Runs before the STD/DOM merge so that result[line] is the last real token and not a
            // trailing separator.
            Trim(result);

            line = result.Count - 1;

            // Gestion particulière N-1 puisque '-' est un séparateur
            if (line > 0 && (_std.Equals(result[line - 1], StringComparison.OrdinalIgnoreCase) || _dom.Equals(result[line - 1], StringComparison.OrdinalIgnoreCase)))
            {
                // STD-KGA est une définition de propriété valide, on remet bien STD- dans la liste
                if (_tiret.Equals(result[line], StringComparison.OrdinalIgnoreCase))
                {
                    result[line - 1] += result[line];
                    result.RemoveAt(line);
                }
            }

            return ObtenirListeValeur(result);
        }

        private static string TraiterPointFonctionManipulation(string fonction)
        {
            if (!string.IsNullOrEmpty(fonction) && fonction.Length > 0)
            {
                if (fonction.StartsWith(_point))
                {
                    fonction = fonction.Remove(0, 1);
                }

                return fonction.ToUpper(CultureInfo.InstalledUICulture);
            }

            return fonction;
        }

        /// <summary>
        /// Méthode complexe et hermétique qui consiste à purger la liste des tokens afin de trouver le nuple en cours de création (/!\ méthode n'utilisant pas le parseur GOLD car il ne retourne rien dans le cas d'un nuple non terminé).
        /// Ex: STD-KGA(,MA%+PA%).
        /// </summary>
        /// <param name="ligneDecomposee">Liste des tokens</param>
        /// <returns>Nuple en cours d'écriture. Ex: PA%</returns>
        private static IEnumerable<string> ObtenirListeValeur(List<string> ligneDecomposee)
        {
            // Scans the token list from the end and removes every bracketed group that is already
            // closed, so that only the group still being typed remains. Each closing bracket's
            // index is pushed onto a stack. An opening bracket pops its partner and removes the
            // whole span. Example: [A, (, B, ), C] pushes 3 at ")"; at "(" (i=1), nb = 3-1+1 = 3,
            // so indices 1..3 are removed and [A, C] is left.
            List<int> parenthesePosition = new List<int>();

            // The loop stops at i > 0, so the token at index 0 is never treated as a bracket or a
            // function name.
            for (int i = ligneDecomposee.Count - 1; i > 0; i--)
            {
                string identifier = ligneDecomposee[i];
                if (string.Equals(identifier, _parentheseOuvrante) || string.Equals(identifier, _crochetOuvrant))
                {
                    // An opening bracket with an empty stack is the unclosed one the caret sits
                    // in. Only the tokens after it describe the element being typed.
                    if (parenthesePosition.Count == 0)
                    {
                        return GetLastsNotNull(ligneDecomposee.Skip(i + 1));
                    }

                    // The span covers the opening bracket through its matching closing bracket,
                    // both included.
                    int nb = Pop(parenthesePosition) - i + 1;
                    // When a manipulation function such as TRIER comes just before the bracket,
                    // its name is removed with the group. That makes the span one token longer and
                    // starts it one index earlier.
                    if (i > 0 && _listeFonctionsDeManipulation.Contains(TraiterPointFonctionManipulation(ligneDecomposee[i - 1])))
                    {
                        nb++;
                        // Pending closing-bracket indices to the right of the removed span move
                        // left by the number of removed tokens, so later pops still point at the
                        // right entries.
                        Shift(parenthesePosition, i - 1, -nb);

                        // Il faut virer aussi le nom de la fonction
                        ligneDecomposee.RemoveRange(i - 1, nb);
                        // The function name at i-1 was removed as well, so the index steps back
                        // once more. Otherwise the loop would land on a shifted token.
                        i--;
                    }
                    else
                    {
                        Shift(parenthesePosition, i, -nb);

                        // On supprime la transformation de tokens on supprime un l'identifiant avant la ) et la )
                        ligneDecomposee.RemoveRange(i, nb);
                    }
                }
                else if (string.Equals(identifier, _parentheseFermante) || string.Equals(identifier, _crochetFermant))
                {
                    Push(parenthesePosition, i);
                }
                else if (!string.IsNullOrEmpty(identifier) && _listeFonctionsDeManipulation.Contains(TraiterPointFonctionManipulation(identifier)))
                {
                    // Au cas où en XX:MIN le :[-_-]: s'il y a un oubli de (
                    if (!string.IsNullOrEmpty(ligneDecomposee[i]))
                    {
                        // Drops the first character of the function token.
                        // TraiterPointFonctionManipulation accepts a leading "." here.
                        ligneDecomposee[i] = ligneDecomposee[i].Remove(0, 1);
                    }

                    // A manipulation function with no pending closing bracket is treated as the
                    // start of the current element, so the result begins at the function itself.
                    if (parenthesePosition.Count == 0)
                    {
                        return GetLastsNotNull(ligneDecomposee.Skip(i));
                    }

                    int nb = Pop(parenthesePosition) - i + 1;
                    Shift(parenthesePosition, i, -nb);

                    // On supprime la transformation de tokens on supprime l'identifiant avant la (
                    ligneDecomposee.RemoveRange(i, nb);
                }
            }

            return GetLastsNotNull(ligneDecomposee);
        }

        /// <summary>
        /// Trie la liste générale dans le cas d'un filtre et retourne les éléments à afficher
        /// </summary>
        /// <param name="listeComplete">liste complète des élements BrameRio</param>
        /// <param name="typeCompletion">Type d'élément de complétion</param>
        /// <param name="parentId">id du parent</param>
        /// <param name="recherche">valeur du mot tapé</param>
        /// <param name="predicat">predicat supplémentaire</param>
        /// <returns>Liste des éléments filtrés</returns>
        private IEnumerable<CompletionElementBrameRio> FiltrerListeBySearch(IEnumerable<CompletionElementBrameRio> listeComplete, EnumTypeCompletion? typeCompletion, Guid? parentId, string recherche, Func<ElementBrameRio, bool> predicat)
        {
            IEnumerable<CompletionElementBrameRio> filtreInitial = listeComplete;
            if (typeCompletion.HasValue)
            {
                // An element is kept when its type is one of the flags in typeCompletion.
                filtreInitial = filtreInitial.Where(c => typeCompletion.Value.HasFlag(c.ElementCompletion.TypeCompletion));
            }

            if (!parentId.IsNullOrEmpty())
            {
                filtreInitial = filtreInitial.Where(c => c.ElementCompletion.ParentId.IsEqual(parentId));
            }

            if (predicat != null)
            {
                filtreInitial = filtreInitial.Where(c => predicat(c.ElementCompletion));
            }

            // Without the extended method, only a case-insensitive prefix match on Code is kept.
            if (!ExtendedSearchMethod)
            {
                return filtreInitial.Where(c => MatchSearch(c.ElementCompletion, recherche));
            }
            else
            {
                return SelectItemFiltering(filtreInitial, recherche);
            }
        }

        /// <summary>
        /// Sélection des éléments à afficher
        /// </summary>
        /// <param name="listToFilter">Liste total d 'éléments</param>
        /// <param name="query">Valeur à filtrer</param>
        /// <returns>Liste d'éléments filtrée</returns>
        private static IEnumerable<CompletionElementBrameRio> SelectItemFiltering(IEnumerable<CompletionElementBrameRio> listToFilter, string query)
        {
            // An empty query keeps every element in its original order. Otherwise elements are
            // sorted by falling match quality.
            if (String.IsNullOrWhiteSpace(query))
            {
                return listToFilter;
            }

            return listToFilter
                .Select(element => new { element, quality = GetMatchQuality(element.Text, query) })
                .Where(a => a.quality > 0)
                .OrderByDescending(a => a.quality)
                .Select(a => a.element);
        }

        /// <summary>
        /// Affiche le temps d'attente dans le cas où la complétion n'est pas chargée
        /// </summary>
        /// <param name="enCours">Vrai pour afficher le WIP</param>
        public void WorkInProgress(bool enCours)
        {
            if (this._completionWindow != null)
            {
                if (enCours)
                {
                    Grid lStackPanel = new Grid();
                    lStackPanel.Children.Add(new ProgressBar() { IsIndeterminate = true, Height = 20 });
                    lStackPanel.Children.Add(new TextBlock() { Text = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.LibelleChargementEnCours"), VerticalAlignment = VerticalAlignment.Center });

                    this._completionWindow.Content = lStackPanel;
                }
                else
                {
                    // Ending the wait closes the progress window and reopens completion as if
                    // Ctrl+Space had been pressed.
                    this._completionWindow.Close();
                    this.AfficherCompletion(true, null);
                }
            }
        }

        /// <summary>
        /// Permet d'initialiser les erreurs du composant
        /// </summary>
        public void InitialiserErreur()
        {
            this.SyntaxErrors.Clear();
            this.HideSyntaxErrors();
        }

        /// <summary>
        /// Permet d'appliquer les erreurs du composant
        /// </summary>
        /// <param name="erreur">Erreur à ajouter aux erreurs prises en charge par le composant</param>
        /// <param name="br">résultat de validation avec les erreurs</param>
        public void AppliquerErreur(ErreurParseur erreur, BusinessResult br)
        {
            // Errors are shown only when the result has violations. Without a parser error, one
            // marker covering the whole text lists every violation message.
            if (br.HasViolations())
            {
                if (erreur != null)
                {
                    this.InternalAppliquerErreur(erreur);
                }
                else
                {
                    this.InternalAppliquerErreur(new EditeurFormule.SyntaxErrorOrWarning
                    {
                        Column = 0,
                        Line = 1,
                        Length = this.Text.Length,
                        Message = string.Join(EditeurFormule._retourChariot, br.AllViolations().Select(b => b.Message)),
                        EstErreur = !br.IsSuccess,
                    });
                }
            }
        }

        /// <summary>
        /// Ajoute l'erreur correspondante a la syntaxErrors de la classe mère
        /// Méthode interne
        /// </summary>
        /// <param name="erreur">Erreur du parseur</param>
        private void InternalAppliquerErreur(ErreurParseur erreur)
        {
            if (erreur != null)
            {
                // When the parser gives no bad string, the underline is one character wide.
                int nombreCaracteresMal = erreur.ChaineEnErreur != null ? erreur.ChaineEnErreur.Length : 1;

                // Si on est en fin de ligne
                while (erreur.Colonne == 0 && erreur.Ligne > 0)
                {
                    erreur.Ligne -= 1;
                    erreur.Colonne = this.Document.GetLineByNumber(erreur.Ligne + 1).Length;
                }

                EditeurFormule.SyntaxErrorOrWarning erreurCompletion = new EditeurFormule.SyntaxErrorOrWarning();

                // Turns the parser's end column into the start column of the bad text. Surrounding
                // spaces are subtracted and the value is clamped at 0. Example: column 10, a bad
                // string of 3 characters and no spaces gives 10-3+1 = 8.
                erreurCompletion.Column = Math.Max(0, erreur.Colonne - (nombreCaracteresMal + this.CompterEspaceAuTour(erreur.Ligne + 1, erreur.Colonne)) + 1);
                /* On fait + 1 dans surtout car colonne 0 alors que les colonnes commence à 1 dans le document */
                erreurCompletion.Line = erreur.Ligne + 1;
                erreurCompletion.Message = ApplicationResources.Instance.GetString(erreur.IdResource, erreur.ChaineEnErreur);
                erreurCompletion.Length = nombreCaracteresMal;
                erreurCompletion.EstErreur = erreur.EstErreur;

                this.InternalAppliquerErreur(erreurCompletion);
            }
        }

        /// <summary>
        /// Ajoute l'erreur correspondante a la syntaxErrors de la classe mère
        /// Méthode interne
        /// </summary>
        /// <param name="erreur">Erreur à afficher sous le texte</param>
        private void InternalAppliquerErreur(EditeurFormule.SyntaxErrorOrWarning erreur)
        {
            try
            {
                // Only one error is shown at a time. Each new one replaces the previous one.
                this.SyntaxErrors.Clear();
                this.SyntaxErrors.Add(erreur);
                this.HighlightSyntaxErrorsWithToolTip();
            }
            catch
            {
            }
        }

        public new void HighlightSyntaxErrorsWithToolTip()
        {
            this.HideSyntaxErrors();

            foreach (Lanlavik.Windows.Controls.SyntaxError syntaxError in this.SyntaxErrors)
            {
                // When an error would run past the end of the document, the marker is moved to
                // offset 0 instead of failing.
                int col = this.Document.GetOffset(syntaxError.Line, syntaxError.Column);
                if (col + syntaxError.Length > this.Document.TextLength)
                {
                    col = 0;
                }

                ITextMarker marker = this.ServiceTextMarker.Create(col, syntaxError.Length);

                marker.MarkerTypes = TextMarkerTypes.SquigglyUnderline;
                // Orange marks a warning and red marks an error or a plain SyntaxError.
                // AjouterErreursDansInfo reads these two colours back to label the tooltip, so
                // both places must change together.
                marker.MarkerColor = syntaxError as EditeurFormule.SyntaxErrorOrWarning == null || (syntaxError as EditeurFormule.SyntaxErrorOrWarning).EstErreur ? Colors.Red : Colors.Orange;
                marker.ToolTip = syntaxError.Message;
            }
        }

        /// <summary>
        /// A la collision du curseur sur l'éditeur
        /// </summary>
        /// <param name="sender">composant</param>
        /// <param name="e">evt</param>
        private void EditeurFormule_MouseHover(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                TextViewPosition? position = this.GetPositionFromPoint(e.GetPosition(this));
                if (position != null)
                {
                    int offset = this.Document.GetOffset(position.Value.Line, position.Value.Column);
                    // The tooltip shows only once the completion list is loaded, and never inside
                    // comments or strings.
                    if (ListeCompletion != null && !this.CompletionInutile(offset))
                    {
                        string information = null;
                        information = this.RecupererPhraseComplete(offset);

                        information = this.AjouterErreursDansInfo(offset, information);

                        // Si ca déborde pas
                        if (!string.IsNullOrWhiteSpace(information))
                        {
                            this._toolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                            this._toolTip.Content = information.Trim();
                            this._toolTip.IsOpen = true;
                            e.Handled = true;
                        }
                        else
                        {
                            this._toolTip.IsOpen = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private string AjouterErreursDansInfo(int offset, string information)
        {
            IEnumerable<ITextMarker> markets = this.ServiceTextMarker.GetMarkersAtOffset(offset);
            if (markets != null && markets.Any())
            {
                if (!string.IsNullOrWhiteSpace(information))
                {
                    ITextMarker mar = markets.First();
                    // Only the first marker at the offset is described. Its colour decides whether
                    // the tooltip says "Avertissement" or "Erreur".
                    if (mar.MarkerColor == System.Windows.Media.Colors.Orange)
                    {
                        information += "\nAvertissement :\n" + mar.ToolTip;
                    }
                    else if (mar.MarkerColor == System.Windows.Media.Colors.Red)
                    {
                        information += "\nErreur :\n" + mar.ToolTip;
                    }
                }
                else
                {
                    // With no description text, the tooltip shows only the marker message.
                    information = markets.First().ToolTip as string;
                }
            }
            return information;
        }

        /// <summary>
        /// Renvoi l'information supplémentaire correspondante à la position actuelle de la souris
        /// </summary>
        /// <param name="offset">Position du caret</param>
        /// <returns>information supplémentaire</returns>
        private string RecupererPhraseComplete(int offset)
        {
            string result = string.Empty;
            string phrase = EditeurFormule.ObtenirPhraseUtile(this.Document, ObtenirPositionFinMotEnCours(Document, offset));
            if (!string.IsNullOrWhiteSpace(phrase))
            {
                IEnumerable<string> formuleDecomposee = this.DecomposerFormule(phrase);
                if (formuleDecomposee.Any())
                {
                    string perimetre;
                    string lastWordSansPerim;
                    CompletionElementBrameRio parent;
                    CompletionElementBrameRio element = this.ObtenirElementEnCours(formuleDecomposee, null, out perimetre, out lastWordSansPerim, out parent);
                    if (element != null)
                    {
                        result = element.Description as string;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A la sortie du curseur au dessus de l'éditeur
        /// </summary>
        /// <param name="sender">Composant pour lequel la collision s'arrête</param>
        /// <param name="e">evt</param>
        private void EditeurFormule_MouseHoverStopped(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this._toolTip.IsOpen = false;
        }

        /// <summary>
        /// Renvoi vrai si le mot pattern est le début d'une valeur
        /// </summary>
        /// <param name="value">valeur évalué</param>
        /// <param name="pattern">mot à tester</param>
        /// <returns>True si mot connu</returns>
        private static bool MatchSearch(ElementBrameRio value, string pattern)
        {
            return string.IsNullOrWhiteSpace(pattern) || value.Code.StartsWith(pattern, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Détermine la qualité d'un mot en fonction d'un mot recherché (d'orabord valeur parfaite puis contenu puis lettre de départ puis compatibilité lettrée)
        /// </summary>
        /// <param name="itemText">valeur évalué</param>
        /// <param name="query">mot à tester</param>
        /// <returns>Qualité de la correspondance</returns>
        private static int GetMatchQuality(string itemText, string query)
        {
            // Ranks from 8 for an exact match down to 1 for an acronym match. -1 means no match,
            // and SelectItemFiltering drops it. Example: the query "gh" against "GetHttp" is not a
            // prefix, but the acronym "GH" matches, which gives 4.
            if (itemText == null)
            {
                throw new ArgumentNullException("itemText", "ICompletionData.Text returned null");
            }

            // Exact match is highest rank
            if (string.Equals(query, itemText))
            {
                return 8;
            }

            // Case insensitive equality gets rank 7
            if (string.Equals(itemText, query, StringComparison.OrdinalIgnoreCase))
            {
                return 7;
            }

            // Text starting with query (case sensitive) gets rank 6
            if (itemText.StartsWith(query, StringComparison.Ordinal))
            {
                return 6;
            }

            // Text starting with query (case insensitive) gets rank 5
            if (itemText.StartsWith(query, StringComparison.OrdinalIgnoreCase))
            {
                return 5;
            }

            bool? lRechercheCamelCase = null;

            // Short-circuit the CamelCase check if the query is one letter (or empty)
            if (query.Length <= 2)
            {
                lRechercheCamelCase = CamelCaseMatch(itemText, query);
                if (lRechercheCamelCase == true)
                {
                    return 4;
                }
            }

            // Substring matches in suggestion  (case sensitive)
            if (itemText.IndexOf(query, StringComparison.Ordinal) >= 0)
            {
                return 3;
            }

            // Substring matches in suggestion (case insensitive)
            if (itemText.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return 2;
            }

            // Longer queries are tested as acronyms only after substring matching fails. The
            // earlier result is reused so the test never runs twice.
            if (lRechercheCamelCase == null)
            {
                lRechercheCamelCase = CamelCaseMatch(itemText, query);
            }

            if (lRechercheCamelCase == true)
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Détermine si les lettres de la recherche sont les premières lettre des mots sinon de chaque partie en camelCase
        /// </summary>
        /// <param name="text">Chaîne à tester</param>
        /// <param name="query">mot à tester</param>
        /// <returns>True si correspond en camelCase</returns>
        private static bool CamelCaseMatch(string text, string query)
        {
            // We take the consecutive uppercase characters plus the first letter;
            // and see if the user are the same.
            // So for GetHttpResponse we'd have "GHR" as the accronym
            // and this will match any query that is a prefix of this; e.g. G, GH,
            // GHR but not GHRE
            var acronym = text.Take(1).Concat(text.Skip(1).Where(char.IsUpper));

            int index = 0;

            foreach (var character in acronym)
            {
                // Have we matched the whole query?
                if (index > query.Length - 1)
                {
                    return true;
                }

                if (char.ToUpperInvariant(query[index]) != char.ToUpperInvariant(character))
                {
                    return false;
                }

                index++;
            }

            // We can get here if, say, the query was GHT and the acronym is GHR - i.e. the query
            // doesn't match.
            if (index < query.Length)
            {
                return false;
            }
            return true;
        }

        private int CompterEspaceAuTour(int ligne, int colonne)
        {
            int result = 0;
            // Walks back to the start of the run of spaces next to the position, then counts the
            // spaces forward from there. The count therefore includes spaces on both sides of the
            // position.
            int position = this.Document.GetOffset(ligne, colonne);

            // On recule sur tous les caractères d'espacement situés avant le caractère problématique
            for (; position > 0; position--)
            {
                if (this.Document.Text[position - 1] != _espace[0])
                {
                    break;
                }
            }

            // On compte tous les caractères d'espacement à partir de cette position
            for (; position < this.Document.Text.Length; position++)
            {
                if (this.Document.Text[position] != _espace[0])
                {
                    break;
                }
                result++;
            }

            return result;
        }

        /// <summary>
        /// Retourne le dernier caractère juste avant la position du caret
        /// </summary>
        /// <returns>Le dernier caractère ou null</returns>
        private string ObtenirDernierCaractere()
        {
            return this.ObtenirCaractere(this.CaretOffset - 1);
        }

        /// <summary>
        /// Retourne le caractère à la position donnée
        /// </summary>
        /// <param name="offset">La position</param>
        /// <returns>Le caractère à cet endroit ou null</returns>
        private string ObtenirCaractere(int offset)
        {
            // Offset 0 or below returns null, just like a missing character.
            if (offset > 0)
            {
                return this.Document.Text.Substring(offset, 1);
            }
            return null;
        }

        /// <summary>
        /// Obtient le dernier caractère non null ou non vide somm' toute
        /// </summary>
        /// <returns>le précedent caractère non null ou non vide</returns>
        private string ObtenirDernierCaractereNonNullOuVide()
        {
            for (int i = this.CaretOffset - 1; i >= 0; i--)
            {
                string caractere = this.ObtenirCaractere(i);
                if (!string.IsNullOrWhiteSpace(caractere))
                {
                    return caractere;
                }
            }

            return null;   // Ce qu'il y a de plus improbable en tout cas
        }

        /// <summary>
        /// Obtient le dernier mot de la chaine passée en argument.
        /// </summary>
        /// <param name="chaine">chaine ou récupérer le dernier mot.</param>
        /// <returns>dernier mot des chaine en argument.</returns>
        public static string ObtenirDernierMot(string chaine)
        {
            string result = string.Empty;
            for (int i = chaine.Length - 1; i >= 0; i--)
            {
                char c = chaine[i];
                // The '-' character is kept inside the word so that a perimeter prefix such as
                // "STD-" survives.
                if (!char.IsLetterOrDigit(c) && c != '-')
                {
                    break;
                }

                result = chaine[i] + result;
            }

            // Without a recognised perimeter, only the part after the last '-' is kept. Example:
            // "A-B" gives "B", while "STD-KGA" stays whole.
            if (string.IsNullOrWhiteSpace(ObtenirPerimetre(result)))
            {
                result = result.Split(new char[] { '-' }).LastOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Obtient la phrase complète dans laquelle se situe l'offset (avant et après)
        /// </summary>
        /// <param name="document">Document de l'éditeur de texte</param>
        /// <param name="offset">offset du caracter spécifié</param>
        /// <returns>Phrase complètes</returns>
        public static string ObtenirPhraseComplete(TextDocument document, int offset)
        {
            /* On obtiens la position avec la fin du mot pour bien capter tout le mot en cours*/
            return ObtenirPhrase(document, ObtenirPositionFinMotEnCours(document, offset));
        }

        /// <summary>
        /// Obtient la position du curseur à la fin du mot en cours ou du curseur actuel
        /// </summary>
        /// <param name="document">Document de l'éditeur de texte</param>
        /// <param name="offset">offset du caracter spécifié</param>
        /// <returns>Phrase complètes</returns>
        private static int ObtenirPositionFinMotEnCours(TextDocument document, int offset)
        {
            int result = offset;
            var currentLine = document.GetLineByOffset(offset);

            /* On va parcourir le reste du mot pour compléter la saisie plus personne ne saisi des abbréviations en entier c'est tellement plus rapide de compléter... */
            for (; result < currentLine.EndOffset; result++)
            {
                // Moves forward to the end of the current word so a hover or completion lookup
                // sees the whole word, not just its start.
                if (!char.IsLetterOrDigit(document.Text[result]))
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Obtient la phrase de la ligne complète (avant et après)
        /// </summary>
        /// <param name="document">Document de l'éditeur de texte</param>
        /// <param name="offset">offset du caracter spécifié</param>
        /// <returns>Phrase complètes</returns>
        public static string ObtenirPhrase(TextDocument document, int offset)
        {
            int intStartLine = document.GetLineByOffset(offset).Offset;

            // Returns the current line from its start up to the offset.
            return document.Text.Substring(intStartLine, offset - intStartLine);
        }

        /// <summary>
        /// Obtient la phrase utile de la phrase (avant le curseur)
        /// </summary>
        /// <param name="document">Document de l'éditeur de texte</param>
        /// <param name="offset">offset du caracter spécifié</param>
        /// <returns>Phrase avant le caractère spécifé</returns>
        public static string ObtenirPhraseUtile(TextDocument document, int offset)
        {
            // Returns the whole document up to the offset, not only the current line, because a
            // formula may span several lines.
            return document.Text.Substring(0, offset);
        }

        /// <summary>
        /// Applique la complétion en fonction de la touche sélectionnée
        /// </summary>
        /// <param name="completion">Complétion</param>
        public void ApplyCompletion(string completion)
        {
            // Replaces the word just before the character that was typed, and leaves that
            // character in place. Example: the text "min(" with the caret at 4 and completion
            // "MIN" gives startPos 0 and a length of 4-0-1 = 3, which produces "MIN(".
            int startPos = this.TextArea.Caret.Offset - 1 - completion.Length;
            // Remplace la chaîne à compléter par la valeur sélectionnée.
            if (startPos >= 0)
            {
                this.Document.Replace(startPos, this.TextArea.Caret.Offset - startPos - 1, completion.ToUpper(CultureInfo.InvariantCulture));
            }
            else
            {
                // When the word reaches the start of the document, everything before the caret is
                // replaced instead.
                this.Document.Replace(0, this.TextArea.Caret.Offset, completion.ToUpper(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Surligne la parenthèse ouvrante ou fermante en fonction de la position du curseur.
        /// </summary>
        /// <param name="start">Symbole ouvrant</param>
        /// <param name="end">Symbole fermant</param>
        /// <param name="couleur">couleur pour marquer le symbole</param>
        private void DisplayCurrentCaractere(char start, char end, Color? couleur)
        {
            if (this.Text != null)
            {
                // Supprime les anciennes surbrillances
                foreach (var marker in this._displayedMarkers)
                {
                    this.ServiceTextMarker.Remove(marker);
                }

                this._displayedMarkers.Clear();

                // Récupère le points actuel du curseur
                int currentPosition = this.TextArea.Caret.Offset;

                Tuple<int, int> result = null;
                if (currentPosition < Text.Length)
                {
                    result = this.FindCurrentCaracterePair(currentPosition, start, end);
                }

                // Si rien trouvé on revient en arrière pour essayer de voir si l'on a pas un tuple
                if (result == null && currentPosition > 0)
                {
                    result = this.FindCurrentCaracterePair(currentPosition - 1, start, end);
                }

                if (result != null)
                {
                    this.MarkChar(result.Item1, couleur);
                    this.MarkChar(result.Item2, couleur);
                }
            }
        }

        /// <summary>
        /// Cherche la fin de la parenthèse correspondante
        /// </summary>
        /// <param name="startPosition">position du curseur actuelle (CaretOffset)</param>
        /// <param name="start">Symbole ouvrant</param>
        /// <param name="end">Symbole fermant</param>
        /// <returns>position renvoyée si trouvée ou null</returns>
        private Tuple<int, int> FindCurrentCaracterePair(int startPosition, char start, char end)
        {
            int currentPosition = startPosition;
            char processChar = this.Text[currentPosition];
            // At the end of a line the caret sits on '\r', so the search steps back one character
            // to reach a bracket typed just before it.
            if (processChar == '\r')
            {
                /* Dans le cas où le curseur est à la fin de la ligne, il faut corriger la position pour capter le caractère crochet en cours */
                if (startPosition > 0)
                {
                    return this.FindCurrentCaracterePair(startPosition - 1, start, end);
                }
            }
            else if (processChar == start)
            {
                /* Si le caractère à la position actuelle est un caractère d'ouverture : Crochet ou Parenthèse dans ce cas, on cherche le caractère suivant - si pas dans un commentaire ou dans une chaîne de charactère */
                if (this.CompletionInutile(currentPosition + 1))
                {
                    return null;
                }

                int openBracketsCount = 1;
                // The scan goes forward and counts nested brackets until the count returns to 0 or
                // the text runs out. With no match, null is returned.
                while (currentPosition < Text.Length - 1 && openBracketsCount > 0)
                {
                    this.EvaluerCompteurParenthesesAPartirDuDebut(start, end, ref currentPosition, ref openBracketsCount);
                }

                //Après la boucle, on a soit tout parcouru et pas de match soit un match
                if (openBracketsCount == 0)
                {
                    return new Tuple<int, int>(startPosition, currentPosition);
                }
            }
            else if (processChar == end)
            {
                /* Si le caractère à la position actuelle est un caractère de fin : Crochet ou Parenthèse dans ce cas, on cherche le caractère précédent - si pas dans un commentaire ou dans une chaîne de charactère */
                if (this.CompletionInutile(currentPosition + 1))
                {
                    return null;
                }

                int openBracketsCount = 1;
                // The scan goes backward the same way. It stops at index 1, so a bracket at index
                // 0 is never reached.
                while (currentPosition > 1 && openBracketsCount > 0)
                {
                    this.EvaluerCompteurParenthesesAPartirDeFin(start, end, ref currentPosition, ref openBracketsCount);
                }

                //Après la boucle, on a soit tout parcouru et pas de match soit un match
                if (openBracketsCount == 0)
                {
                    return new Tuple<int, int>(startPosition, currentPosition);
                }
            }

            //si arrivé ici "0" match surtout si le else if (&& !CompletionInutile(currentPosition + 1)) car une lettre sous la souris => pas de surligné.
            return null;
        }

        /// <summary>
        /// Évalue en fonction du caractère sous le caret la présence d'un élément à cherhcer en fin de phrase à partir de la position de départ sous le caret
        /// </summary>
        /// <param name="start">Symbole ouvrant (début de phrase)</param>
        /// <param name="end">Symbole fermant (fin de phrase)</param>
        /// <param name="currentPosition">position sous le caret actuelle</param>
        /// <param name="openBracketsCount">Nombre d'élément décomposé - à incrémenter ou décrémenter</param>
        private void EvaluerCompteurParenthesesAPartirDeFin(char start, char end, ref int currentPosition, ref int openBracketsCount)
        {
            currentPosition = currentPosition - 1;
            char c = this.Text[currentPosition];
            // Utilisé quand la parenthèse n'est pas sous le curseur mais précédente
            if (c == start)
            {
                // Si pas dans un commentaire ou dans une chaîne de charactère
                if (!this.CompletionInutile(currentPosition + 1))
                {
                    openBracketsCount--;
                }
            }
            else if (c == end)
            {
                // Si pas dans un commentaire ou dans une chaîne de charactère
                if (!this.CompletionInutile(currentPosition + 1))
                {
                    openBracketsCount++;
                }
            }
        }

        /// <summary>
        /// Évalue en fonction du caractère sous le caret la présence d'un élément à cherhcer en début de phrase à partir de la position de départ sous le caret
        /// </summary>
        /// <param name="start">Symbole ouvrant (début de phrase)</param>
        /// <param name="end">Symbole fermant (fin de phrase)</param>
        /// <param name="currentPosition">position sous le caret actuelle</param>
        /// <param name="openBracketsCount">Nombre d'élément décomposé - à incrémenter ou décrémenter</param>
        private void EvaluerCompteurParenthesesAPartirDuDebut(char start, char end, ref int currentPosition, ref int openBracketsCount)
        {
            currentPosition = currentPosition + 1;
            char c = this.Text[currentPosition];
            // Utilisé quand la parenthèse n'est pas sous le curseur mais précédente
            if (c == start)
            {
                // Si pas dans un commentaire ou dans une chaîne de charactère
                if (!this.CompletionInutile(currentPosition + 1))
                {
                    openBracketsCount++;
                }
            }
            else if (c == end)
            {
                // Si pas dans un commentaire ou dans une chaîne de charactère
                if (!this.CompletionInutile(currentPosition + 1))
                {
                    openBracketsCount--;
                }
            }
        }

        private readonly List<ITextMarker> _displayedMarkers = new List<ITextMarker>();

        private void MarkChar(int position, Color? couleur)
        {
            ITextMarker marker = ServiceTextMarker.Create(position, 1);
            marker.BackgroundColor = couleur;

            _displayedMarkers.Add(marker);
        }

        /// <summary>
        /// Récupère le style pour cet éditeur de texte
        /// </summary>
        private static Style ObtenirStyleDefautEditeurFormule()
        {
            // Style de la source Code
            Style sourceCodeStyle = new Style(typeof(EditeurFormule));
            Trigger trigger = new Trigger { Property = TextEditor.IsReadOnlyProperty, Value = true };
            trigger.Setters.Add(new Setter(Control.BackgroundProperty, (SolidColorBrush)ThemeHelper.FindResource("ColorBrush109")));
            sourceCodeStyle.Triggers.Add(trigger);
            sourceCodeStyle.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(1.0)));
            sourceCodeStyle.Setters.Add(new Setter(Control.BorderBrushProperty, (SolidColorBrush)ThemeHelper.FindResource("ColorBrush163")));
            sourceCodeStyle.Setters.Add(new Setter(Control.FontFamilyProperty, new FontFamily("Consolas")));
            sourceCodeStyle.Setters.Add(new Setter(Control.FontSizeProperty, 12.0));
            sourceCodeStyle.Setters.Add(new Setter(TextEditor.ShowLineNumbersProperty, true));
            sourceCodeStyle.Setters.Add(new Setter(VerticalAlignmentProperty, VerticalAlignment.Stretch));
            sourceCodeStyle.Setters.Add(new Setter(HorizontalAlignmentProperty, HorizontalAlignment.Stretch));
            sourceCodeStyle.Setters.Add(new Setter(TextEditor.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto));
            sourceCodeStyle.Setters.Add(new Setter(TextEditor.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto));
            sourceCodeStyle.Setters.Add(new Setter(TextEditor.WordWrapProperty, true));
            sourceCodeStyle.Setters.Add(new Setter(CouleurPairCrochetProperty, System.Windows.Media.Colors.Gold));
            return sourceCodeStyle;
        }

        #region Méthodes statiques

        /// <summary>
        /// RegEx.Match + String.Substring
        /// </summary>
        /// <param name="input">string d'entrée</param>
        /// <param name="pattern">conditions de match</param>
        /// <param name="value">nom du group concernée</param>
        /// <returns>La premier sous chaîne du match</returns>
        public static string Match(string input, string pattern, string value)
        {
            return Match(input, pattern, value, null).FirstOrDefault();
        }

        /// <summary>
        /// RegEx.Match + String.Substring
        /// </summary>
        /// <param name="input">string d'entrée</param>
        /// <param name="pattern">conditions de match</param>
        /// <param name="value">nom du group concernée</param>
        /// <param name="value2">nom du group concernée</param>
        /// <returns>La liste de valeurs correspondantes</returns>
        private static List<string> Match(string input, string pattern, string value, string value2)
        {
            List<string> result = new List<string>();
            // The match timeout applies, so a slow match throws instead of hanging the editor.
            Match m = Regex.Match(input, pattern, RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            if (m.Success)
            {
                result.Add(m.Groups[value].Value);

                if (value2 != null)
                {
                    result.Add(m.Groups[value2].Value);
                }
            }

            return result;
        }
        #endregion

        #region Méthodes utilitaires

        /// <summary>
        /// Indique si l'element contenu dans values
        /// </summary>
        /// <typeparam name="T">Type de l'éléments de la liste</typeparam>
        /// <param name="value">valeur pour laquelle on recherche la correspondance</param>
        /// <param name="values">Liste d'élements dans laquelle on recherche value</param>
        /// <returns>Vrai si l'élément est dans la liste</returns>
        private static bool ValueIn<T>(T value, params T[] values)
        {
            return values.Contains(value);
        }

        /// <summary>
        /// Obtient les derniers éléments qui ne sont pas null ou vide
        /// </summary>
        /// <typeparam name="T">Type de l'éléments de la liste</typeparam>
        /// <param name="source">Liste d'élements dans lequel on veux récupérer les derniers éléments non null ou empty</param>
        /// <returns>Derniers éléments</returns>
        private static IEnumerable<T> GetLastsNotNull<T>(IEnumerable<T> source)
        {
            // Returns the last run of non-null tokens, where null marks a whitespace separator.
            // Example: [a, null, b, c] gives [b, c]. A list with no null gives the span up to its
            // last non-null item. A list that is all null is returned unchanged.
            for (int i = source.Count() - 1; i >= 0; i--)
            {
                if (source.ElementAt(i) != null)
                {
                    for (int j = i - 1; j >= 0; j--)
                    {
                        if (source.ElementAt(j) == null)
                        {
                            return source.Skip(j + 1).Take(i - j);
                        }
                    }
                    return source.Take(i + 1);
                }
            }
            return source;
        }

        /// <summary>
        /// Coupe les null / espace des liste pour purger les informations (FI 106751)
        /// </summary>
        /// <typeparam name="T">Type de l'éléments de la liste</typeparam>
        /// <param name="liste">Liste d'élements dans lesquels on veux supprimer les valeurs null ou empty</param>
        private static void Trim<T>(List<T> liste)
        {
            // Removes trailing null separators first, then leading ones, so that neither end of
            // the token list starts with whitespace.
            for (int i = liste.Count - 1; i >= 0; i--)
            {
                if (liste[i] != null)
                {
                    break;
                }
                liste.RemoveAt(i);
            }
            for (int i = 0; i < liste.Count; i++)
            {
                if (liste[i] != null)
                {
                    break;
                }
                liste.RemoveAt(i);
            }
        }

        private static void Push(List<int> source, int value)
        {
            source.Add(value);
        }

        private static int Pop(List<int> source)
        {
            int result = source[source.Count - 1];
            source.RemoveAt(source.Count - 1);
            return result;
        }

        private static void Shift(List<int> source, int? minValue, int shiftValue)
        {
            for (int i = 0; i < source.Count; i++)
            {
                if (minValue == null || source[i] > minValue)
                {
                    source[i] += shiftValue;
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Classe interne représentant une erreur de syntaxe ou de compilation pour l'affichage de l'agencement dans le coin bas droite de l'éditeur
        /// </summary>
        private class SyntaxErrorOrWarning : Lanlavik.Windows.Controls.SyntaxError
        {
            /// <summary>
            /// Indique si l'erreur doit être indiqué comme une erreur bloquante ou un simple avertissement
            /// </summary>
            public bool EstErreur
            {
                get;
                set;
            }
        }
    }
}
