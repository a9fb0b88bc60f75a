/*
 * Exposes one cell of the quantity value grid as a view over a CelluleValeurQuantiteUI entity.
 * Each static descriptor pairs a property name with its value type. Each instance property hands
 * its descriptor to the base class's GetValue or SetValue, so the class keeps no fields of its
 * own. The descriptors are static and shared by every view instance, while the values belong to
 * each instance. CodeActivite is the only member here without a setter, and its descriptor is a
 * reference descriptor that yields a CodeActiviteView rather than a plain value.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite
{
    /// <summary>
    /// Vue représentant une cellule de valeur
    /// </summary>
    public class CelluleValeurQuantiteUIView : EntityViewBase<CelluleValeurQuantiteUI>
    {
        #region populated by EntityViewCodeDomGenerator
        
        /// <summary>
        /// Descripteur statique de l'objet instance de l'entité
        /// </summary>
        public static readonly EntityInstanceProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView> CelluleValeurQuantiteUIViewInstance = new EntityInstanceProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView>();
        
        /// <summary>
        /// Descripteur statique de la propriété 'Ordre'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, int?> OrdreProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, int?>("Ordre");
        
        /// <summary>
        /// Descripteur statique de la propriété 'DossierId'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid> DossierIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid>("DossierId");
        
        /// <summary>
        /// Descripteur statique de la propriété 'Valeur'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, decimal?> ValeurProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, decimal?>("Valeur");
        
        /// <summary>
        /// Descripteur statique de la propriété 'EstModifiable'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?> EstModifiableProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?>("EstModifiable");
        
        /// <summary>
        /// Descripteur statique de la propriété 'ExerciceId'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid?> ExerciceIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid?>("ExerciceId");
        
        /// <summary>
        /// Descripteur statique de la propriété 'QuantiteId'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid> QuantiteIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid>("QuantiteId");
        
        /// <summary>
        /// Descripteur statique de la propriété 'AxeId'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid> AxeIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid>("AxeId");
        
        /// <summary>
        /// Descripteur statique de la propriété 'ActiviteId'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid> ActiviteIdProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, System.Guid>("ActiviteId");
        
        /// <summary>
        /// Descripteur statique de la propriété 'EstCalculAutoSousActivite'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?> EstCalculAutoSousActiviteProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?>("EstCalculAutoSousActivite");
        
        /// <summary>
        /// Descripteur statique de la propriété 'CodeActivite'
        /// </summary>
        public static readonly EntityReferenceProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> CodeActiviteProperty = new EntityReferenceProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>("CodeActivite");
        
        /// <summary>
        /// Descripteur statique de la propriété 'EstCelluleTotal'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?> EstCelluleTotalProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?>("EstCelluleTotal");
        
        /// <summary>
        /// Descripteur statique de la propriété 'EstCelluleTotalGlobal'
        /// </summary>
        public static readonly EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?> EstCelluleTotalGlobalProperty = new EntityValueProperty<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, bool?>("EstCelluleTotalGlobal");
        
        /// <summary>
        /// Propriété 'Ordre'
        /// </summary>
        public int? Ordre
        {
            // Ordre reads through OrdreProperty, whose int? type argument matches this property,
            // so the value comes back as int? without a cast.
            get
            {
                // Because the type is nullable, null is a possible result distinct from 0, and
                // code that sorts or compares on Ordre has to handle it.
                return GetValue(OrdreProperty);
            }
            set
            {
                // The setter uses the same OrdreProperty descriptor as the getter, so both sides
                // refer to the entry named "Ordre".
                SetValue(OrdreProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'DossierId'
        /// </summary>
        public System.Guid DossierId
        {
            get
            {
                // DossierId is a non-nullable Guid, unlike ExerciceId below, so this view offers
                // no null state for it.
                return GetValue(DossierIdProperty);
            }
            set
            {
                // The value passes through DossierIdProperty without any check in this class.
                SetValue(DossierIdProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'Valeur'
        /// </summary>
        public decimal? Valeur
        {
            get
            {
                // Valeur is decimal?, so a missing value (null) stays distinct from a value of 0,
                // and the amount keeps exact base-10 digits rather than binary floating-point
                // rounding.
                return GetValue(ValeurProperty);
            }
            set
            {
                // Any decimal or null is passed straight to SetValue; no range or sign check
                // happens in this view.
                SetValue(ValeurProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'EstModifiable'
        /// </summary>
        public bool? EstModifiable
        {
            get
            {
                // EstModifiable has three states (true, false, null), so a test such as
                // EstModifiable == true treats null as not modifiable, while !EstModifiable.Value
                // would throw on null.
                return GetValue(EstModifiableProperty);
            }
            set
            {
                SetValue(EstModifiableProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'ExerciceId'
        /// </summary>
        public System.Guid? ExerciceId
        {
            get
            {
                // ExerciceId is the only nullable identifier in this view; DossierId, QuantiteId,
                // AxeId and ActiviteId are plain Guid.
                return GetValue(ExerciceIdProperty);
            }
            set
            {
                SetValue(ExerciceIdProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'QuantiteId'
        /// </summary>
        public System.Guid QuantiteId
        {
            get
            {
                // QuantiteId has the same name and Guid type as QuantiteId on
                // ColonneQuantiteUIView, so a cell's value can be compared directly with a
                // column's.
                return GetValue(QuantiteIdProperty);
            }
            set
            {
                SetValue(QuantiteIdProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'AxeId'
        /// </summary>
        public System.Guid AxeId
        {
            get
            {
                // AxeId is read through its own descriptor, independent of ActiviteId; nothing
                // here ties the two together.
                return GetValue(AxeIdProperty);
            }
            set
            {
                SetValue(AxeIdProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'ActiviteId'
        /// </summary>
        public System.Guid ActiviteId
        {
            get
            {
                // ActiviteId is a plain Guid, while the matching activity code is exposed
                // separately through the read-only CodeActivite view.
                return GetValue(ActiviteIdProperty);
            }
            set
            {
                SetValue(ActiviteIdProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'EstCalculAutoSousActivite'
        /// </summary>
        public bool? EstCalculAutoSousActivite
        {
            get
            {
                // EstCalculAutoSousActivite is a nullable flag, so callers must decide how to
                // treat null, for example by comparing with == true.
                return GetValue(EstCalculAutoSousActiviteProperty);
            }
            set
            {
                SetValue(EstCalculAutoSousActiviteProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'CodeActivite'
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView CodeActivite
        {
            // CodeActivite has only a getter, so it cannot be assigned through this view. Its
            // reference descriptor has four type arguments that link the CodeActivite entity to
            // CodeActiviteView, which is why the getter returns the view type rather than the
            // entity.
            get
            {
                return GetValue(CodeActiviteProperty);
            }
        }
        
        /// <summary>
        /// Propriété 'EstCelluleTotal'
        /// </summary>
        public bool? EstCelluleTotal
        {
            get
            {
                // EstCelluleTotal and EstCelluleTotalGlobal are separate descriptors, so nothing
                // in this class stops both, either or neither from being true.
                return GetValue(EstCelluleTotalProperty);
            }
            set
            {
                SetValue(EstCelluleTotalProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'EstCelluleTotalGlobal'
        /// </summary>
        public bool? EstCelluleTotalGlobal
        {
            get
            {
                // EstCelluleTotalGlobal is read on its own and is not derived from EstCelluleTotal
                // here, so code that needs both flags must read each one.
                return GetValue(EstCelluleTotalGlobalProperty);
            }
            set
            {
                // The setter changes only this flag; EstCelluleTotal stays as it was.
                SetValue(EstCelluleTotalGlobalProperty, value);
            }
        }
        #endregion
    }
}
