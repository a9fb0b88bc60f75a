namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationCalculsAnalytiques
{
    using System.CodeDom.Compiler;
    using System;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;


    public class FiltreConsultationCalculsAnaUIView : EntityViewBase<FiltreConsultationCalculsAnaUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreConsultationCalculsAnaUI, FiltreConsultationCalculsAnaUIView> FiltreConsultationCalculsAnaUIViewInstance = new EntityInstanceProperty<FiltreConsultationCalculsAnaUI, FiltreConsultationCalculsAnaUIView>();


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreConsultationCalculsAnaUI, FiltreConsultationCalculsAnaUIView, System.Nullable<Guid>> PeriodeIdProperty = new EntityValueProperty<FiltreConsultationCalculsAnaUI, FiltreConsultationCalculsAnaUIView, System.Nullable<Guid>>("PeriodeId");
        /// <summary>
        /// Id de la période.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Guid> PeriodeId
        {
            get
            {
                return GetValue(PeriodeIdProperty);
            }
            set
            {
                SetValue(PeriodeIdProperty, value);
            }
        }
    }
}
