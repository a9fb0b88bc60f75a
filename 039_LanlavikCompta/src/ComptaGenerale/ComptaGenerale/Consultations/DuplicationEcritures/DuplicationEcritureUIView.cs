/*
 * Presents a DuplicationEcritureUI entity as a view with four editable values: a duplication date,
 * a reversal date, the duplication type and a Guid key. Each value has a static descriptor built
 * once for the class and named by the same string as its property. The instance property reads and
 * writes through the base class's GetValue and SetValue with that descriptor, so the view declares
 * no backing fields of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Vue de l'entité <see cref="DuplicationEcritureUI"/> (paramètres saisis pour la duplication d'une écriture).
    /// </summary>
    public class DuplicationEcritureUIView : Lanlavik.Windows.Data.EntityViewBase<DuplicationEcritureUI>
    {
        /// <summary>
        /// Descriptor pairing the view type with its entity type, held in a static field so every
        /// instance of the view shares it.
        /// </summary>
        public static readonly EntityInstanceProperty<DuplicationEcritureUI, DuplicationEcritureUIView> DuplicationEcritureUIViewInstance = new EntityInstanceProperty<DuplicationEcritureUI, DuplicationEcritureUIView>();
        
        /// <summary>
        /// Typed as nullable DateTime so the date can stay empty, for example when the chosen
        /// duplication type does not use it.
        /// </summary>
        public static readonly EntityValueProperty<DuplicationEcritureUI, DuplicationEcritureUIView, Nullable<System.DateTime>> DateDuplicationProperty = new EntityValueProperty<DuplicationEcritureUI, DuplicationEcritureUIView, Nullable<System.DateTime>>("DateDuplication");
        
        /// <summary>
        /// Date de duplication de l'écriture, si le type est duplication date simple.
        /// </summary>
        public Nullable<System.DateTime> DateDuplication
        {
            get
            {
                // Reads through the shared descriptor rather than a backing field, so the value is
                // wherever the base class keeps it for this view.
                return base.GetValue<Nullable<System.DateTime>>(DateDuplicationProperty);
            }
            set
            {
                base.SetValue<Nullable<System.DateTime>>(DateDuplicationProperty, value);
            }
        }
        
        /// <summary>
        /// Nullable like DateDuplicationProperty; per the property's summary it only matters for
        /// the reversal kind of duplication.
        /// </summary>
        public static readonly EntityValueProperty<DuplicationEcritureUI, DuplicationEcritureUIView, Nullable<System.DateTime>> DateExtourneProperty = new EntityValueProperty<DuplicationEcritureUI, DuplicationEcritureUIView, Nullable<System.DateTime>>("DateExtourne");
        
        /// <summary>
        /// Date d'extourne lors de la duplication de l'écriture, si le type est duplication extourne.
        /// </summary>
        public Nullable<System.DateTime> DateExtourne
        {
            get
            {
                return base.GetValue<Nullable<System.DateTime>>(DateExtourneProperty);
            }
            set
            {
                base.SetValue<Nullable<System.DateTime>>(DateExtourneProperty, value);
            }
        }
        
        /// <summary>
        /// Unlike the two dates, the type is a non-nullable enum, so the property always yields
        /// some TypeDuplication value.
        /// </summary>
        public static readonly EntityValueProperty<DuplicationEcritureUI, DuplicationEcritureUIView, TypeDuplication> TypeDeDuplicationProperty = new EntityValueProperty<DuplicationEcritureUI, DuplicationEcritureUIView, TypeDuplication>("TypeDeDuplication");
        
        /// <summary>
        /// Type de la duplication.
        /// </summary>
        public TypeDuplication TypeDeDuplication
        {
            get
            {
                return base.GetValue<TypeDuplication>(TypeDeDuplicationProperty);
            }
            set
            {
                base.SetValue<TypeDuplication>(TypeDeDuplicationProperty, value);
            }
        }
        
        /// <summary>
        /// Guid key of the model, read and written through the base class like the other three
        /// values.
        /// </summary>
        public static readonly EntityValueProperty<DuplicationEcritureUI, DuplicationEcritureUIView, System.Guid> IdProperty = new EntityValueProperty<DuplicationEcritureUI, DuplicationEcritureUIView, System.Guid>("Id");
        
        /// <summary>
        /// Id en clé du modèle.
        /// </summary>
        public System.Guid Id
        {
            get
            {
                return base.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(IdProperty, value);
            }
        }
    }
}
