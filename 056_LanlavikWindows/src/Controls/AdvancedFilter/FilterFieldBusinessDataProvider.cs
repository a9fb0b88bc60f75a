/*
 * Exposes a FilterField entity to WPF bindings as a FilterFieldView, alongside an empty internal
 * event-args type. No public property of the view keeps a field of its own: its getter and setter
 * pass a static descriptor to GetValue and SetValue, and each descriptor is built with the string
 * name of the property it backs. Adding a property therefore means a new descriptor and a matching
 * accessor pair under the same name.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Controls.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Data.AdvancedFilter;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    #region Event

    /// <summary>
    /// Has no members and is internal by default, so it differs from EventArgs only by its type.
    /// </summary>
    class FilterFieldBusinessDataProviderAllowedFieldChangedEventArgs : EventArgs
    {
    }

    #endregion

    /// <summary>
    /// Défini une vue sur un champ de filtre
    /// </summary>
    public class FilterFieldView : EntityViewBase<FilterField>
    {
        /// <summary>
        /// Unnamed instance descriptor tying the view type to the FilterField entity type, unlike
        /// the named value descriptors below.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<FilterField, FilterFieldView> FilterFieldViewInstanceProperty
                    = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<FilterField, FilterFieldView>();

        /// <summary>
        /// Each value descriptor takes the property name as a string and the value type as its last
        /// type argument.
        /// </summary>
        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string> LabelProperty
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string>("Label");

        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string> IdProperty
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string>("Id");

        /// <summary>
        /// Non-nullable, unlike AllowedCriteria below, so it always yields a FieldType value.
        /// </summary>
        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, FieldType> FieldTypeProperty
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, FieldType>("FieldType");

        /// <summary>
        /// Declared as Criterion? so it can hold null, which the plain FieldType descriptor cannot.
        /// </summary>
        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, Criterion?> AllowedCriteriaProperty
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, Criterion?>("AllowedCriteria");


        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string> LookupKindProperty
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string>("LookupKind");

        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string> PathProperty
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string>("Path");

        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string> ChapterProperty
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string>("Chapter");

        /// <summary>
        /// Typed bool, so the getter always returns true or false.
        /// </summary>
        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, bool> IsComboFieldProperty 
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, bool>("IsComboField");

        public static readonly Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string> FormatValueProperty 
                    = new Data.PropertyDescription.EntityValueProperty<FilterField, FilterFieldView, string>("FormatValue");


        /// <summary>
        /// Adds nothing to the base constructor.
        /// </summary>
        public FilterFieldView()
            : base()
        {
        }

        /// <summary>
        /// Label du champ 
        /// </summary>
        public string Label
        {
            // Reads through LabelProperty rather than a backing field; every getter in this class
            // has the same shape.
            get
            {
                return this.GetValue(LabelProperty);
            }
            // Writes through LabelProperty; every setter in this class passes its own descriptor
            // the same way.
            set
            {
                this.SetValue(LabelProperty, value);
            }
        }

        /// <summary>
        /// Identifiant du champ 
        /// </summary>
        public string Id
        {
            get
            {
                // Null when the entity has no id set.
                return this.GetValue(IdProperty);
            }
            // Id has no checks of its own: null or empty text goes straight to SetValue.
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// FieldType du champ 
        /// </summary>
        public FieldType FieldType
        {
            get
            {
                return this.GetValue(FieldTypeProperty);
            }
            set
            {
                this.SetValue(FieldTypeProperty, value);
            }
        }

        /// <summary>
        /// Critères autorisés 
        /// </summary>
        public Criterion? AllowedCriteria
        {
            get
            {
                // Returns Criterion? and may be null, unlike FieldType.
                return this.GetValue(AllowedCriteriaProperty);
            }
            set
            {
                this.SetValue(AllowedCriteriaProperty, value);
            }
        }

        /// <summary>
        /// Type de lookup 
        /// </summary>
        public string LookupKind
        {
            get
            {
                // LookupKind is plain text here; nothing in this class checks it against any list.
                return this.GetValue(LookupKindProperty);
            }
            set
            {
                this.SetValue(LookupKindProperty, value);
            }
        }

        /// <summary>
        /// Path du champ 
        /// </summary>
        public string Path
        {
            get
            {
                // Path, Chapter and FormatValue are strings passed through without checks, like
                // Label.
                return this.GetValue(PathProperty);
            }
            set
            {
                this.SetValue(PathProperty, value);
            }
        }

        /// <summary>
        /// Chapitre du champ 
        /// </summary>
        public string Chapter
        {
            get
            {
                return this.GetValue(ChapterProperty);
            }
            set
            {
                this.SetValue(ChapterProperty, value);
            }
        }

        /// <summary>
        /// Determine si le champ est une combo 
        /// </summary>
        public bool IsComboField
        {
            get
            {
                // Cannot be null, since the descriptor is typed bool.
                return this.GetValue(IsComboFieldProperty);
            }
            set
            {
                this.SetValue(IsComboFieldProperty, value);
            }
        }

        /// <summary>
        /// Format du champ 
        /// </summary>
        public string FormatValue
        {
            get
            {
                // Returns whatever text was stored; this class applies no formatting itself.
                return this.GetValue(FormatValueProperty);
            }
            set
            {
                this.SetValue(FormatValueProperty, value);
            }
        }
    }
}
