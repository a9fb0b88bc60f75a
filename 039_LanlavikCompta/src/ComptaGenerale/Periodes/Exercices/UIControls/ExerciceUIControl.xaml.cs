using System.Windows;

using Lanlavik.Windows.Controls;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIControls
{
    /// <summary>
    /// Interaction logic for ExerciceUIControl.xaml
    /// </summary>
    public partial class ExerciceUIControl : UIControl
    {
        /// <summary>
        /// Date de début de l'exercice
        /// </summary>
        public static readonly DependencyProperty DateDebutExerciceProperty =
            DependencyProperty.Register("DateDebutExercice", typeof(System.DateTime?), typeof(ExerciceUIControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Date de fin de l'exercice
        /// </summary>
        public static readonly DependencyProperty DateFinExerciceProperty =
            DependencyProperty.Register("DateFinExercice", typeof(System.DateTime?), typeof(ExerciceUIControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Code alpha de l'exercice
        /// </summary>
        public static readonly DependencyProperty CodeAlphaExerciceProperty =
            DependencyProperty.Register("CodeAlphaExercice", typeof(string), typeof(ExerciceUIControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Acces en lecture/modification à la date de début de l'exercice
        /// </summary>
        public static readonly DependencyProperty DateDebutExerciceAccesProperty =
            DependencyProperty.Register("DateDebutExerciceAcces",
                typeof(RightType),
                typeof(ExerciceUIControl),
                new UIPropertyMetadata(RightType.ReadOnly));

        /// <summary>
        /// Acces en lecture/modification à la date de fin de l'exercice
        /// </summary>
        public static readonly DependencyProperty DateFinExerciceAccesProperty =
            DependencyProperty.Register("DateFinExerciceAcces",
                typeof(RightType),
                typeof(ExerciceUIControl),
                new UIPropertyMetadata(RightType.Update));

        /// <summary>
        /// Acces en lecture/modification au code alpha de l'exercice
        /// </summary>
        public static readonly DependencyProperty CodeAlphaExerciceAccesProperty =
            DependencyProperty.Register("CodeAlphaExerciceAcces",
                typeof(RightType),
                typeof(ExerciceUIControl),
                new UIPropertyMetadata(RightType.Update));

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ExerciceUIControl()
        {
            // InitializeComponent must run first, since the named fields used below are null until
            // the XAML is loaded.
            this.InitializeComponent();

            // Each inner field gets this control as its DataContext so the data links below
            // resolve against the dependency properties declared here, not against the view model
            // inherited from the parent.
            this.xDateDebutExercice.DataContext = this;
            this.xDateFinExercice.DataContext = this;
            this.xCodeAlphaExercice.DataContext = this;

            // The links tie the picker and text box values to this control's properties, which
            // bind two-way by default, so a user edit flows back to whatever the host binds them
            // to.
            CreateDataLink(this.xDateDebutExercice, ExtendedDatePicker.SelectedDateProperty, "DateDebutExercice");
            CreateDataLink(this.xDateFinExercice, ExtendedDatePicker.SelectedDateProperty, "DateFinExercice");
            CreateDataLink(this.xCodeAlphaExercice, ExtendedTextBox.TextProperty, "CodeAlphaExercice");
        }

        /// <summary>
        /// Date de début de l'exercice
        /// </summary>
        public System.DateTime? DateDebutExercice
        {
            // The value stays null until a date is picked or bound, so callers must handle an
            // empty start date.
            get { return (System.DateTime?)GetValue(DateDebutExerciceProperty); }
            set { SetValue(DateDebutExerciceProperty, value); }
        }

        /// <summary>
        /// Date de fin de l'exercice
        /// </summary>
        public System.DateTime? DateFinExercice
        {
            get { return (System.DateTime?)GetValue(DateFinExerciceProperty); }
            set { SetValue(DateFinExerciceProperty, value); }
        }

        /// <summary>
        /// Code alpha de l'exercice
        /// </summary>
        public string CodeAlphaExercice
        {
            // The alpha code is null by default, not an empty string, until text is entered or
            // bound.
            get { return (string)GetValue(CodeAlphaExerciceProperty); }
            set { SetValue(CodeAlphaExerciceProperty, value); }
        }

        /// <summary>
        /// Acces en lecture/modification à la date de début de l'exercice
        /// </summary>
        public RightType DateDebutExerciceAcces
        {
            // The start date defaults to Read while the end date and alpha code default to Write,
            // so a host must set this explicitly to Write for the start date to be editable.
            get { return (RightType)GetValue(DateDebutExerciceAccesProperty); }
            set { SetValue(DateDebutExerciceAccesProperty, value); }
        }

        /// <summary>
        /// Acces en lecture/modification à la date de fin de l'exercice
        /// </summary>
        public RightType DateFinExerciceAcces
        {
            get { return (RightType)GetValue(DateFinExerciceAccesProperty); }
            set { SetValue(DateFinExerciceAccesProperty, value); }
        }

        /// <summary>
        /// Acces en lecture/modification au code alpha de l'exercice
        /// </summary>
        public RightType CodeAlphaExerciceAcces
        {
            get { return (RightType)GetValue(CodeAlphaExerciceAccesProperty); }
            set { SetValue(CodeAlphaExerciceAccesProperty, value); }
        }
    }
}
