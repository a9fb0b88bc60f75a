/*
 * Declares the filter view's fields as static descriptors shared by all instances: two nullable
 * dates, a last and a first name, and lists of folder codes and of TypeModuleCollaboratif values.
 * Each instance property reads and writes only through GetValue and SetValue with its matching
 * descriptor, so the view keeps no backing fields of its own. The hand-written part of this class
 * hooks DateDebutProperty.Changing, and that hook is what ties the start-date check to these
 * properties. The descriptors are static field initializers, so they exist before the static
 * constructor attaches that hook.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.ComponentModel.DataAnnotations;
using Lanlavik.Compta.Common.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexion {
    /// <summary>
    /// Do not change this file : it is automatically regenerated each time you save "FiltreHistoriqueConnexionUIView". Instead, redefine in "FiltreHistoriqueConnexionUIView" the properties you want to override.
    /// </summary>
    public partial class FiltreHistoriqueConnexionUIView : EntityViewBase<FiltreHistoriqueConnexionUI> {
		/// <summary>
		/// FiltreHistoriqueConnexionUIView instance property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView> FiltreHistoriqueConnexionUIViewInstance = 
            new EntityInstanceProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView>();

		/// <summary>
		/// DateDebut property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, System.Nullable<DateTime>> DateDebutProperty = 
            new EntityValueProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, System.Nullable<DateTime>>("DateDebut");
			
		
		/// <summary>
		/// DateFin property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, System.Nullable<DateTime>> DateFinProperty = 
            new EntityValueProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, System.Nullable<DateTime>>("DateFin");
			
		
		/// <summary>
		/// ListeCodeDossier property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, string> ListeCodeDossierProperty = 
            new EntityListPrimitiveProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, string>("ListeCodeDossier");
			
		
		/// <summary>
		/// NomUtilisateur property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, string> NomUtilisateurProperty = 
            new EntityValueProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, string>("NomUtilisateur");
			
		
		/// <summary>
		/// PrenomUtilisateur property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, string> PrenomUtilisateurProperty = 
            new EntityValueProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, string>("PrenomUtilisateur");
			
		
		/// <summary>
		/// ListeModule property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, TypeModuleCollaboratif> ListeModuleProperty = 
            new EntityListPrimitiveProperty<FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView, TypeModuleCollaboratif>("ListeModule");
			
		
		/// <summary>
		/// Gets or sets the DateDebut value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> DateDebut {
			// A null result means no start date is stored; the Changing handler in the other part
			// passes this kind of value straight to the date helper without a null check of its
			// own.
			get
            {
				return GetValue(DateDebutProperty);
            }
			// Writes go through DateDebutProperty, the descriptor whose Changing event carries the
			// handler that compares the proposed start date with DateFin.
			set
            {
				SetValue(DateDebutProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the DateFin value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> DateFin {
			// The DateDebut check reads this value through e.EntityView.DateFin, so it sees
			// whatever is stored here at the moment DateDebut is being changed.
			get
            {
				return GetValue(DateFinProperty);
            }
			// Neither part of this class attaches a handler to DateFinProperty, so setting DateFin
			// alone runs no comparison against DateDebut.
			set
            {
				SetValue(DateFinProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the ListeCodeDossier value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeCodeDossier {
			// Uses a list descriptor rather than a value descriptor, so the property hands back
			// the whole IList<string> of folder codes as one value.
			get
            {
				return GetValue(ListeCodeDossierProperty);
            }
			// Assigning replaces the list held under ListeCodeDossierProperty as a whole; adding
			// items to a list returned by the getter does not pass through this setter.
			set
            {
				SetValue(ListeCodeDossierProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the NomUtilisateur value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomUtilisateur {
			// Last-name filter held as a plain string; nothing in either part of this class
			// validates or trims it.
			get
            {
				return GetValue(NomUtilisateurProperty);
            }
			set
            {
				SetValue(NomUtilisateurProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the PrenomUtilisateur value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string PrenomUtilisateur {
			// First-name filter, stored and read like NomUtilisateur but under its own descriptor.
			get
            {
				return GetValue(PrenomUtilisateurProperty);
            }
			set
            {
				SetValue(PrenomUtilisateurProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the ListeModule value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<TypeModuleCollaboratif> ListeModule {
			// Follows the same list pattern as ListeCodeDossier, with elements typed as the
			// TypeModuleCollaboratif enumeration.
			get
            {
				return GetValue(ListeModuleProperty);
            }
			// As with ListeCodeDossier, only assigning a new list passes through SetValue; changes
			// made to a list the getter returned do not.
			set
            {
				SetValue(ListeModuleProperty, value);
            }
        }
		
	}
}
