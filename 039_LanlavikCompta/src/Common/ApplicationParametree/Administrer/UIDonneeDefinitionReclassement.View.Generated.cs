using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Vue sur l'entité UIDonneeDefinitionReclassement.
	/// </summary>
	/// <remarks>Classe générée, ne pas modifier.</remarks>
	[SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "L'héritage profond est requis pour la génération des objets et la définition de leur conteneur.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1204:StaticElementsMustAppearBeforeInstanceElements", Justification = "Ordre logique appliqué pour la génération.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Ordre logique appliqué pour la génération.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1214:StaticReadonlyElementsMustAppearBeforeStaticNonReadonlyElements", Justification = "Ordre logique appliqué pour la génération.")]
	[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", Justification = "Paramètres technique.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1633:FileMustHaveHeader", Justification = "En-tête absent pour ne pas polluer un fichier généré automatiquement.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1648:InheritDocMustBeUsedWithInheritingClass", Justification = "Inutile pour une classe statique.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1202:ElementsMustBeOrderedByAccess", Justification = "Ordre logique appliqué pour la génération.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1124:DoNotUseRegions", Justification = "Le code étant généré, il est plus efficace de l'isoler spécifiquement via des régions.")]
	public class UIDonneeDefinitionReclassementView: Lanlavik.Windows.Data.EntityViewBase<UIDonneeDefinitionReclassement>
	{
		#region Principales
		public Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre PerimetreActuel
		{
			get
			{
				if(this._perimetreActuel==null)
				{
					BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> result = Lanlavik.Compta.Common.ApplicationParametree.Commun.UIVuePerimetreRules.ObtenirPerimetre(this.PerimetreId, _objectProvider);
					if (this.CheckBusinessResult(result) == true)
					{
						_perimetreActuel = result.Value;
					}
				}
				return _perimetreActuel;
			}
		}
		
		[DependOn("PerimetreId")]
		public string Suffixe
		{
			get
			{
				return string.Format(System.Globalization.CultureInfo.InvariantCulture, ".{0}", PerimetreActuel.Suffixe);
			}
		}
		
		#endregion
		#region Secondaires
		#region Secondaires FacultativesApresObligatoires
		#endregion
		#region Secondaires Obligatoires
		#region Secondaires Obligatoires ModificationConteneur
		[DependOn("ClasseMetierId")]
		public bool DroitModificationNupleId
		{
			[DebuggerStepThrough]
			get
			{
				return ClasseMetierId==null;
			}
		}
		#endregion
		#endregion
		#region Secondaires Virtuelles
		#region Secondaires Virtuelles RequetesPrincipales
		#endregion
		#region Secondaires Virtuelles ModificationConteneur
		[DependOn("NupleId")]
		public bool DroitModificationClasseMetierId
		{
			[DebuggerStepThrough]
			get
			{
				return NupleId==null;
			}
		}
		#endregion
		#endregion
		#endregion
		#region Types imbriqués

		#endregion
		#region Attributs
		/// <summary>
		/// Fournisseur d'objets utilisé pour obtenir le périmètre.
		/// </summary>
		private static readonly Lanlavik.ComponentModel.IObjectProvider _objectProvider = new Lanlavik.ComponentModel.ObjectContext();
		private Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre _perimetreActuel;
		#endregion
		#region Descriptions des propriétés
		/// <summary>
		/// Description du pointeur vers l'UI UIDonneeDefinitionReclassementView.
		/// </summary>
		[SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileNameMustMatchTypeName", Justification = "Pas de doublon.")]
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView> UIDonneeDefinitionReclassementViewInstance = new EntityInstanceProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView>();
		/// <summary>
		/// Description de la propriété Id.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.Guid> IdProperty = new EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.Guid>("Id");
		/// <summary>
		/// Description de la propriété PerimetreId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.Guid> PerimetreIdProperty = new EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.Guid>("PerimetreId");
		/// <summary>
		/// Description de la propriété CodeMetier.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.String> CodeMetierProperty = new EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.String>("CodeMetier");
		/// <summary>
		/// Description de la propriété Libelle.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.String> LibelleProperty = new EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.String>("Libelle");
		/// <summary>
		/// Description de la propriété ClasseMetierId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.Nullable<System.Guid>> ClasseMetierIdProperty = new EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.Nullable<System.Guid>>("ClasseMetierId");
		/// <summary>
		/// Description de la propriété NupleId.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.Nullable<System.Guid>> NupleIdProperty = new EntityValueProperty<UIDonneeDefinitionReclassement, UIDonneeDefinitionReclassementView, System.Nullable<System.Guid>>("NupleId");
		#endregion
		#region Accesseurs
		#region Propriétés
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return this.GetValue(IdProperty);
			}
			set
			{
				this.SetValue(IdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get
			{
				return this.GetValue(PerimetreIdProperty);
			}
			set
			{
				this._perimetreActuel = null;
				this.SetValue(PerimetreIdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeMetier
		{
			get
			{
				return this.GetValue(CodeMetierProperty);
			}
			set
			{ 
				this.SetValue(CodeMetierProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{ 
				this.SetValue(LibelleProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> ClasseMetierId
		{
			get
			{
				return this.GetValue(ClasseMetierIdProperty);
			}
			set
			{
				this.SetValue(ClasseMetierIdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> NupleId
		{
			get
			{
				return this.GetValue(NupleIdProperty);
			}
			set
			{
				this.SetValue(NupleIdProperty, value);
			}
		}
		#endregion
		#endregion
	}
}
