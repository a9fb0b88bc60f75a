/*
 * Exposes one column of the quantity list as a view over a ColonneQuantiteUI entity. Static
 * descriptors name each property and its type, and the instance properties read and write through
 * the base class's GetValue and SetValue using those descriptors. The class is partial: its other
 * declaration adds a read-only EstExerciceAnterieur. That property passes this view's TypeExercice
 * to ValeurQuantiteRules.EstExerciceAnterieur on every read, so its result follows TypeExercice
 * with nothing cached. Every property declared here has both a getter and a setter.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite
{
    /// <summary>
    /// Vue représentant une colonne de modèle de quantité affichée dans la liste
    /// </summary>
    public partial class ColonneQuantiteUIView : EntityViewBase<ColonneQuantiteUI>
    {
        #region populated by EntityViewCodeDomGenerator
        
        /// <summary>
        /// Descripteur statique de l'objet instance de l'entité
        /// </summary>
        public static readonly EntityInstanceProperty<ColonneQuantiteUI, ColonneQuantiteUIView> ColonneQuantiteUIViewInstance = new EntityInstanceProperty<ColonneQuantiteUI, ColonneQuantiteUIView>();
        
        /// <summary>
        /// Descripteur statique de la propriété 'EstModifieeParForcageUtilisateur'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?> EstModifieeParForcageUtilisateurProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?>("EstModifieeParForcageUtilisateur");
        
        /// <summary>
        /// Descripteur statique de la propriété 'EstQuantiteCalculee'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?> EstQuantiteCalculeeProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?>("EstQuantiteCalculee");
        
        /// <summary>
        /// Descripteur statique de la propriété 'EstQuantiteCumulable'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?> EstQuantiteCumulableProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?>("EstQuantiteCumulable");
        
        /// <summary>
        /// Descripteur statique de la propriété 'EstQuantiteModifiable'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?> EstQuantiteModifiableProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?>("EstQuantiteModifiable");
        
        /// <summary>
        /// Descripteur statique de la propriété 'ExisteLienQuantiteSurDossier'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?> ExisteLienQuantiteSurDossierProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, bool?>("ExisteLienQuantiteSurDossier");
        
        /// <summary>
        /// Descripteur statique de la propriété 'Format'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, string> FormatProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, string>("Format");
        
        /// <summary>
        /// Descripteur statique de la propriété 'Libelle'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, string> LibelleProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, string>("Libelle");
        
        /// <summary>
        /// Descripteur statique de la propriété 'Ordre'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, int?> OrdreProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, int?>("Ordre");
        
        /// <summary>
        /// Descripteur statique de la propriété 'QuantiteId'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, System.Guid> QuantiteIdProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, System.Guid>("QuantiteId");
        
        /// <summary>
        /// Descripteur statique de la propriété 'TypeExercice'
        /// </summary>
        public static readonly EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeExercice> TypeExerciceProperty = new EntityValueProperty<ColonneQuantiteUI, ColonneQuantiteUIView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeExercice>("TypeExercice");
        
        /// <summary>
        /// Propriété 'EstModifieeParForcageUtilisateur'
        /// </summary>
        public bool? EstModifieeParForcageUtilisateur
        {
            // EstModifieeParForcageUtilisateur is a bool? with three states, so null must be
            // handled separately from false by any caller.
            get
            {
                return GetValue(EstModifieeParForcageUtilisateurProperty);
            }
            set
            {
                // Setting this flag has no effect on the other flags in this class, since each one
                // writes through its own descriptor.
                SetValue(EstModifieeParForcageUtilisateurProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'EstQuantiteCalculee'
        /// </summary>
        public bool? EstQuantiteCalculee
        {
            get
            {
                // EstQuantiteCalculee is stored independently of EstQuantiteModifiable; no rule in
                // this view links a calculated quantity to whether it can be edited.
                return GetValue(EstQuantiteCalculeeProperty);
            }
            set
            {
                SetValue(EstQuantiteCalculeeProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'EstQuantiteCumulable'
        /// </summary>
        public bool? EstQuantiteCumulable
        {
            get
            {
                // EstQuantiteCumulable is read as is, with no derivation from the other flags.
                return GetValue(EstQuantiteCumulableProperty);
            }
            set
            {
                SetValue(EstQuantiteCumulableProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'EstQuantiteModifiable'
        /// </summary>
        public bool? EstQuantiteModifiable
        {
            get
            {
                // EstQuantiteModifiable is nullable, so a check such as EstQuantiteModifiable ==
                // true treats null as not modifiable.
                return GetValue(EstQuantiteModifiableProperty);
            }
            set
            {
                SetValue(EstQuantiteModifiableProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'ExisteLienQuantiteSurDossier'
        /// </summary>
        public bool? ExisteLienQuantiteSurDossier
        {
            get
            {
                // ExisteLienQuantiteSurDossier is another independent nullable flag, read through
                // its own descriptor.
                return GetValue(ExisteLienQuantiteSurDossierProperty);
            }
            set
            {
                SetValue(ExisteLienQuantiteSurDossierProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'Format'
        /// </summary>
        public string Format
        {
            get
            {
                // Format is a string that may be null, and this view does not check its content.
                return GetValue(FormatProperty);
            }
            set
            {
                // Any string, including null, is handed to SetValue unchanged.
                SetValue(FormatProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'Libelle'
        /// </summary>
        public string Libelle
        {
            get
            {
                // Libelle is read as is; this class applies no trimming or default.
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'Ordre'
        /// </summary>
        public int? Ordre
        {
            get
            {
                // This Ordre descriptor is a different static field from the one on
                // CelluleValeurQuantiteUIView, typed to ColonneQuantiteUI, even though both carry
                // the name "Ordre".
                return GetValue(OrdreProperty);
            }
            set
            {
                SetValue(OrdreProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'QuantiteId'
        /// </summary>
        public System.Guid QuantiteId
        {
            get
            {
                // QuantiteId is the same Guid type as QuantiteId on the cell view, which lets a
                // column and a cell be matched by equality.
                return GetValue(QuantiteIdProperty);
            }
            set
            {
                SetValue(QuantiteIdProperty, value);
            }
        }
        
        /// <summary>
        /// Propriété 'TypeExercice'
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypeExercice TypeExercice
        {
            get
            {
                // TypeExercice is a non-nullable enum, and this getter is the value that
                // EstExerciceAnterieur passes to ValeurQuantiteRules on each read.
                return GetValue(TypeExerciceProperty);
            }
            set
            {
                // Changing TypeExercice here changes what EstExerciceAnterieur returns on its next
                // read, since that property recomputes from this value every time.
                SetValue(TypeExerciceProperty, value);
            }
        }
        #endregion
    }
}
