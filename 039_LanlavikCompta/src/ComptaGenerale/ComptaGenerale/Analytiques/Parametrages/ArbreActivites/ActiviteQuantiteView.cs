using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Controls;
using Lanlavik;
using Lanlavik.Compta.Common.Entities;
using v10 = Lanlavik.Windows.Controls;
using v40 = Lanlavik.Windows.Themes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites
{
    /// <summary>
    /// Generated E-View for Entity <see cref="ActiviteQuantite"/>.
    /// </summary>
    /// <remarks>Generated file</remarks>
    public class ActiviteQuantiteView : EntityViewBase<ActiviteQuantite>
    {
        #region VIEW INSTANCE

        /// <summary>
        /// Describes the extra information about the instance of the entity view depending on the instance in the <see cref="ActiviteQuantiteView"/>.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ActiviteQuantite, ActiviteQuantiteView> ActiviteQuantiteViewInstance = new EntityInstanceProperty<ActiviteQuantite, ActiviteQuantiteView>();

        #endregion

	
        #region PROPERTIES

        #region DOMAIN PROPERTIES

        /// <summary>
        /// Describes the "ExerciceId" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> ExerciceIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("ExerciceId");

        /// <summary>
        /// Gets or sets the value in the "ExerciceId" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get { return GetValue<Guid>(ExerciceIdProperty); }
            set { SetValue<Guid>(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// Describes the "ActiviteId" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> ActiviteIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("ActiviteId");

        /// <summary>
        /// Gets or sets the value in the "ActiviteId" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ActiviteId
        {
            get { return GetValue<Guid>(ActiviteIdProperty); }
            set { SetValue<Guid>(ActiviteIdProperty, value); }
        }

        /// <summary>
        /// Describes the "QuantiteId" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> QuantiteIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("QuantiteId");

        /// <summary>
        /// Gets or sets the value in the "QuantiteId" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid QuantiteId
        {
            get { return GetValue<Guid>(QuantiteIdProperty); }
            set { SetValue<Guid>(QuantiteIdProperty, value); }
        }

        /// <summary>
        /// Describes the "AxeId" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> AxeIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("AxeId");

        /// <summary>
        /// Gets or sets the value in the "AxeId" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid AxeId
        {
            get { return GetValue<Guid>(AxeIdProperty); }
            set { SetValue<Guid>(AxeIdProperty, value); }
        }

        /// <summary>
        /// Describes the "EstCumulAutoSousActivite" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Boolean?> EstCumulAutoSousActiviteProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Boolean?>("EstCumulAutoSousActivite");

        /// <summary>
        /// Gets or sets the value in the "EstCumulAutoSousActivite" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? EstCumulAutoSousActivite
        {
            get { return GetValue<Boolean?>(EstCumulAutoSousActiviteProperty); }
            set { SetValue<Boolean?>(EstCumulAutoSousActiviteProperty, value); }
        }

        /// <summary>
        /// Describes the "Ordre" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Int32?> OrdreProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Int32?>("Ordre");

        /// <summary>
        /// Gets or sets the value in the "Ordre" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Int32? Ordre
        {
            get { return GetValue<Int32?>(OrdreProperty); }
            set { SetValue<Int32?>(OrdreProperty, value); }
        }

        /// <summary>
        /// Describes the "DossierId" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid> DossierIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Guid>("DossierId");

        /// <summary>
        /// Gets or sets the value in the "DossierId" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        /// <summary>
        /// Describes the "Valeur" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Decimal?> ValeurProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, Decimal?>("Valeur");

        /// <summary>
        /// Gets or sets the value in the "Valeur" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? Valeur
        {
            get { return GetValue<Decimal?>(ValeurProperty); }
            set { SetValue<Decimal?>(ValeurProperty, value); }
        }
        #endregion
        #endregion
        #region HIDDEN AND DEFAULT REGION
        #endregion
    }
}
