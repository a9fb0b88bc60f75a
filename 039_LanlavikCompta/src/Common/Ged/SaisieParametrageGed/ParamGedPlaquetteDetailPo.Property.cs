using System;
using Lanlavik.Compta.Common.UIEntities;using Lanlavik.Compta.Common;using Lanlavik.Compta.Common.Entities;

namespace Lanlavik.Compta.Common.Ged.SaisieParametrageGed
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows;
	using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Controls.Primitives;
    
    
    // ----------------------------------------------------------------------
    /// <summary>
    ///    Entity Editor type of <see cref="ParamGedPlaquetteDetailPo"/>.
    /// </summary>
    // ------------------ by EntityPo Generation tool [version 25.20.9.0]
    public partial class ParamGedPlaquetteDetailView
         : EntityViewBase<ParamGedPlaquetteDetail>
    {
        #region static properties 

        /// <summary>Define input entity property for current view.</summary>
        /// <remarks>This field is entity input property. It is used instead of Business Object directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView> ParamGedPlaquetteDetailViewInstance = new EntityInstanceProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView>();
    
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, System.Guid> IdProperty = new EntityValueProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, System.Guid>(nameof(ParamGedPlaquetteDetail.Id));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, System.String> CodePlaquetteProperty = new EntityValueProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, System.String>(nameof(ParamGedPlaquetteDetail.CodePlaquette));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, System.String> LibellePlaquetteProperty = new EntityValueProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, System.String>(nameof(ParamGedPlaquetteDetail.LibellePlaquette));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, Lanlavik.Compta.Common.EnumOrigineParametrage> OriginePlaquetteProperty = new EntityValueProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, Lanlavik.Compta.Common.EnumOrigineParametrage>(nameof(ParamGedPlaquetteDetail.OriginePlaquette));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView> DonneesProperty = new EntityReferenceProperty<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView, ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView>(nameof(ParamGedPlaquetteDetail.Donnees));
        

    
        #endregion static properties
        #region static methods
        #endregion static methods
    
        #region instance properties
        

        /// <summary>
        /// The detail view adds no validation of its own. Id passes straight through its
        /// descriptor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
			{
                return this.GetValue<System.Guid>(IdProperty);
            }
			set
			{
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// The code is a plain string through the descriptor. Nothing here checks for empty, null
        /// or duplicate codes.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodePlaquette
        {
            get
			{
                return this.GetValue<System.String>(CodePlaquetteProperty);
            }
			set
			{
                this.SetValue<System.String>(CodePlaquetteProperty, value);
            }
        }

        /// <summary>
        /// The label is stored as given, with no length or emptiness rule applied in this view.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibellePlaquette
        {
            get
			{
                return this.GetValue<System.String>(LibellePlaquetteProperty);
            }
			set
			{
                this.SetValue<System.String>(LibellePlaquetteProperty, value);
            }
        }

        /// <summary>
        /// The origin is kept separately on each detail, so a detail can differ from the origin of
        /// its parent settings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.EnumOrigineParametrage OriginePlaquette
        {
            get
			{
                return this.GetValue<Lanlavik.Compta.Common.EnumOrigineParametrage>(OriginePlaquetteProperty);
            }
			set
			{
                this.SetValue<Lanlavik.Compta.Common.EnumOrigineParametrage>(OriginePlaquetteProperty, value);
            }
        }

        /// <summary>Define an entity view which wrap instance of <see cref="Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesPlaquetteView"/> object.</summary> 
        /// <remarks>
        ///		Donnees : Ged_DonneesPlaquette
        /// </remarks>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesPlaquetteView Donnees
        {
            // This property is read-only and may be null. Its view type is the same as the
            // parent's default block, but the parent's required-value rule is only registered on
            // the parent. It does not check this per-detail block.
            get
			{
                return this.GetValue<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesPlaquetteView>(DonneesProperty);
            }
        }

        #endregion instance properties

        #region instance methods
        #endregion instance methods
        #region custom code
        #endregion custom code
    }
}
