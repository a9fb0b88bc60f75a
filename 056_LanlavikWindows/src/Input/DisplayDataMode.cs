using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;

using Lanlavik.Resources;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Classe permettant de définir un mode d'affichage
    /// </summary>
    [TypeConverter(typeof(DisplayDataModeConverter))]
    public class DisplayDataMode : INotifyPropertyChanged
    {
        /// <summary>
        /// *Multi binding converter permettant de vérifier si le mode spécifié est actif
        /// </summary>
        public static System.Windows.Data.IMultiValueConverter BooleanConverter = new DisplayDataModeToBooleanConverter();

        /// <summary>
        /// *Multi binding converter permettant de couleur l'élément si le mode spécifié est actif
        /// </summary>
        public static System.Windows.Data.IMultiValueConverter ColorConverter = new DisplayDataModeToColorConverter();

        /// <summary>
        /// *Commande permettant de changer le mode d'affichage d'un FieldInfo
        /// </summary>
        public static RoutedCommand ChangeDisplayDataModeCommand = new RoutedCommand("ChangeDisplayDataMode", typeof(DisplayDataMode));

        readonly string _id;
        ImageSource _icon;
        readonly string _resourceId;
        readonly DisplayDataModeGroup _group;
        readonly ResourcesSource _source;

        /// <summary>
        /// Contructeur 1
        /// </summary>
        public DisplayDataMode(string id, ImageSource icon, string resourceId)
            : this(id, icon, resourceId, resourceId, null, ResourcesSource.Application)
        { }

        /// <summary>
        /// Constructeur 2
        /// </summary>
        public DisplayDataMode(string id, ImageSource icon, string resourceId, DisplayDataModeGroup group)
            : this(id, icon, resourceId, resourceId, group, ResourcesSource.Application)
        { }

        /// <summary>
        /// Constructeur 3
        /// </summary>
        public DisplayDataMode(string id, ImageSource icon, string resourceId, DisplayDataModeGroup group, ResourcesSource source)
            : this(id, icon, resourceId, resourceId, group, source)
        { }

        /// <summary>
        /// The shorter constructors pass resourceId as the tooltip resource, a null group and
        /// ResourcesSource.Application.
        /// </summary>
        readonly string _tooltipResourceId;

        /// <summary>
        /// Constructeur 4
        /// </summary>
        /// <param name="tooltipResourceId">*Identifiant de la ressource pour la description du tooltip</param>
        public DisplayDataMode(string id, ImageSource icon, string resourceId, string tooltipResourceId, DisplayDataModeGroup group, ResourcesSource source)
        {
            _id = id;
            _icon = icon;
            _resourceId = resourceId;
            _group = group;
            _source = source;
            _tooltipResourceId = tooltipResourceId;
            // Registration runs last so that Id and Group are already set. A duplicate Id throws
            // here, and the new instance is then left out of the shared lookup.
            Register();
        }

        /// <summary>
        /// *Déclenché lorsque la valeur d'une propriété change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Valeur logique du mode
        /// </summary>
        public string Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Icone du mode
        /// </summary>
        public ImageSource Icon
        {
            get { return _icon; }
            set
            {
                // This is a reference comparison, so assigning the same image instance raises no
                // notification.
                if (_icon != value)
                {
                    _icon = value;
                    RaisePropertyChanged("Icon");
                }
            }
        }

        /// <summary>
        /// Identifiant de la ressource pour la description du mode
        /// </summary>
        public string ResourceId
        {
            get { return _resourceId; }
        }

        /// <summary>
        /// Groupe auquel appartient ce mode
        /// </summary>
        public DisplayDataModeGroup Group
        {
            get { return _group; }
        }

        /// <summary>
        /// Source des textes pour la descritpion du mode
        /// </summary>
        public ResourcesSource Source
        {
            get { return _source; }
        }

        /// <summary>
        /// *Identifiant de la ressource pour la description du tooltip
        /// </summary>
        public string TooltipResourceId
        {
            get { return _tooltipResourceId; }
        }

        /// <summary>
        /// Libellé
        /// </summary>
        public override string ToString()
        {
            // Returns the Id, which is the same text the semicolon lists are resolved against.
            return _id;
        }

        internal static DisplayDataModeCollection GetDisplayDataModes(string modes)
        {
            DisplayDataModeCollection displayDataModes = new DisplayDataModeCollection();
            // Entries are matched exactly and are not trimmed. Empty or unknown entries are
            // skipped, and a repeated entry is added twice. With only A and B registered, "A;;B;X"
            // gives [A, B] and " B" matches nothing.
            foreach (string m in modes.Split(new char[] { ';' }))
            {
                DisplayDataMode displayDataMode = null;
                if (_modes.TryGetValue(m, out displayDataMode))
                {
                    displayDataModes.Add(displayDataMode);
                }
            }
            return displayDataModes;
        }

        internal static DisplayDataMode GetDisplayDataMode(string mode)
        {
            DisplayDataMode result = null;
            // Returns null when the Id is not registered.
            _modes.TryGetValue(mode, out result);
            return result;
        }

        /// <summary>
        /// This lookup is shared by the whole process and keyed by Id. Entries are only added,
        /// never removed.
        /// </summary>
        static Dictionary<string, DisplayDataMode> _modes = new Dictionary<string, DisplayDataMode>();
        internal static Dictionary<string, DisplayDataMode> Modes
        {
            get { return _modes; }
        }

        static List<DisplayDataModeGroup> _groups = new List<DisplayDataModeGroup>();
        /// <summary>
        /// Collection des groupes de modes
        /// </summary>
        public static List<DisplayDataModeGroup> Groups
        {
            get { return _groups; }
        }

        /// <summary>
        /// Enregistre le mode dans la collection
        /// </summary>
        internal void Register()
        {
            // Uses the dictionary's default ordinal comparison, so "a" and "A" are different Ids.
            if (_modes.ContainsKey(Id))
            {
                throw new ArgumentException("La valeur pour Id existe déjà");
            }
            _modes.Add(Id, this);

            // A group is listed once per instance. Two distinct group objects with the same Id are
            // both added, because Contains compares references here.
            if (Group != null)
            {
                if (!_groups.Contains(Group))
                {
                    _groups.Add(Group);
                }
            }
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
