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
		/// Vue décrivant les propriétés liées au noeud d'une formule.
		/// </summary>
		public class NoeudView : EntityViewBase<Noeud>
		{
				/// <summary>
				/// Propriété permettant d'obtenir l'instance du modèle ("ViewModel") sous sa forme fortement typée.
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityInstanceProperty<Noeud, NoeudView> NoeudViewInstance = new EntityInstanceProperty<Noeud, NoeudView>();

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [Noeud.TypeNoeud].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<Noeud, NoeudView, EnumTypeDonnee> TypeNoeudProperty = new EntityValueProperty<Noeud, NoeudView, EnumTypeDonnee>("TypeNoeud");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [Noeud.PuissanceMonetaire].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<Noeud, NoeudView, Int32?> PuissanceMonetaireProperty = new EntityValueProperty<Noeud, NoeudView, Int32?>("PuissanceMonetaire");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [Noeud.EstDecomposable].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<Noeud, NoeudView, Boolean?> EstDecomposableProperty = new EntityValueProperty<Noeud, NoeudView, Boolean?>("EstDecomposable");

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [Noeud.TypeNoeud] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Nature de la valeur stockée dans le noeud
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public EnumTypeDonnee TypeNoeud
				{
						get
						{
								return base.GetValue(NoeudView.TypeNoeudProperty);
						}
						set
						{
								base.SetValue(NoeudView.TypeNoeudProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [Noeud.PuissanceMonetaire] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Puissance monétaire du noeud
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Int32? PuissanceMonetaire
				{
						get
						{
								return base.GetValue(NoeudView.PuissanceMonetaireProperty);
						}
						set
						{
								base.SetValue(NoeudView.PuissanceMonetaireProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [Noeud.EstDecomposable] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Specifie si le noeud peut être décomposer
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Boolean? EstDecomposable
				{
						get
						{
								return base.GetValue(NoeudView.EstDecomposableProperty);
						}
						set
						{
								base.SetValue(NoeudView.EstDecomposableProperty, value);
						}
				}
		}
}
