using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Media;

using Lanlavik.Resources;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Classe permettant de définir un groupe de mode d'affichage
    /// </summary>
    public class DisplayDataModeGroup : INotifyPropertyChanged
    {
        /// <summary>
        /// The Id is fixed, but DisplayDataMode.Groups identifies groups by instance, not by this
        /// value.
        /// </summary>
        readonly string _id;
        ImageSource _icon;
        string _resourceId;
        string _tooltipResourceId;
        /// <summary>
        /// Null means no mode has been selected in this group yet. The setter does not check that
        /// the value belongs to Modes.
        /// </summary>
        private DisplayDataMode _lastMode = null;

        /// <summary>
        /// Registering a DisplayDataMode with this group does not add it here. This collection is
        /// filled only through the Modes property.
        /// </summary>
        readonly Collection<DisplayDataMode> _modes = new Collection<DisplayDataMode>();

        /// <summary>
        /// Constructeur 1
        /// </summary>
        public DisplayDataModeGroup(string id, ImageSource icon, string resourceId)
            : this(id, icon, resourceId, resourceId)
        { }

        /// <summary>
        /// Constructeur 2
        /// </summary>
        public DisplayDataModeGroup(string id, ImageSource icon, string resourceId, string tooltipResourceId)
        {
            _id = id;
            _icon = icon;
            _resourceId = resourceId;
            // Constructor 1 passes resourceId here, so the tooltip uses the description text
            // unless it is set separately.
            _tooltipResourceId = tooltipResourceId;
        }

        /// <summary>
        /// *PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Valeur logique du groupe
        /// </summary>
        public string Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Icone du groupe
        /// </summary>
        public ImageSource Icon
        {
            get { return _icon; }
            set
            {
                if (_icon != value)
                {
                    _icon = value;
                    RaisePropertyChanged("Icon");
                }
            }
        }

        /// <summary>
        /// Identifiant de la ressource pour la description du groupe
        /// </summary>
        public string ResourceId
        {
            get { return _resourceId; }
            set
            {
                // String inequality compares values, so assigning equal text raises no
                // notification.
                if (_resourceId != value)
                {
                    _resourceId = value;
                    RaisePropertyChanged("ResourceId");
                }
            }
        }

        /// <summary>
        /// Identifiant de la ressource pour la description du tooltip
        /// </summary>
        public string TooltipResourceId
        {
            get { return _tooltipResourceId; }
            set
            {
                if (_tooltipResourceId != value)
                {
                    _tooltipResourceId = value;
                    RaisePropertyChanged("TooltipResourceId");
                }
            }
        }

        /// <summary>
        /// Mode sélectionné dans ce groupe
        /// </summary>
        public DisplayDataMode LastMode
        {
            get { return _lastMode; }
            set
            {
                // This is a reference comparison, so reselecting the current mode raises no
                // LastMode notification.
                if (_lastMode != value)
                {
                    _lastMode = value;
                    RaisePropertyChanged("LastMode");
                }
            }
        }

        /// <summary>
        /// Collection des modes appartenant au groupe
        /// </summary>
        public Collection<DisplayDataMode> Modes
        {
            get { return _modes; }
        }

        /// <summary>
        /// *Signale que la valeur de la propriété spécifiée a changé
        /// </summary>
        void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
