namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Modèle de vue des filtres complémentaires de consultation
    /// </summary>
    public class FiltreConsultationComplementaireView : EntityViewBase<FiltreConsultationComplementaire>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreConsultationComplementaire, FiltreConsultationComplementaireView> FiltreConsultationComplementaireViewInstance = new EntityInstanceProperty<FiltreConsultationComplementaire, FiltreConsultationComplementaireView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreConsultationComplementaire, FiltreConsultationComplementaireView, bool?> MvtNonLettreCompletProperty = new EntityValueProperty<FiltreConsultationComplementaire, FiltreConsultationComplementaireView, bool?>("MvtNonLettreComplet");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? MvtNonLettreComplet
        {
            get
            {
                return this.GetValue(MvtNonLettreCompletProperty);
            }

            set
            {
                this.SetValue(MvtNonLettreCompletProperty, value);
            }
        }
    }
}
