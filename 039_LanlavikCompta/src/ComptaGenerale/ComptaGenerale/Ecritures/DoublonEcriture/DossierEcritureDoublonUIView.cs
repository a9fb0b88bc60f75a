namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class DossierEcritureDoublonUIView : EntityViewBase<DossierEcritureDoublonUI>
    {
        #region Properties

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }
            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return this.GetValue(DomaineIdProperty);
            }
            set
            {
                this.SetValue(DomaineIdProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }
            set
            {
                this.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<EcritureDoublonUIView> ListeEcritureDoublonUI
        {
            get
            {
                return this.GetValue(ListeEcritureDoublonUIProperty);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture.FiltreDoublonEcritureView Filtre
        {
            get
            {
                return this.GetValue(FiltreProperty);
            }
        }

        #endregion

        #region Property descriptions

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView> DossierEcritureDoublonUIViewInstance = new EntityInstanceProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, System.Guid> DossierIdProperty = new EntityValueProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, System.Guid>("DossierId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, System.Nullable<int>>("DomaineId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, string> CodeProperty = new EntityValueProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, EcritureDoublonUI, EcritureDoublonUIView> ListeEcritureDoublonUIProperty = new EntityListProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, EcritureDoublonUI, EcritureDoublonUIView>("ListeEcritureDoublonUI");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreDoublonEcriture, FiltreDoublonEcritureView> FiltreProperty = new EntityReferenceProperty<DossierEcritureDoublonUI, DossierEcritureDoublonUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreDoublonEcriture, FiltreDoublonEcritureView>("Filtre");

        #endregion
    }
}
