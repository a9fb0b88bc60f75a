namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcri
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Vue associée à l'entité ConsultationRechEcriUI.
    /// </summary>
    public class ConsultationRechEcriUIView : EntityViewBase<ConsultationRechEcriUI>
    {
        /// <summary>Description de l'instance de la propriété ConsultationRechEcriUIViewInstance</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConsultationRechEcriUI, ConsultationRechEcriUIView> ConsultationRechEcriUIViewInstance = new EntityInstanceProperty<ConsultationRechEcriUI, ConsultationRechEcriUIView>();

        /// <summary>Description de la propriété Key</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationRechEcriUI, ConsultationRechEcriUIView, Guid> KeyProperty = new EntityValueProperty<ConsultationRechEcriUI, ConsultationRechEcriUIView, Guid>("Key");

        /// <summary>Description de la propriété ParamAffichage</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ConsultationRechEcriUI, ConsultationRechEcriUIView, ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView> ParamAffichageProperty = new EntityReferenceProperty<ConsultationRechEcriUI, ConsultationRechEcriUIView, ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView>("ParamAffichage");

        /// <summary>Description de la propriété ListeMvt</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ConsultationRechEcriUI, ConsultationRechEcriUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView> ListeMvtProperty = new EntityListProperty<ConsultationRechEcriUI, ConsultationRechEcriUIView, LigneConsultationMvtUI, LigneConsultationMvtUIView>("ListeMvt");

        /// <summary>
        /// Obtient la valeur de Key affectée à cette instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #region Key GeneratorEnd
        public System.Guid Key
        {
            get
            {
                return this.GetValue(KeyProperty);
            }

            set
            {
                this.SetValue(KeyProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Obtient la valeur de ParamAffichage affectée à cette instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #region ParamAffichage GeneratorEnd
        public ParamVisuelConsultationMvtUIView ParamAffichage
        {
            get
            {
                return this.GetValue(ParamAffichageProperty);
            }
        }
        #endregion

        /// <summary>
        /// Obtient la valeur de ListeMvt affectée à cette instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #region ListeMvt GeneratorEnd
        public ListView<LigneConsultationMvtUIView> ListeMvt
        {
            get
            {
                return this.GetValue(ListeMvtProperty);
            }
        }
        #endregion
    }
}
