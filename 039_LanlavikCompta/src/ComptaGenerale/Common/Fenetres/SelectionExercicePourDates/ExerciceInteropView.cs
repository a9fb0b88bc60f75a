using System;
using Lanlavik.Compta.Common.Liste;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres.SelectionExercicePourDates
{
    /// <summary>
    /// Représentation visuelle d'un exercice comptable.
    /// </summary>
    public class ExerciceInteropView : Lanlavik.Windows.Data.EntityViewBase<ExerciceInterop>
    {
        #region Propriétés & Champs mappés sur l'entité métier
        /// <summary>
        /// Clé technique de l'exercice
        /// </summary>
        public int CodeExercice
        {
            // The getter and setter go through the static property description, so the value is
            // read from and written to the wrapped ExerciceInterop entity rather than a field of
            // this view.
            get { return GetValue(CodeExerciceProperty); }
            set { SetValue(CodeExerciceProperty, value); }
        }

        /// <summary>
        /// Le code alphanumérique de l'exercice
        /// </summary>
        public string CodeAlpha
        {
            // Holds the alphanumeric code as a string and may be null, whereas CodeExercice is the
            // int technical key used to identify the year.
            get { return GetValue(CodeAlphaProperty); }
            set { SetValue(CodeAlphaProperty, value); }            
        }

        /// <summary>
        /// La date de début de l'exercice.
        /// </summary>
        public DateTime DateDebut
        {
            // DateDebut and DateFin are stored separately, and nothing in this view checks that
            // the start date comes before or equals the end date.
            get { return GetValue(DateDebutProperty); }
            set { SetValue(DateDebutProperty, value); }
        }
        /// <summary>
        /// La date de fin de l'exercice.
        /// </summary>
        public DateTime DateFin
        {
            // The end date is a plain DateTime with no time-of-day rule applied here, so
            // comparisons against it depend on what the entity holds.
            get { return GetValue(DateFinProperty); }
            set { SetValue(DateFinProperty, value); }
        }

        /// <summary>
        /// Le nombre total d'écritures dans l'exercice
        /// </summary>
        public int NombreEcritures
        {
            // NombreEcritures counts entries while NombreMouvements counts lines in every state,
            // so the two counts are expected to differ.
            get { return GetValue(NombreEcrituresProperty); }
            set { SetValue(NombreEcrituresProperty, value); }
        }

        /// <summary>
        /// Le nombre total de lignes dans l'exercice tous états confondus.
        /// </summary>
        public int NombreMouvements
        {
            // Each count is an int read straight from the entity, and this view neither computes
            // nor caches it.
            get { return GetValue(NombreMouvementsProperty); }
            set { SetValue(NombreMouvementsProperty, value); }
        }

        /// <summary>
        /// La devise principale de l'exercice.
        /// Stocké en tant que chaîne de caractère pour des raisons de performance.
        /// </summary>
        public string Devise
        {
            // Kept as a string to match the entity, so any conversion to a currency type is left
            // to the caller.
            get { return GetValue(DeviseProperty); }
            set { SetValue(DeviseProperty, value); }            
        }

        /// <summary>
        /// Indique que l'exercice a été reporté avec le report période à période en comptabilité
        /// (et donc clos en période 0).
        /// </summary>
        public bool ANouveauReporte
        {
            // Per its summary, a true value also means the year is closed in period 0, which is a
            // separate flag from ExerciceClos.
            get { return GetValue(ANouveauReporteProperty); }
            set { SetValue(ANouveauReporteProperty, value); }            
        }

        /// <summary>
        /// Indique que l'exercice est visé.
        /// </summary>
        public bool Vise
        {
            // Vise is independent of the closing flags, so a year can be marked as visé without
            // being closed.
            get { return GetValue(ViseProperty); }
            set { SetValue(ViseProperty, value); }
        }

        /// <summary>
        /// Indique que l'exercice comptable (ou l'exercice d'ouverture) a été clos.
        /// </summary>
        public bool ExerciceClos
        {
            // General closing is tracked separately from the fixed-asset and stock closings, so
            // each flag must be checked on its own.
            get { return GetValue(ExerciceClosProperty); }
            set { SetValue(ExerciceClosProperty, value); }            
        }

        /// <summary>
        /// Indique que l'exercice comptable (ou l'exercice d'ouverture) des immos a été clos.
        /// </summary>
        public bool ExerciceImmoClos
        {
            // Fixed-asset closing is a separate flag, and ExerciceClos being true does not imply
            // this one is true.
            get { return GetValue(ExerciceImmoClosProperty); }
            set { SetValue(ExerciceImmoClosProperty, value); }            
        }

        /// <summary>
        /// Indique que l'exercice comptable (ou l'exercice d'ouverture) des stocks a été clos.
        /// </summary>
        public bool ExerciceStockClos
        {
            // Stock closing is a separate flag, and ExerciceClos being true does not imply this
            // one is true.
            get { return GetValue(ExerciceStockClosProperty); }
            set { SetValue(ExerciceStockClosProperty, value); }            
        }

        /// <summary>
        /// Indicateur signifiant que l'exercice est reporté.
        /// </summary>
        public bool Archive
        {
            // The name Archive and its summary differ, so go by the entity field "Archive" that
            // the property description is bound to.
            get { return GetValue(ArchiveProperty); }
            set { SetValue(ArchiveProperty, value); }
        }

        /// <summary>
        /// Indique que l'exercice a des liaisons dans le programme de travail.
        /// </summary>
        public bool AvecProgrammeTravail
        {
            // Read from the entity like the other flags, and this view never derives it.
            get { return GetValue(AvecProgrammeTravailProperty); }
            set { SetValue(AvecProgrammeTravailProperty, value); }
        }
        #endregion
        
        /// <summary>
        /// Instance ne pouvant pas être modifiée de ExerciceInteropView.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ExerciceInterop, ExerciceInteropView> ExerciceInteropViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ExerciceInterop, ExerciceInteropView>();

        //Wrappers pour la liste des propriétés de ExerciceInterop.
        /// <summary>Propriété CodeExercice de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, int> CodeExerciceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, int>("CodeExercice");

        /// <summary>Propriété CodeAlpha de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, string> CodeAlphaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, string>("CodeAlpha");

        /// <summary>Propriété DateDebut de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, DateTime> DateDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, DateTime>("DateDebut");

        /// <summary>Propriété DateFin de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, DateTime> DateFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, DateTime>("DateFin");

        /// <summary>Propriété NombreEcritures de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, int> NombreEcrituresProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, int>("NombreEcritures");

        /// <summary>Propriété NombreMouvements de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, int> NombreMouvementsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, int>("NombreMouvements");

        /// <summary>Propriété Devise de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, string> DeviseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, string>("Devise");

        /// <summary>Propriété ANouveauReporte de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool> ANouveauReporteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool>("ANouveauReporte");

        /// <summary>Propriété Vise de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool> ViseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool>("Vise");

        /// <summary>Propriété ExerciceClos de l'entité ExerciceInterop</summary>        
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool> ExerciceClosProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool>("ExerciceClos");

        /// <summary>Propriété ExerciceImmoClos de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool> ExerciceImmoClosProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool>("ExerciceImmoClos");

        /// <summary>Propriété ExerciceStockClos de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool> ExerciceStockClosProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool>("ExerciceStockClos");

        /// <summary>Propriété Archive de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool> ArchiveProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool>("Archive");

        /// <summary>Propriété AvecProgrammeTravail de l'entité ExerciceInterop</summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool> AvecProgrammeTravailProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ExerciceInterop, ExerciceInteropView, bool>("AvecProgrammeTravail");
    }
}
