namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Vue associée à l'entité IntervalleDetailStreaming.
    /// </summary>
    public class IntervalleDetailStreamingView : EntityViewBase<IntervalleDetailStreaming>
    {
        /// <summary>Description de l'instance de la propriété IntervalleDetailStreamingViewInstance</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<IntervalleDetailStreaming, IntervalleDetailStreamingView> IntervalleDetailStreamingViewInstance = new EntityInstanceProperty<IntervalleDetailStreaming, IntervalleDetailStreamingView>();

        /// <summary>Description de la propriété Ordre</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleDetailStreaming, IntervalleDetailStreamingView, Nullable<short>> OrdreProperty = new EntityValueProperty<IntervalleDetailStreaming, IntervalleDetailStreamingView, Nullable<short>>("Ordre");

        /// <summary>Description de la propriété CompteDebut</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleDetailStreaming, IntervalleDetailStreamingView, System.String> CompteDebutProperty = new EntityValueProperty<IntervalleDetailStreaming, IntervalleDetailStreamingView, System.String>("CompteDebut");

        /// <summary>Description de la propriété CompteFin</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleDetailStreaming, IntervalleDetailStreamingView, System.String> CompteFinProperty = new EntityValueProperty<IntervalleDetailStreaming, IntervalleDetailStreamingView, System.String>("CompteFin");

        /// <summary>
        /// Obtient la valeur de Ordre affectée à cette instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #region Ordre GeneratorEnd
        public Nullable<short> Ordre
        {
            get
            {
                return this.GetValue(OrdreProperty);
            }

            set
            {
                this.SetValue(OrdreProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Obtient la valeur de CompteDebut affectée à cette instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #region CompteDebut GeneratorEnd
        public System.String CompteDebut
        {
            get
            {
                return this.GetValue(CompteDebutProperty);
            }

            set
            {
                this.SetValue(CompteDebutProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Obtient la valeur de CompteFin affectée à cette instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #region CompteFin GeneratorEnd
        public System.String CompteFin
        {
            get
            {
                return this.GetValue(CompteFinProperty);
            }

            set
            {
                this.SetValue(CompteFinProperty, value);
            }
        }
        #endregion
    }
}
