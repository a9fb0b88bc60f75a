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
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using v10 = Lanlavik.Windows.Controls;
using v40 = Lanlavik.Windows.Themes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites
{
    /// <summary>
    /// Generated E-View for Entity <see cref="LigneGroupeActivite"/>.
    /// </summary>
    /// <remarks>Generated file</remarks>
    public class LigneGroupeActiviteView : EntityViewBase<LigneGroupeActivite>
    {
        #region VIEW INSTANCE

        /// <summary>
        /// Describes the extra information about the instance of the entity view depending on the instance in the <see cref="LigneGroupeActiviteView"/>.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LigneGroupeActivite, LigneGroupeActiviteView> LigneGroupeActiviteViewInstance = new EntityInstanceProperty<LigneGroupeActivite, LigneGroupeActiviteView>();

        #endregion

	
        #region PROPERTIES

        #region DOMAIN PROPERTIES

        /// <summary>
        /// Describes the "ActiviteId" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Nullable<Guid>> ActiviteIdProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Nullable<Guid>>("ActiviteId");

        /// <summary>
        /// Gets or sets the value in the "ActiviteId" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> ActiviteId
        {
            get { return GetValue<Nullable<Guid>>(ActiviteIdProperty); }
            set { SetValue<Nullable<Guid>>(ActiviteIdProperty, value); }
        }

        /// <summary>
        /// Describes the "Pourcentage" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Nullable<Decimal>> PourcentageProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Nullable<Decimal>>("Pourcentage");

        /// <summary>
        /// Gets or sets the value in the "Pourcentage" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Decimal> Pourcentage
        {
            get { return GetValue<Nullable<Decimal>>(PourcentageProperty); }
            set { SetValue<Nullable<Decimal>>(PourcentageProperty, value); }
        }

        /// <summary>
        /// Describes the "Ordre" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Nullable<Int32>> OrdreProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, Nullable<Int32>>("Ordre");

        /// <summary>
        /// Gets or sets the value in the "Ordre" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Int32> Ordre
        {
            get { return GetValue<Nullable<Int32>>(OrdreProperty); }
            set { SetValue<Nullable<Int32>>(OrdreProperty, value); }
        }

        /// <summary>
        /// Describes the "RadicalCodeActivite" field.
        /// </summary>
        /// <value>Property Descriptor</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<LigneGroupeActivite, LigneGroupeActiviteView, CodeActivite, CodeActiviteView> RadicalCodeActiviteProperty = new EntityReferenceProperty<LigneGroupeActivite, LigneGroupeActiviteView, CodeActivite, CodeActiviteView>("RadicalCodeActivite");

        /// <summary>
        /// Gets the value in the "RadicalCodeActivite" field.
        /// </summary>
        /// <value>
        /// The field value.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView RadicalCodeActivite
        {
            get { return GetValue<CodeActiviteView>(RadicalCodeActiviteProperty); }
        }
        #endregion
        #endregion
        #region HIDDEN AND DEFAULT REGION
        #endregion
    }
}
