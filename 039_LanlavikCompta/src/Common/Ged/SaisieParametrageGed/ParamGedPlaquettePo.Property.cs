using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.UIEntities;using Lanlavik.Compta.Common;using Lanlavik.Compta.Common.Entities;

namespace Lanlavik.Compta.Common.Ged.SaisieParametrageGed
{
    using System;
    using System.Collections.Generic;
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
    ///    Entity Editor type of <see cref="ParamGedPlaquettePo"/>.
    /// </summary>
    // ------------------ by EntityPo Generation tool [version 25.20.9.0]
    public partial class ParamGedPlaquetteView
         : EntityViewBase<ParamGedPlaquette>
    {
        #region static properties 

        /// <summary>Define input entity property for current view.</summary>
        /// <remarks>This field is entity input property. It is used instead of Business Object directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamGedPlaquette, ParamGedPlaquetteView> ParamGedPlaquetteViewInstance = new EntityInstanceProperty<ParamGedPlaquette, ParamGedPlaquetteView>();
    
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedPlaquette, ParamGedPlaquetteView, System.Guid> IdProperty = new EntityValueProperty<ParamGedPlaquette, ParamGedPlaquetteView, System.Guid>(nameof(ParamGedPlaquette.Id));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedPlaquette, ParamGedPlaquetteView, Lanlavik.Compta.Common.EnumOrigineParametrage> OrigineParametrageProperty = new EntityValueProperty<ParamGedPlaquette, ParamGedPlaquetteView, Lanlavik.Compta.Common.EnumOrigineParametrage>(nameof(ParamGedPlaquette.OrigineParametrage));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamGedPlaquette, ParamGedPlaquetteView, ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView> DonneesParDefautProperty = new EntityReferenceProperty<ParamGedPlaquette, ParamGedPlaquetteView, ParamGedDonneesPlaquette, ParamGedDonneesPlaquetteView>(nameof(ParamGedPlaquette.DonneesParDefaut));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamGedPlaquette, ParamGedPlaquetteView, ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView> DetailsProperty = new EntityListProperty<ParamGedPlaquette, ParamGedPlaquetteView, ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView>(nameof(ParamGedPlaquette.Details));
        

    
        #endregion static properties

        #region static methods
    
        /// <summary>Static constructor to establish the validation rules for input entity.</summary>
        static ParamGedPlaquetteView()
        {
             // Registered once per type in the static constructor, so the handler is attached a
             // single time and runs for every instance of this view rather than once per instance.
             ParamGedPlaquetteViewInstance.Validating += ParamGedPlaquetteViewInstance_Validating;
        }
    
        /// <summary>Validation rules for input entity.</summary>
        private static void ParamGedPlaquetteViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamGedPlaquette, ParamGedPlaquetteView> @event)
        {
			// The default data block is optional. When it is null, neither rule below applies and
			// the settings pass without errors from this handler.
			if(@event.EntityView.DonneesParDefaut != null)
			{				
				 // The default action is nullable, so null means the user left it unset. A missing
				 // action is reported on that field rather than on the whole entity.
				 if(@event.EntityView.DonneesParDefaut.Action == null)
				 {
					 // The lambda points the error at the nested Action property so the binding
					 // can mark that field. Both checks run, so one validation pass can report
					 // both missing values.
					 @event.BusinessResult.AddError<EnumTypeAction?>(() => @event.EntityView.DonneesParDefaut.Action, BusinessErrorKindsCompta.Ged.ActionParDefautObligatoire, BusinessErrorResCompta.Ged.ActionParDefautObligatoire);
				 }
				 // Confirmation is tested independently of the action. A block missing both values
				 // therefore gets two errors, not one.
				 if(@event.EntityView.DonneesParDefaut.EnumConfirmationUtilisateur == null)
				 {
					 // The error is again bound to the nested property through the lambda, with
					 // its own error kind and resource, so it can be told apart from the action
					 // error.
					 @event.BusinessResult.AddError<EnumBooleen?>(() => @event.EntityView.DonneesParDefaut.EnumConfirmationUtilisateur, BusinessErrorKindsCompta.Ged.ConfirmationParDefautObligatoire, BusinessErrorResCompta.Ged.ConfirmationParDefautObligatoire);
				 }
			}
        }
        #endregion static methods
    
        #region instance properties
        
        /// <summary>This property specifies whether the current settings are customized.</summary>
		[DependOn(nameof(OrigineParametrage))]
		public bool IsParametragePlaquettePersonnalise
        {
            // DependOn ties this flag to OrigineParametrage, so bindings on it are notified
            // whenever the origin changes.
            get
			{
                // Only the Personnalise origin counts as customized. Every other origin value
                // returns false.
                return this.OrigineParametrage == EnumOrigineParametrage.Personnalise;
            }
        }

        /// <summary>
        /// Id goes through the IdProperty descriptor rather than a field, so reads and writes stay
        /// tied to the wrapped entity and its change notification.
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
        /// The origin is read and written through its descriptor. Because the customized flag
        /// depends on it, changing this value also refreshes that flag.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.EnumOrigineParametrage OrigineParametrage
        {
            get
			{
                return this.GetValue<Lanlavik.Compta.Common.EnumOrigineParametrage>(OrigineParametrageProperty);
            }
			set
			{
                this.SetValue<Lanlavik.Compta.Common.EnumOrigineParametrage>(OrigineParametrageProperty, value);
            }
        }

        /// <summary>Define an entity view which wrap instance of <see cref="Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesPlaquetteView"/> object.</summary> 
        /// <remarks>
        ///		DonneesParDefaut : Ged_DonneesPlaquette
        /// </remarks>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesPlaquetteView DonneesParDefaut
        {
            // There is no setter. The wrapped view comes from the reference descriptor, so
            // replacing the block has to happen on the entity. The value can be null, which the
            // validation above allows for.
            get
			{
                return this.GetValue<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesPlaquetteView>(DonneesParDefautProperty);
            }
        }

        /// <summary>Entity List property for Details property of business object.</summary>
        /// <remarks>Define a strongly typed list view object to wrap <see cref="ParamGedPlaquetteDetail">ParamGedPlaquetteDetail</see> object instances.</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedPlaquetteDetailView> Details
        {
            // This is a read-only wrapper list. Details are added or removed through the list
            // itself, never by assigning a new list to the property.
            get
			{
                return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedPlaquetteDetailView>>(DetailsProperty);
            }
        }

        #endregion instance properties

        #region instance methods
        #endregion instance methods
        #region custom code
        #endregion custom code
    }
}
