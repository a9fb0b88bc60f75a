/*
 * Sets up the shared lifecycle for layout strategies of a DisplayDataControl. A subclass picks a
 * template resource key, and LoadTemplate applies that template, finds the filter, slave and
 * master containers and the two grid splitters by their PART_ names, and then hands over to
 * subclass hooks. The calls run in a fixed order: BeforeLoadTemplate, template lookup and
 * ApplyTemplate, part lookup, AfterLoadTemplate, and then InitVisual, either at once or on the
 * control's first Loaded event. Splitter drags go to the abstract FilterResized and SlaveResized,
 * and UnloadTemplate detaches those handlers between the Before and After unload hooks.
 */
#region lists
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Themes;
#endregion
namespace Lanlavik.Windows.Controls.Internal
{
    #region DisplayDataLayoutBase
    /// <summary>
    /// Classe de base pour les différents modes de disposition d'un contrôle graphique d'affichage de données avancé
    /// </summary>
    public abstract class DisplayDataLayoutBase
    {
        /// <summary>
        /// Default pixel size of a section header. Some subclasses set it to 0, and the horizontal
        /// layout compares column widths against it to decide whether an expander is open.
        /// </summary>
        private double _minHeaderSize = 22;

        public double MinHeaderSize
        {
            get { return _minHeaderSize; }
            set { _minHeaderSize = value; }
        }
        protected DisplayDataLayoutBase()
        {
        }

        private string _xamlTemplate;

        private DisplayDataControl _currDisplayDataControl = null;
        private ContentControl _filterContainer = null;
        private GridSplitter _filterGridSplitter = null;
        private ContentControl _slaveContainer = null;
        private GridSplitter _slaveGridSplitter = null;
        private ContentControl _masterContainer = null;

        #region Methodes privees
        /// <summary>
        /// Compares the exact runtime type, so a null container, or one whose type derives from
        /// ExtendedExpander, gives false.
        /// </summary>
        private bool IsContainerExpandable(Control container)
        {
            return ((container != null) && (container.GetType() == typeof(ExtendedExpander)));
        }

        /// <summary>
        /// Obtient si le Master est un expander
        /// </summary>
        public virtual bool IsMasterExpandable()
        {
            return this.IsContainerExpandable(this.MasterContainer);
        }

        /// <summary>
        /// Obtient si le filtre est un expander
        /// </summary>
        public bool IsFilterExpandable()
        {
            return this.IsContainerExpandable(this.FilterContainer);
        }

        /// <summary>
        /// Obtient si le Slave est un expander
        /// </summary>
        public bool IsSlaveExpandable()
        {
            return this.IsContainerExpandable(this.SlaveContainer);
        }
        #endregion Fin des method privees

        #region methodes publiques

        /// <summary>
        /// Charge le template
        /// </summary>
        /// <param name="displayControl">Contrôle graphique d'affichage de données avancé</param>
        public void LoadTemplate(DisplayDataControl displayControl)
        {
            // The hook runs before any template is assigned, so the part properties still hold the
            // values from a previous load, or null on the first load.
            BeforeLoadTemplate(displayControl);

            // Theme resources are searched first; the key is looked up through the control's own
            // resource chain only when that yields no ControlTemplate.
            displayControl.Template = ThemeHelper.FindResource(this.XamlTemplate) as ControlTemplate;
            if (displayControl.Template == null)
            {
                displayControl.Template = displayControl.FindResource(this.XamlTemplate) as ControlTemplate;
            }

            // ApplyTemplate builds the visual tree so that Template.FindName below can resolve the
            // named parts on this control.
            displayControl.ApplyTemplate();

            // The as casts store null for any part that is missing or of another type, and only
            // the splitters are null-checked here; subclasses that read the containers rely on the
            // template to supply them.
            this.CurrentDisplayDataControl = displayControl;
            this.FilterContainer = displayControl.Template.FindName("PART_Filter", displayControl) as ContentControl;
            this.FilterGridSplitter = displayControl.Template.FindName("PART_FilterGridSplitter", displayControl) as GridSplitter;
            if (this.FilterGridSplitter != null)
            {
                this.FilterGridSplitter.DragCompleted += new DragCompletedEventHandler(FilterGS_DragCompleted);
            }
            this.SlaveContainer = displayControl.Template.FindName("PART_Slave", displayControl) as ContentControl;
            this.SlaveGridSplitter = displayControl.Template.FindName("PART_SlaveGridSplitter", displayControl) as GridSplitter;
            if (this.SlaveGridSplitter != null)
            {
                this.SlaveGridSplitter.DragCompleted += new DragCompletedEventHandler(SlaveGS_DragCompleted);
            }
            this.MasterContainer = displayControl.Template.FindName("PART_Master", displayControl) as ContentControl;

            // Runs after every part is stored, so subclass overrides can read FilterContainer,
            // SlaveContainer and MasterContainer.
            this.AfterLoadTemplate(displayControl);

            // InitVisual needs a loaded control, so for a control that is not loaded yet the call
            // is deferred to its Loaded event.
            if (displayControl.IsLoaded)
            {
                this.InitVisual(displayControl);
            }
            else
            {
                displayControl.Loaded += new RoutedEventHandler(displayControl_Loaded);
            }


        }

