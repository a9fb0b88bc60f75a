using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActivite
{
    /// <summary>
    /// <b>View</b> designer file for <see cref="RepartitionActiviteUI"/>.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class RepartitionActiviteUIView : Lanlavik.Windows.Data.EntityViewBase<RepartitionActiviteUI>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionActivite
    {
        #region Properties

        #region Specific to the EntityInstanceProperty

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RepartitionActiviteUI, RepartitionActiviteUIView> RepartitionActiviteUIViewInstance = new EntityInstanceProperty<RepartitionActiviteUI, RepartitionActiviteUIView>();

        #endregion

        #region Specific to the EntityDescriptorProperty. Do not modify the name of the properties, as they are used in the PropertyComparer.

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.Guid> ActiviteARepartirIdProperty = new EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.Guid>("ActiviteARepartirId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<RepartitionActiviteUI, RepartitionActiviteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView> CodeActiviteProperty = new EntityReferenceProperty<RepartitionActiviteUI, RepartitionActiviteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>("CodeActivite");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.Nullable<System.Boolean>> EstReporteeExerciceSuivantProperty = new EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.Nullable<System.Boolean>>("EstReporteeExerciceSuivant");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.Guid> IdProperty = new EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.String> LibelleProperty = new EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.String>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.Nullable<System.Int32>> OrdreProperty = new EntityValueProperty<RepartitionActiviteUI, RepartitionActiviteUIView, System.Nullable<System.Int32>>("Ordre");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<RepartitionActiviteUI, RepartitionActiviteUIView, SaisieRepartitionAnalytiqueUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.SaisieRepartitionAnalytiqueUIView> SaisieRepartitionAnalytiqueProperty = new EntityReferenceProperty<RepartitionActiviteUI, RepartitionActiviteUIView, SaisieRepartitionAnalytiqueUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.SaisieRepartitionAnalytiqueUIView>("SaisieRepartitionAnalytique");

        /// <summary>
        /// Identifier of the associated activity
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ActiviteARepartirId
        {
            get
            {
                return GetValue<System.Guid>(ActiviteARepartirIdProperty);
            }
            set
            {
                SetValue<System.Guid>(ActiviteARepartirIdProperty, value);
            }
        }

        /// <summary>
        /// Analytical code description associated with the breakdown
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView CodeActivite
        {
            get
            {
                return GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views.CodeActiviteView>(CodeActiviteProperty);
            }
        }

        /// <summary>
        /// Indicates if the breakdown is carried forward to the next fiscal year (default value True)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstReporteeExerciceSuivant
        {
            get
            {
                return GetValue<System.Nullable<System.Boolean>>(EstReporteeExerciceSuivantProperty);
            }
            set
            {
                SetValue<System.Nullable<System.Boolean>>(EstReporteeExerciceSuivantProperty, value);
            }
        }

        /// <summary>
        /// Identifier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue<System.Guid>(IdProperty);
            }
            set
            {
                SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// Provides the label of the breakdown
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Libelle
        {
            get
            {
                return GetValue<System.String>(LibelleProperty);
            }
            set
            {
                SetValue<System.String>(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Provides the order in which the breakdown will be taken into account during the reporting algorithm
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int32> Ordre
        {
            get
            {
                return GetValue<System.Nullable<System.Int32>>(OrdreProperty);
            }
            set
            {
                SetValue<System.Nullable<System.Int32>>(OrdreProperty, value);
            }
        }

        /// <summary>
        /// ActivityBreakdown of the analytical entry
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.SaisieRepartitionAnalytiqueUIView SaisieRepartitionAnalytique
        {
            get
            {
                return GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.SaisieRepartitionAnalytiqueUIView>(SaisieRepartitionAnalytiqueProperty);
            }
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RepartitionActiviteUIView"/> class.
        /// </summary>
        public RepartitionActiviteUIView()
        {
            RepartitionActiviteUIViewInstance.Validating += RepartitionActiviteUIViewInstance_Validating;
        }

        #endregion
    }
}
