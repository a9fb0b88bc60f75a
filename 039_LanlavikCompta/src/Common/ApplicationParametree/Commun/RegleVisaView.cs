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
		/// Vue décrivant les propriétés liées à la règle de visa.
		/// </summary>
		public class RegleVisaView : EntityViewBase<RegleVisa>
		{
				/// <summary>
				/// Propriété permettant d'obtenir l'instance du modèle ("ViewModel") sous sa forme fortement typée.
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityInstanceProperty<RegleVisa, RegleVisaView> RegleVisaViewInstance = new EntityInstanceProperty<RegleVisa, RegleVisaView>();

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [RegleVisa.Id].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<RegleVisa, RegleVisaView, Guid> IdProperty = new EntityValueProperty<RegleVisa, RegleVisaView, Guid>("Id");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [RegleVisa.Formule].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityReferenceProperty<RegleVisa, RegleVisaView, Noeud, NoeudView> FormuleProperty = new EntityReferenceProperty<RegleVisa, RegleVisaView, Noeud, NoeudView>("Formule");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [RegleVisa.EstVisaManuel].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<RegleVisa, RegleVisaView, Boolean?> EstVisaManuelProperty = new EntityValueProperty<RegleVisa, RegleVisaView, Boolean?>("EstVisaManuel");

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [RegleVisa.Id] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Identifiant technique de l'entité
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Guid Id
				{
						get
						{
								return base.GetValue(RegleVisaView.IdProperty);
						}
						set
						{
								base.SetValue(RegleVisaView.IdProperty, value);
						}
				}

				/// <summary>
				/// Obtient la valeur de la propriété [RegleVisa.Formule] exposée par le modèle et contenant la vue correspondante au modèle associé.
				/// </summary>
				/// <remarks>
				/// Décomposition de la formule en noeuds
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public NoeudView Formule
				{
						get
						{
								return base.GetValue(RegleVisaView.FormuleProperty);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [RegleVisa.EstVisaManuel] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Spécifie si le visa doit être fait manuellement ou non
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Boolean? EstVisaManuel
				{
						get
						{
								return base.GetValue(RegleVisaView.EstVisaManuelProperty);
						}
						set
						{
								base.SetValue(RegleVisaView.EstVisaManuelProperty, value);
						}
				}
		}
}
