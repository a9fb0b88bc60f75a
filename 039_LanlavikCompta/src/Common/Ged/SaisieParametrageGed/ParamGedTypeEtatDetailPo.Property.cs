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
    ///    Entity Editor type of <see cref="ParamGedTypeEtatDetailPo"/>.
    /// </summary>
    // ------------------ by EntityPo Generation tool [version 25.20.9.0]
    public partial class ParamGedTypeEtatDetailView
         : EntityViewBase<ParamGedTypeEtatDetail>
    {
        #region static properties 

        /// <summary>Define input entity property for current view.</summary>
        /// <remarks>This field is entity input property. It is used instead of Business Object directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView> ParamGedTypeEtatDetailViewInstance = new EntityInstanceProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView>();
    
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, System.Guid> IdProperty = new EntityValueProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, System.Guid>(nameof(ParamGedTypeEtatDetail.Id));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, System.String> CodeTypeEtatProperty = new EntityValueProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, System.String>(nameof(ParamGedTypeEtatDetail.CodeTypeEtat));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, System.String> LibelleTypeEtatProperty = new EntityValueProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, System.String>(nameof(ParamGedTypeEtatDetail.LibelleTypeEtat));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, ParamGedDonneesEtat, ParamGedDonneesEtatView> DonneesProperty = new EntityReferenceProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, ParamGedDonneesEtat, ParamGedDonneesEtatView>(nameof(ParamGedTypeEtatDetail.Donnees));
        
        /// <summary>Define input entity property for all business object properties.</summary>
        /// <remarks>These fields are input properties for business object's properties. Used instead of BO's property directly in any bindings.</remarks> 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, ParamGedEtatDetail, ParamGedEtatDetailView> EtatDetailsProperty = new EntityListProperty<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView, ParamGedEtatDetail, ParamGedEtatDetailView>(nameof(ParamGedTypeEtatDetail.EtatDetails));
        

    
        #endregion static properties
        #region static methods
        #endregion static methods
    
        #region instance properties
        

        /// <summary>
        /// There are no validation rules for this view. Id is a plain pass-through to its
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
        /// The report type code is a string stored unchecked, so nulls and duplicates are not
        /// caught here.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CodeTypeEtat
        {
            get
			{
                return this.GetValue<System.String>(CodeTypeEtatProperty);
            }
			set
			{
                this.SetValue<System.String>(CodeTypeEtatProperty, value);
            }
        }

        /// <summary>
        /// The label is passed through as is.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibelleTypeEtat
        {
            get
			{
                return this.GetValue<System.String>(LibelleTypeEtatProperty);
            }
			set
			{
                this.SetValue<System.String>(LibelleTypeEtatProperty, value);
            }
        }

        /// <summary>Define an entity view which wrap instance of <see cref="Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesEtatView"/> object.</summary> 
        /// <remarks>
        ///		Donnees : Ged_Donnees4Etat
        /// </remarks>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesEtatView Donnees
        {
            // This block is a report-data view, not the brochure-data view used by brochure
            // details. It is read-only and may be null.
            get
			{
                return this.GetValue<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedDonneesEtatView>(DonneesProperty);
            }
        }

        /// <summary>Entity List property for EtatDetails property of business object.</summary>
        /// <remarks>Define a strongly typed list view object to wrap <see cref="ParamGedEtatDetail">ParamGedEtatDetail</see> object instances.</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedEtatDetailView> EtatDetails
        {
            // A read-only nested list of report details. Edit its contents and do not replace the
            // list.
            get
			{
                return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.Common.Ged.SaisieParametrageGed.ParamGedEtatDetailView>>(EtatDetailsProperty);
            }
        }

        #endregion instance properties

        #region instance methods
        #endregion instance methods
        #region custom code
        #endregion custom code
    }
}
