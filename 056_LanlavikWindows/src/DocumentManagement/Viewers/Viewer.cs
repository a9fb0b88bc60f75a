/*
 * Provides a document viewer control that picks an internal viewer from the file name and shows it
 * under a toolbar. The choices are a not-found viewer, a text viewer, an XPS viewer for local
 * files, and an unmanaged-extension viewer for anything else. Setting FileName runs
 * AssignInternalViewer, which detaches the previous viewer before attaching the new one and
 * passing it the file. Navigation, printing, zoom, rotation and saving are forwarded to it through
 * lazily built commands. The internal viewer reports pages back through PageChanged, and a flag
 * keeps those reports from being sent back as navigation requests. A converter maps toolbar button
 * flags to visibility, and the toolbar commits or reverts a typed page number through its binding.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.DocumentManagement;
using Lanlavik.Data.FormatState;
using Lanlavik.Data.IO;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    #region Viewer

    /// <summary>
    /// Visualiseur de documents : choisit le visualiseur interne selon le fichier (texte, XPS, fichier introuvable,
    /// extension non gérée), l'affiche sous sa barre d'outils et relaie la navigation, l'impression, le zoom et la
    /// rotation vers lui.
    /// </summary>
    public class Viewer : ContentControl
    {
        #region Dependency Properties

        /// <summary>
        /// Identifie la propriété <see cref="FileName"/>.
        /// </summary>
        public static readonly DependencyProperty FileNameProperty = DependencyProperty.Register("FileName", typeof(string), typeof(Viewer), new PropertyMetadata(null, FileName_OnPropertyChanged));

        /// <summary>
        /// Read-only dependency properties are written only through their private key; the public
        /// identifier lets callers read and bind but not set.
        /// </summary>
        private static readonly DependencyPropertyKey InternalViewerPropertyKey = DependencyProperty.RegisterReadOnly("InternalViewer", typeof(InternalViewerBase), typeof(Viewer), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété <see cref="InternalViewer"/>.
        /// </summary>
        public static readonly DependencyProperty InternalViewerProperty = InternalViewerPropertyKey.DependencyProperty;

        /// <summary>
        /// The default None leaves every toolbar command disabled until a viewer that accepts
        /// buttons is assigned.
        /// </summary>
        private static readonly DependencyPropertyKey AcceptButtonsPropertyKey = DependencyProperty.RegisterReadOnly("AcceptButtons", typeof(ViewerToolbarButtons), typeof(Viewer), new PropertyMetadata(ViewerToolbarButtons.None));

        /// <summary>
        /// Identifie la propriété <see cref="AcceptButtons"/>.
        /// </summary>
        public static readonly DependencyProperty AcceptButtonsProperty = AcceptButtonsPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifie la propriété <see cref="CurrentPage"/>.
        /// </summary>
        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register("CurrentPage", typeof(int?), typeof(Viewer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, CurrentPage_OnPropertyChanged));

        /// <summary>
        /// Stays null until the internal viewer reports pages; GotoPage and OnGotoPageExecuted then
        /// treat the document as having one page.
        /// </summary>
        private static readonly DependencyPropertyKey TotalPagePropertyKey = DependencyProperty.RegisterReadOnly("TotalPage", typeof(int?), typeof(Viewer), new PropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété <see cref="TotalPage"/>.
        /// </summary>
        public static readonly DependencyProperty TotalPageProperty = TotalPagePropertyKey.DependencyProperty;

        #endregion

        #region Fields

        /// <summary>
        /// One presenter is built with the control and only its Content is swapped on each viewer
        /// change, so the toolbar and panel are created once.
        /// </summary>
        private readonly ContentPresenter _internalViewerPresenter = new ContentPresenter();
        /// <summary>
        /// True only while SetCurrentPage writes a page reported by the internal viewer, so
        /// CurrentPage_OnPropertyChanged does not send that page straight back to it.
        /// </summary>
        private bool _isPageChanging;
        /// <summary>
        /// Each command is created on first read and cached, so every binding to a command property
        /// gets the same instance.
        /// </summary>
        private DelegateCommand _gotoPageCommand;
        private DelegateCommand _printCommand;
        private DelegateCommand _zoomCommand;
        private DelegateCommand _rotateCommand;
        private DelegateCommand _saveCommand;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialise le visualiseur : la barre d'outils en haut, le visualiseur interne dessous.
        /// </summary>
        public Viewer()
        {
            // The toolbar uses this control as its DataContext, which is how its template reaches
            // the commands and the page properties.
            ViewerToolbar toolbar = new ViewerToolbar { DataContext = this };
            DockPanel.SetDock(toolbar, Dock.Top);
            // With LastChildFill the presenter, added after the top-docked toolbar, takes all the
            // remaining space.
            DockPanel panel = new DockPanel { LastChildFill = true };
            panel.Children.Add(toolbar);
            panel.Children.Add(_internalViewerPresenter);
            Content = panel;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Chemin (ou adresse http/https) du fichier affiché ; null n'affiche rien.
        /// </summary>
        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        /// <summary>
        /// Visualiseur interne du fichier affiché.
        /// </summary>
        public InternalViewerBase InternalViewer
        {
            get { return (InternalViewerBase)GetValue(InternalViewerProperty); }
            private set { SetValue(InternalViewerPropertyKey, value); }
        }

        /// <summary>
        /// Boutons de la barre d'outils que le visualiseur interne accepte.
        /// </summary>
        public ViewerToolbarButtons AcceptButtons
        {
            get { return (ViewerToolbarButtons)GetValue(AcceptButtonsProperty); }
            private set { SetValue(AcceptButtonsPropertyKey, value); }
        }

        /// <summary>
        /// Page courante (à partir de 1) ; la modifier affiche la page.
        /// </summary>
        public int? CurrentPage
        {
            get { return (int?)GetValue(CurrentPageProperty); }
            set { SetValue(CurrentPageProperty, value); }
        }

        /// <summary>
        /// Nombre de pages du document.
        /// </summary>
        public int? TotalPage
        {
            get { return (int?)GetValue(TotalPageProperty); }
            private set { SetValue(TotalPagePropertyKey, value); }
        }

        /// <summary>
        /// Va à la page donnée en paramètre (numéro, ou "First", "Previous", "Next", "Last").
        /// </summary>
        public DelegateCommand GotoPageCommand
        {
            // The parameter is a page number or one of the keywords handled in OnGotoPageExecuted.
            // CanExecute is true only with an internal viewer that accepts at least one navigation
            // button.
            get { return _gotoPageCommand ?? (_gotoPageCommand = new DelegateCommand("GotoPage", typeof(Viewer), OnGotoPageExecuted, p => IsAccepted(ViewerToolbarButtons.NavigateButtons))); }
        }

        /// <summary>
        /// Imprime selon le <see cref="ViewerPrintMode"/> donné en paramètre.
        /// </summary>
        public DelegateCommand PrintCommand
        {
            // ToEnum accepts either the enum value itself or its name as text, so the parameter
            // can come from code or from a string CommandParameter.
            get { return _printCommand ?? (_printCommand = new DelegateCommand("Print", typeof(Viewer), p => InternalViewer.Print(ToEnum<ViewerPrintMode>(p)), p => IsAccepted(ViewerToolbarButtons.PrintButtons))); }
        }

        /// <summary>
        /// Zoome selon le <see cref="ViewerZoomMode"/> donné en paramètre.
        /// </summary>
        public DelegateCommand ZoomCommand
        {
            get { return _zoomCommand ?? (_zoomCommand = new DelegateCommand("Zoom", typeof(Viewer), p => InternalViewer.Zoom(ToEnum<ViewerZoomMode>(p)), p => IsAccepted(ViewerToolbarButtons.ZoomButtons))); }
        }

        /// <summary>
        /// Tourne selon le <see cref="ViewerRotateMode"/> donné en paramètre.
        /// </summary>
        public DelegateCommand RotateCommand
        {
            get { return _rotateCommand ?? (_rotateCommand = new DelegateCommand("Rotate", typeof(Viewer), p => InternalViewer.Rotate(ToEnum<ViewerRotateMode>(p)), p => IsAccepted(ViewerToolbarButtons.RotateButtons))); }
        }

        /// <summary>
        /// Enregistre le document affiché.
        /// </summary>
        public DelegateCommand SaveCommand
        {
            // Save takes no parameter. It is enabled only when the internal viewer accepts the
            // SaveFile button.
            get { return _saveCommand ?? (_saveCommand = new DelegateCommand("Save", typeof(Viewer), p => InternalViewer.Save(), p => IsAccepted(ViewerToolbarButtons.SaveFile))); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Le fichier n'a pas pu être chargé faute de mémoire : il est proposé à l'ouverture par le programme associé.
        /// </summary>
        internal void AssignViewerOnOutOfMemoryException()
        {
            // Keeps the current FileName and switches to the unmanaged-extension viewer through
            // the same detach and attach path used when the file changes.
            AssignInternalViewer(new InternalViewerForUnmanagedExtension(), FileName);
        }

        private static void FileName_OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Viewer viewer = (Viewer)sender;
            string fileName = (string)e.NewValue;
            // A null, empty or whitespace name removes the viewer and shows nothing. Any other
            // name gets a new viewer built by CreateInternalViewer.
            viewer.AssignInternalViewer(string.IsNullOrWhiteSpace(fileName) ? null : CreateInternalViewer(fileName), fileName);
        }

        /// <summary>
        /// Visualiseur interne du fichier : introuvable, texte, XPS, sinon extension non gérée (ouverture par le
        /// programme associé).
        /// </summary>
        private static InternalViewerBase CreateInternalViewer(string fileName)
        {
            string path = fileName;
            // For an http or https address only the path part of the URI is used to read the
            // extension, so a query string cannot hide it. No existence check is made for
            // addresses.
            if (InternalViewerBase.IsAnHttpUri(fileName))
            {
                path = new Uri(fileName).AbsolutePath;
            }
            else if (!System.IO.File.Exists(fileName))
            {
                // A local path that does not exist gets the not-found viewer before its extension
                // is looked at.
                return new InternalViewerForFileNotFound();
            }
            // The extension is upper-cased, so "doc.txt" and "doc.TXT" both match ".TXT".
            switch (System.IO.Path.GetExtension(path).ToUpperInvariant())
            {
                case ".TXT":
                    return new InternalViewerForText();
                case ".XPS":
                    // XPS is shown by the internal XPS viewer only for a local file; an XPS
                    // address goes to the unmanaged-extension viewer.
                    return InternalViewerBase.IsAnHttpUri(fileName) ? (InternalViewerBase)new InternalViewerForUnmanagedExtension() : new InternalViewerForXps();
                default:
                    // Any other extension, or a name with none, goes to the unmanaged-extension
                    // viewer.
                    return new InternalViewerForUnmanagedExtension();
            }
        }

        /// <summary>
        /// Remplace le visualiseur interne : l'ancien ferme son fichier, le nouveau ouvre le sien.
        /// </summary>
        private void AssignInternalViewer(InternalViewerBase internalViewer, string fileName)
        {
            // The old viewer is unhooked first, so page reports it raises while its FileName and
            // ParentViewer are cleared no longer reach this control.
            InternalViewerBase oldViewer = InternalViewer;
            if (oldViewer != null)
            {
                oldViewer.PageChanged -= InternalViewer_PageChanged;
                oldViewer.FileName = null;
                oldViewer.ParentViewer = null;
            }
            // Page state is cleared before the new viewer is attached, so counts from the previous
            // document are not shown for the new one. Going through SetCurrentPage keeps the reset
            // from being treated as navigation.
            TotalPage = null;
            SetCurrentPage(null);
            InternalViewer = internalViewer;
            _internalViewerPresenter.Content = internalViewer;
            // AcceptButtons follows the new viewer, or None when there is none, before the file is
            // passed on. The toolbar state therefore matches the viewer type.
            AcceptButtons = internalViewer == null ? ViewerToolbarButtons.None : internalViewer.AcceptButtons;
            if (internalViewer != null)
            {
                // ParentViewer and the PageChanged handler are set before FileName, so any page
                // report the viewer raises while taking the file is received here.
                internalViewer.ParentViewer = this;
                internalViewer.PageChanged += InternalViewer_PageChanged;
                internalViewer.FileName = fileName;
            }
            // Asks WPF to re-evaluate every CanExecute, because IsAccepted depends on
            // InternalViewer and AcceptButtons, which have just changed.
            CommandManager.InvalidateRequerySuggested();
        }

        private void InternalViewer_PageChanged(object sender, InternalViewerPageChangedEventArgs e)
        {
            // Both values come from the internal viewer. CurrentPage is written through
            // SetCurrentPage so it is not sent back as a GotoPage request.
            TotalPage = e.TotalPage;
            SetCurrentPage(e.CurrentPage);
        }

        private void SetCurrentPage(int? page)
        {
            // The finally block resets the flag even if a property-changed handler or binding
            // throws while CurrentPage is being set.
            _isPageChanging = true;
            try
            {
                CurrentPage = page;
            }
            finally
            {
                _isPageChanging = false;
            }
        }

        private static void CurrentPage_OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            Viewer viewer = (Viewer)sender;
            int? page = (int?)e.NewValue;
            // Only a page typed by the user is sent to the internal viewer, not one it reports.
            if (!viewer._isPageChanging && page.HasValue && viewer.InternalViewer != null)
            {
                viewer.GotoPage(page.Value);
            }
        }

        private void OnGotoPageExecuted(object parameter)
        {
            // Missing values count as 1, so the keywords still resolve before any page report; for
            // example, Next with no current page asks for page 2.
            int current = CurrentPage ?? 1;
            int total = TotalPage ?? 1;
            int page;
            switch (parameter as string)
            {
                case "First": page = 1; break;
                // Previous on page 1 gives 0 and Next on the last page gives total + 1; GotoPage
                // clamps both back into range.
                case "Previous": page = current - 1; break;
                case "Next": page = current + 1; break;
                case "Last": page = total; break;
                // Any other parameter must convert to an int. Non-numeric text makes
                // Convert.ToInt32 throw FormatException, and a null parameter converts to 0, which
                // GotoPage clamps to page 1.
                default: page = Convert.ToInt32(parameter, System.Globalization.CultureInfo.InvariantCulture); break;
            }
            GotoPage(page);
        }

        /// <summary>
        /// Affiche la page, ramenée entre la première et la dernière.
        /// </summary>
        private void GotoPage(int page)
        {
            int total = TotalPage ?? 1;
            // Clamps into 1..total. With TotalPage 5, page 0 becomes 1 and page 9 becomes 5; with
            // no known count, every request goes to page 1.
            page = Math.Max(1, Math.Min(total, page));
            InternalViewer.GotoPage(page);
        }

        private bool IsAccepted(ViewerToolbarButtons buttons)
        {
            // True as soon as AcceptButtons and the requested group share at least one flag; not
            // every flag of the group has to be accepted.
            return InternalViewer != null && (AcceptButtons & buttons) != ViewerToolbarButtons.None;
        }

        private static T ToEnum<T>(object parameter) where T : struct
        {
            // A boxed T is unboxed directly. Anything else is turned into text and parsed by name
            // with Enum.Parse, which is case-sensitive and throws ArgumentException for a name it
            // does not know, including the empty text a null parameter gives.
            return parameter is T ? (T)parameter : (T)Enum.Parse(typeof(T), Convert.ToString(parameter, System.Globalization.CultureInfo.InvariantCulture));
        }

        #endregion
    }
    #endregion

    #region ViewerButtonsToVisibilityConverter

    /// <summary>
    /// Convertit un enum de la visibilité des bouton en objet utilisable pour le "visibility"
    /// </summary>
    [ValueConversion(typeof(ViewerToolbarButtons), typeof(Visibility))]
    internal sealed class ViewerButtonsToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible only when every flag named in the parameter is set on the value. If the
        /// parameter names two flags and only one is set, the button is collapsed.
        /// </summary>
        private static object Convert(object value, object parameter)
        {
            ViewerToolbarButtons buttons = (ViewerToolbarButtons)value;
            // The parameter is read with the WPF value serializer for the enum type, so it is
            // written as enum text rather than as a typed value.
            System.Windows.Markup.ValueSerializer vs = System.Windows.Markup.ValueSerializer.GetSerializerFor(buttons.GetType());
            if (vs.CanConvertFromString((string)parameter, null))
            {
                ViewerToolbarButtons paramButtons = (ViewerToolbarButtons)vs.ConvertFromString((string)parameter, null);
                if ((buttons & paramButtons) == paramButtons)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
            // A parameter the serializer cannot read throws ArgumentException instead of silently
            // hiding or showing the button.
            throw new ArgumentException("parameter must be a ViewerToolbarButtons type in string format");
        }

        /// <summary>
        /// The converter is one-way only: ConvertBack always throws NotImplementedException.
        /// </summary>
        private static object ConvertBack()
        {
            throw new NotImplementedException("ViewerButtonsToVisibilityConverter: ConvertBack not implemented (OneWay)");
        }

        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Convert(value, parameter);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ConvertBack();
        }
        #endregion
    }
    #endregion

    #region ViewerToolbar

    /// <summary>
    /// Templated toolbar that gets its look from its default style; its code only wires up the
    /// page-number text box found in the template.
    /// </summary>
    internal sealed class ViewerToolbar : System.Windows.Controls.Control
    {
        #region Properties

        /// <summary>
        /// Setter-only property that moves the key and focus handlers from the previous text box to
        /// the new one. Re-applying the template therefore neither leaves handlers on a discarded
        /// box nor attaches them twice.
        /// </summary>
        private ExtendedTextBox CurrentPageTextBox
        {
            set
            {
                if (_currentPageTextBox != null)
                {
                    _currentPageTextBox.KeyDown -= new KeyEventHandler(CurrentPageTextBox_KeyDown);
                    _currentPageTextBox.PreviewLostKeyboardFocus -= new KeyboardFocusChangedEventHandler(CurrentPageTextBox_PreviewLostKeyboardFocus);
                }
                _currentPageTextBox = value;
                if (_currentPageTextBox != null)
                {
                    _currentPageTextBox.KeyDown += new KeyEventHandler(CurrentPageTextBox_KeyDown);
                    _currentPageTextBox.PreviewLostKeyboardFocus += new KeyboardFocusChangedEventHandler(CurrentPageTextBox_PreviewLostKeyboardFocus);
                }
            }
        }
        private ExtendedTextBox _currentPageTextBox;
        #endregion

        #region Constructor

        static ViewerToolbar()
        {
            // Points the default style key at this type, so the theme style defined for
            // ViewerToolbar is applied instead of the one for Control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ViewerToolbar), new FrameworkPropertyMetadata(typeof(ViewerToolbar)));
        }
        #endregion

        #region Events

        private static void CurrentPageTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    // Enter pushes the typed text to the bound source, normally CurrentPage, which
                    // then navigates. Escape reloads the text from the source and drops the edit.
                    BindingExpression bindingExpressionEnter = BindingOperations.GetBindingExpression((DependencyObject)sender, TextBox.TextProperty);
                    bindingExpressionEnter.UpdateSource();
                    break;
                case Key.Escape:
                    BindingExpression bindingExpressionEscape = BindingOperations.GetBindingExpression((DependencyObject)sender, TextBox.TextProperty);
                    bindingExpressionEscape.UpdateTarget();
                    break;
            }
        }

        private static void CurrentPageTextBox_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Losing keyboard focus reloads the text from the bound source, discarding any edit
            // that Enter did not already commit.
            BindingExpression bindingExpressionTab = BindingOperations.GetBindingExpression((DependencyObject)sender, TextBox.TextProperty);
            bindingExpressionTab.UpdateTarget();
        }
        #endregion

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no part with that name, or the part is not an ExtendedTextBox,
            // the cast gives null and the setter only unhooks the previous box.
            CurrentPageTextBox = GetTemplateChild("xViewer_CurrentPage") as ExtendedTextBox;
        }
        #endregion
    }
    #endregion
}
