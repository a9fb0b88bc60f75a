using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Vue sur l'entité UIDonneeDefinitionOuNuple.
	/// </summary>
	/// <remarks>Classe générée, ne pas modifier.</remarks>
	public class UIDonneeDefinitionOuNupleView: Lanlavik.Windows.Data.EntityViewBase<UIDonneeDefinitionOuNuple>
	{
		#region Descriptions des propriétés
		/// <summary>
		/// Description du pointeur vers l'UI UIDonneeDefinitionOuNupleView.
		/// </summary>
		[SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileNameMustMatchTypeName", Justification = "Pas de doublon.")]
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView> UIDonneeDefinitionOuNupleViewInstance = new EntityInstanceProperty<UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView>();
		/// <summary>
		/// Description de la propriété Id.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView, System.Guid> IdProperty = new EntityValueProperty<UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView, System.Guid>("Id");
		/// <summary>
		/// Description de la propriété CodeMetier.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView, System.String> CodeMetierProperty = new EntityValueProperty<UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView, System.String>("CodeMetier");
		/// <summary>
		/// Description de la propriété EstDonneeDefinition.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView, System.Nullable<System.Boolean>> EstDonneeDefinitionProperty = new EntityValueProperty<UIDonneeDefinitionOuNuple, UIDonneeDefinitionOuNupleView, System.Nullable<System.Boolean>>("EstDonneeDefinition");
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
		public System.Nullable<System.Boolean> EstDonneeDefinition
		{
			get
			{
				return this.GetValue(EstDonneeDefinitionProperty);
			}
			set
			{ 
				this.SetValue(EstDonneeDefinitionProperty, value);
			}
		}
		#endregion
		#endregion
	}
}
