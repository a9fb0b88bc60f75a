#pragma warning disable IDE0011
#pragma warning disable CS1591
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
		/// <summary>
		/// Vue décrivant les propriétés liées à la règle.
		/// </summary>
		public class RegleView : EntityViewBase<Regle>
		{
				/// <summary>
				/// Propriété permettant d'obtenir l'instance du modèle ("ViewModel") sous sa forme fortement typée.
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityInstanceProperty<Regle, RegleView> RegleViewInstance = new EntityInstanceProperty<Regle, RegleView>();

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [Regle.Id].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<Regle, RegleView, Guid> IdProperty = new EntityValueProperty<Regle, RegleView, Guid>("Id");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [Regle.Formule].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityReferenceProperty<Regle, RegleView, Noeud, NoeudView> FormuleProperty = new EntityReferenceProperty<Regle, RegleView, Noeud, NoeudView>("Formule");

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [Regle.Id] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Identifiant technique de l'entité
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Guid Id
				{
						get
						{
								return base.GetValue(RegleView.IdProperty);
						}
						set
						{
								base.SetValue(RegleView.IdProperty, value);
						}
				}

				/// <summary>
				/// Obtient la valeur de la propriété [Regle.Formule] exposée par le modèle et contenant la vue correspondante au modèle associé.
				/// </summary>
				/// <remarks>
				/// Décomposition de la formule en noeuds
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public NoeudView Formule
				{
						get
						{
								return base.GetValue(RegleView.FormuleProperty);
						}
				}

		}
}
