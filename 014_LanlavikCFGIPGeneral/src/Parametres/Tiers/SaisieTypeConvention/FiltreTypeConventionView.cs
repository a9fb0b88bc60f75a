////
//// FiltreTypeConventionView.cs
////


using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Win32;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConvention
{
    using System;
	
    using System.Collections.Generic;
    
    
	/// <summary>
    /// La classe FiltreTypeConventionView de la couche UI représente la classe FiltreTypeConvention de la couche des entités.
    /// </summary>
    public class FiltreTypeConventionView : Lanlavik.Windows.Data.EntityViewBase<FiltreTypeConvention>
    {
		
		/// <summary>
        /// Accès à l'instance des propriétés FiltreTypeConventionView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<FiltreTypeConvention, FiltreTypeConventionView> FiltreTypeConventionViewInstance = new EntityInstanceProperty<FiltreTypeConvention, FiltreTypeConventionView>();
        /// <summary>
        /// Accès à la propriété ListeTypeFlux FiltreTypeConventionView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListPrimitiveProperty<FiltreTypeConvention, FiltreTypeConventionView, Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux> ListeTypeFluxProperty = new EntityListPrimitiveProperty<FiltreTypeConvention, FiltreTypeConventionView, Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux>("ListeTypeFlux");
		/// <summary>
        /// Accès à la propriété TypeFluxTest FiltreTypeConventionView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltreTypeConvention, FiltreTypeConventionView, Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux> TypeFluxTestProperty = new EntityValueProperty<FiltreTypeConvention, FiltreTypeConventionView, Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux>("TypeFluxTest");
		/// <summary>
        /// Accès à la propriété ListeFormatEDI FiltreTypeConventionView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListPrimitiveProperty<FiltreTypeConvention, FiltreTypeConventionView, Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI> ListeFormatEDIProperty = new EntityListPrimitiveProperty<FiltreTypeConvention, FiltreTypeConventionView, Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI>("ListeFormatEDI");
		/// <summary>
        /// Accès à la propriété DateDebut FiltreTypeConventionView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltreTypeConvention, FiltreTypeConventionView, System.Nullable<System.DateTime>> DateDebutProperty = new EntityValueProperty<FiltreTypeConvention, FiltreTypeConventionView, System.Nullable<System.DateTime>>("DateDebut");
		/// <summary>
        /// Accès à la propriété DateFin FiltreTypeConventionView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<FiltreTypeConvention, FiltreTypeConventionView, System.Nullable<System.DateTime>> DateFinProperty = new EntityValueProperty<FiltreTypeConvention, FiltreTypeConventionView, System.Nullable<System.DateTime>>("DateFin");

		/// <summary>
        /// Gets or sets the ListeTypeFlux for this FiltreTypeConventionView
        /// </summary>
        /// <returns>the ListeTypeFlux</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux> ListeTypeFlux
        {
            get
            {
                return this.GetValue(ListeTypeFluxProperty);
            }
            set
            {
                this.SetValue(ListeTypeFluxProperty, value);
            }
        }
		
		/// <summary>
        /// Gets or sets the TypeFluxTest for this FiltreTypeConventionView
        /// </summary>
        /// <returns>the TypeFluxTest</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux TypeFluxTest
        {
            get
            {
                return this.GetValue(TypeFluxTestProperty);
            }
            set
            {
                this.SetValue(TypeFluxTestProperty, value);
            }
        }
		
		/// <summary>
        /// Gets or sets the ListeFormatEDI for this FiltreTypeConventionView
        /// </summary>
        /// <returns>the ListeFormatEDI</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI> ListeFormatEDI
        {
            get
            {
                return this.GetValue(ListeFormatEDIProperty);
            }
            set
            {
                this.SetValue(ListeFormatEDIProperty, value);
            }
        }
		
		/// <summary>
        /// Gets or sets the DateDebut for this FiltreTypeConventionView
        /// </summary>
        /// <returns>the DateDebut</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateDebut
        {
            get
            {
                return this.GetValue(DateDebutProperty);
            }
            set
            {
                this.SetValue(DateDebutProperty, value);
            }
        }
		
		/// <summary>
        /// Gets or sets the DateFin for this FiltreTypeConventionView
        /// </summary>
        /// <returns>the DateFin</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateFin
        {
            get
            {
                return this.GetValue(DateFinProperty);
            }
            set
            {
                this.SetValue(DateFinProperty, value);
            }
        }
		
		/// <summary>
        /// Initializes static members of the FiltreTypeConventionView class.
        /// </summary>
		static FiltreTypeConventionView()
        {
            FiltreTypeConventionViewInstance.SetDefaultValues += FiltreTypeConventionViewInstance_SetDefaultValues;
        }

        /// <summary>
        /// Set default values on a FiltreTypeConvention
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The event data.
        /// </param>
		private static void FiltreTypeConventionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<FiltreTypeConvention, FiltreTypeConventionView> e)
        {
            e.NewEntity.ListeFormatEDI = new List<Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI>();
            e.EntityView.ListeTypeFlux = new List<Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux>(); ;
		}
    }
}
