using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Security;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{
    /// <summary>
    /// "View" generated class for the @name@ entity
    /// </summary>
    public partial class GEHistoriqueView : EntityViewBase<GEHistorique>
    {
        #region Property descriptors

        /// <summary>
        /// The GEHistoriqueViewInstance instance property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<GEHistorique, GEHistoriqueView> GEHistoriqueViewInstance = new EntityInstanceProperty<GEHistorique, GEHistoriqueView>();
        /// <summary>
        /// The IdProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, Guid> IdProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, Guid>("Id");
        /// <summary>
        /// The AuteurProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> AuteurProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Auteur");
        /// <summary>
        /// The DateModificationProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, Nullable<DateTime>> DateModificationProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, Nullable<DateTime>>("DateModification");
        /// <summary>
        /// The DescriptionProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> DescriptionProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Description");
        /// <summary>
        /// The NoBugProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> NoBugProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("NoBug");
        /// <summary>
        /// The VersionProperty property descriptor
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> VersionProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Version");

        #endregion

        #region Property presenters
        /// <summary>
        /// Gets or sets the Id value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
           get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Auteur value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Auteur
        {
           get
            {
                return GetValue(AuteurProperty);
            }
            set
            {
                SetValue(AuteurProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the DateModification value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateModification
        {
           get
            {
                return GetValue(DateModificationProperty);
            }
            set
            {
                SetValue(DateModificationProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Description value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Description
        {
           get
            {
                return GetValue(DescriptionProperty);
            }
            set
            {
                SetValue(DescriptionProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the NoBug value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoBug
        {
           get
            {
                return GetValue(NoBugProperty);
            }
            set
            {
                SetValue(NoBugProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Version value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Version
        {
           get
            {
                return GetValue(VersionProperty);
            }
            set
            {
                SetValue(VersionProperty, value);
            }
        }
        #endregion
    }
}