        public void UnloadTemplate()
        {
            // Subclass cleanup runs while the splitter references are still set.
            this.BeforeUnloadTemplate();

            if (this.FilterGridSplitter != null)
            {
                this.FilterGridSplitter.DragCompleted -= new DragCompletedEventHandler(FilterGS_DragCompleted);
            }

            if (this.SlaveGridSplitter != null)
            {
                this.SlaveGridSplitter.DragCompleted -= new DragCompletedEventHandler(SlaveGS_DragCompleted);
            }
            this.AfterUnloadTemplate();
        }

        protected abstract void BeforeLoadTemplate(DisplayDataControl displayControl);
        protected abstract void AfterLoadTemplate(DisplayDataControl displayControl);
        protected abstract void BeforeUnloadTemplate();
        protected abstract void AfterUnloadTemplate();

        /// <summary>
        /// Runs InitVisual once and then detaches itself, so a later Loaded event on the same
        /// control does not initialize it again.
        /// </summary>
        private void displayControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.InitVisual((DisplayDataControl)sender);
            ((DisplayDataControl)sender).Loaded -= new RoutedEventHandler(displayControl_Loaded);
        }
        protected abstract void InitVisual(DisplayDataControl displayControl);
        #endregion Fin des methodes publiques

        #region proprietes protegees
        protected string XamlTemplate
        {
            get { return _xamlTemplate; }
            set { _xamlTemplate = value; }
        }

        protected DisplayDataControl CurrentDisplayDataControl
        {
            get { return _currDisplayDataControl; }
            set { _currDisplayDataControl = value; }
        }

        protected ContentControl FilterContainer
        {
            get { return _filterContainer; }
            set { _filterContainer = value; }
        }
        protected GridSplitter FilterGridSplitter
        {
            get { return _filterGridSplitter; }
            set { _filterGridSplitter = value; }
        }
        protected ContentControl SlaveContainer
        {
            get { return _slaveContainer; }
            set { _slaveContainer = value; }
        }

        protected GridSplitter SlaveGridSplitter
        {
            get { return _slaveGridSplitter; }
            set { _slaveGridSplitter = value; }
        }

        protected ContentControl MasterContainer
        {
            get { return _masterContainer; }
            set { _masterContainer = value; }
        }
        #endregion

        /// <summary>
        /// Both splitter handlers fire only when a drag ends, not while it runs, and pass the work
        /// to the subclass.
        /// </summary>
        protected void SlaveGS_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            this.SlaveResized();
        }

        protected void FilterGS_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            this.FilterResized();
        }

        public abstract void FilterResized();

        public abstract void SlaveResized();

        public abstract void OnSlaveVisibilityChanged(bool isHidden);

        public abstract void OnFilterVisibilityChanged(bool isHidden);

        public abstract void OnMasterVisibilityChanged(bool isHidden);

        public virtual void MasterChanged(FrameworkElement newValue)
        {
        }

        public virtual void FilterChanged(FrameworkElement newValue)
        {
        }

        public virtual void SlaveChanged(FrameworkElement newValue)
        {
        }

        public abstract void InitFromContent();

        /// <summary>
        /// Subclasses choose the units and what a getter returns for a size that is not in pixels.
        /// </summary>
        public abstract double FilterSize { get; set; }

        public abstract double MasterSize { get; set; }

        public abstract double SlaveSize { get; set; }
    }
    #endregion
}
