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
    ///    Entity Editor type of <see cref="ParamGedVisuelPo"/>.
    /// </summary>
    // ------------------ by EntityPo Generation tool [version 25.20.9.0]
    public partial class ParamGedVisuelView
         : EntityViewBase<ParamGedVisuel>
    {
        #region static properties 

        /// <summary>Define input entity property for current view.</summary>
        /// <remarks>This field is entity input property. It is used instead of Business Object directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamGedVisuel, ParamGedVisuelView> ParamGedVisuelViewInstance = new EntityInstanceProperty<ParamGedVisuel, ParamGedVisuelView>();
    
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamGedVisuel, ParamGedVisuelView, ParamGedEtat, ParamGedEtatView> ParamGedEtatProperty = new EntityReferenceProperty<ParamGedVisuel, ParamGedVisuelView, ParamGedEtat, ParamGedEtatView>(nameof(ParamGedVisuel.ParamGedEtat));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamGedVisuel, ParamGedVisuelView, ParamGedPlaquette, ParamGedPlaquetteView> ParamGedPlaquetteProperty = new EntityReferenceProperty<ParamGedVisuel, ParamGedVisuelView, ParamGedPlaquette, ParamGedPlaquetteView>(nameof(ParamGedVisuel.ParamGedPlaquette));
        

    
        #endregion static properties
        #region static methods
        #endregion static methods
    
        #region instance properties
        
        /// <summary>Define an entity view which wrap instance of <see cref="Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedEtatView"/> object.</summary> 
        /// <remarks>
        ///		ParamGedEtat : ParamGedEtat
        /// </remarks>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedEtatView ParamGedEtat
        {
            // A read-only reference to the report settings view. It may be null when no report
            // settings are attached.
            get
			{
                return this.GetValue<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedEtatView>(ParamGedEtatProperty);
            }
        }

        /// <summary>Define an entity view which wrap instance of <see cref="Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedPlaquetteView"/> object.</summary> 
        /// <remarks>
        ///		ParamGedPlaquette : ParamGedPlaquette
        /// </remarks>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedPlaquetteView ParamGedPlaquette
        {
            // A read-only reference to the brochure settings view. Validation for it is registered
            // on that view's type, not on this one.
            get
			{
                return this.GetValue<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedPlaquetteView>(ParamGedPlaquetteProperty);
            }
        }

        #endregion instance properties

        #region instance methods
        #endregion instance methods
        #region custom code
        #endregion custom code
    }
}
