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
		/// Vue décrivant les propriétés liées au rapport de livraison.
		/// </summary>
		public class RapportLivraisonView : EntityViewBase<RapportLivraison>
		{
				/// <summary>
				/// Propriété permettant d'obtenir l'instance du modèle ("ViewModel") sous sa forme fortement typée.
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityInstanceProperty<RapportLivraison, RapportLivraisonView> RapportLivraisonViewInstance = new EntityInstanceProperty<RapportLivraison, RapportLivraisonView>();

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [RapportLivraison.TreatmentReportDomainId].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<RapportLivraison, RapportLivraisonView, Int32?> TreatmentReportDomainIdProperty = new EntityValueProperty<RapportLivraison, RapportLivraisonView, Int32?>("TreatmentReportDomainId");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [RapportLivraison.TreatmentReportTreatmentType].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<RapportLivraison, RapportLivraisonView, EnumTypeTraitement> TreatmentReportTreatmentTypeProperty = new EntityValueProperty<RapportLivraison, RapportLivraisonView, EnumTypeTraitement>("TreatmentReportTreatmentType");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [RapportLivraison.TreatmentReportId].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<RapportLivraison, RapportLivraisonView, Guid> TreatmentReportIdProperty = new EntityValueProperty<RapportLivraison, RapportLivraisonView, Guid>("TreatmentReportId");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [RapportLivraison.PackagerId].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<RapportLivraison, RapportLivraisonView, Guid?> PackagerIdProperty = new EntityValueProperty<RapportLivraison, RapportLivraisonView, Guid?>("PackagerId");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [RapportLivraison.VersionParametrageId].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<RapportLivraison, RapportLivraisonView, Guid?> VersionParametrageIdProperty = new EntityValueProperty<RapportLivraison, RapportLivraisonView, Guid?>("VersionParametrageId");

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [RapportLivraison.TreatmentReportDomainId] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Identifie le domaine du rapport
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Int32? TreatmentReportDomainId
				{
						get
						{
								return base.GetValue(RapportLivraisonView.TreatmentReportDomainIdProperty);
						}
						set
						{
								base.SetValue(RapportLivraisonView.TreatmentReportDomainIdProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [RapportLivraison.TreatmentReportTreatmentType] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Type de traitement de l'entité traité(par exmple le lot comptable)
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public EnumTypeTraitement TreatmentReportTreatmentType
				{
						get
						{
								return base.GetValue(RapportLivraisonView.TreatmentReportTreatmentTypeProperty);
						}
						set
						{
								base.SetValue(RapportLivraisonView.TreatmentReportTreatmentTypeProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [RapportLivraison.TreatmentReportId] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Identifie le rapport réalisé par le moteur comptable
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Guid TreatmentReportId
				{
						get
						{
								return base.GetValue(RapportLivraisonView.TreatmentReportIdProperty);
						}
						set
						{
								base.SetValue(RapportLivraisonView.TreatmentReportIdProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [RapportLivraison.PackagerId] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Identifie le packager correspondant aux réglages qui ont généré le rapport.
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Guid? PackagerId
				{
						get
						{
								return base.GetValue(RapportLivraisonView.PackagerIdProperty);
						}
						set
						{
								base.SetValue(RapportLivraisonView.PackagerIdProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [RapportLivraison.VersionParametrageId] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Identifie la version d'un packager de livraison
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Guid? VersionParametrageId
				{
						get
						{
								return base.GetValue(RapportLivraisonView.VersionParametrageIdProperty);
						}
						set
						{
								base.SetValue(RapportLivraisonView.VersionParametrageIdProperty, value);
						}
				}
		}
}
