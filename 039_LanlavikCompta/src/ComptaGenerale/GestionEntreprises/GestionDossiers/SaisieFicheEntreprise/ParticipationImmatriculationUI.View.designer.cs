namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Summary for the ParticipationImmatriculationUIView view
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class ParticipationImmatriculationUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationImmatriculationUI>
    {
        /// <summary>
        /// Gets the instance of the ParticipationImmatriculationUIViewInstance entity
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationImmatriculationUI, ParticipationImmatriculationUIView> ParticipationImmatriculationUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationImmatriculationUI, ParticipationImmatriculationUIView>();

        /// <summary>
        /// Gets the description of the Siren property
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationImmatriculationUI, ParticipationImmatriculationUIView, string> SirenProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationImmatriculationUI, ParticipationImmatriculationUIView, string>("Siren");
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ParticipationImmatriculationUIView"/> class
        /// </summary>
        static ParticipationImmatriculationUIView()
        {
            SirenProperty.FilterChar = "0123456789";
            SirenProperty.MaxLength = 9;
        }

        /// <summary>
        /// Gets or sets the value of the Siren property
        /// </summary>
        public string Siren
        {
            get
            {
                return GetValue<string>(SirenProperty);
            }
            set
            {
                SetValue<string>(SirenProperty, value);
            }
        }
        
    }
}
