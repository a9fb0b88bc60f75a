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
		/// Vue décrivant les propriétés liées à la ligne de rapport sélectionnée.
		/// </summary>
		public class LigneDeRapportView : EntityViewBase<LigneDeRapport>
		{
				/// <summary>
				/// Propriété permettant d'obtenir l'instance du modèle ("ViewModel") sous sa forme fortement typée.
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityInstanceProperty<LigneDeRapport, LigneDeRapportView> LigneDeRapportViewInstance = new EntityInstanceProperty<LigneDeRapport, LigneDeRapportView>();

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [LigneDeRapport.TreatmentReportDomainId].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<LigneDeRapport, LigneDeRapportView, Int32?> TreatmentReportDomainIdProperty = new EntityValueProperty<LigneDeRapport, LigneDeRapportView, Int32?>("TreatmentReportDomainId");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [LigneDeRapport.TreatmentReportTreatmentType].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<LigneDeRapport, LigneDeRapportView, EnumTypeTraitement> TreatmentReportTreatmentTypeProperty = new EntityValueProperty<LigneDeRapport, LigneDeRapportView, EnumTypeTraitement>("TreatmentReportTreatmentType");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [LigneDeRapport.TreatmentReportId].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<LigneDeRapport, LigneDeRapportView, Guid> TreatmentReportIdProperty = new EntityValueProperty<LigneDeRapport, LigneDeRapportView, Guid>("TreatmentReportId");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [LigneDeRapport.DateEcriture].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<LigneDeRapport, LigneDeRapportView, DateTime?> DateEcritureProperty = new EntityValueProperty<LigneDeRapport, LigneDeRapportView, DateTime?>("DateEcriture");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [LigneDeRapport.StatutLog].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<LigneDeRapport, LigneDeRapportView, EnumStatutLog> StatutLogProperty = new EntityValueProperty<LigneDeRapport, LigneDeRapportView, EnumStatutLog>("StatutLog");

				/// <summary>
				/// Propriété enregistrée au modèle permettant de surveiller la propriété [LigneDeRapport.Information].
				/// </summary>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public static readonly EntityValueProperty<LigneDeRapport, LigneDeRapportView, String> InformationProperty = new EntityValueProperty<LigneDeRapport, LigneDeRapportView, String>("Information");

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [LigneDeRapport.TreatmentReportDomainId] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Identifie le domaine du rapport
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Int32? TreatmentReportDomainId
				{
						get
						{
								return base.GetValue(LigneDeRapportView.TreatmentReportDomainIdProperty);
						}
						set
						{
								base.SetValue(LigneDeRapportView.TreatmentReportDomainIdProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [LigneDeRapport.TreatmentReportTreatmentType] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Type de traitement de l'entité traité(par exmple le lot comptable)
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public EnumTypeTraitement TreatmentReportTreatmentType
				{
						get
						{
								return base.GetValue(LigneDeRapportView.TreatmentReportTreatmentTypeProperty);
						}
						set
						{
								base.SetValue(LigneDeRapportView.TreatmentReportTreatmentTypeProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [LigneDeRapport.TreatmentReportId] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Identifie le rapport réalisé par le moteur comptable
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public Guid TreatmentReportId
				{
						get
						{
								return base.GetValue(LigneDeRapportView.TreatmentReportIdProperty);
						}
						set
						{
								base.SetValue(LigneDeRapportView.TreatmentReportIdProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [LigneDeRapport.DateEcriture] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Déclenchement d'opération comptable
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public DateTime? DateEcriture
				{
						get
						{
								return base.GetValue(LigneDeRapportView.DateEcritureProperty);
						}
						set
						{
								base.SetValue(LigneDeRapportView.DateEcritureProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [LigneDeRapport.StatutLog] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// Statut général du log résultat du traitement du rapport
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public EnumStatutLog StatutLog
				{
						get
						{
								return base.GetValue(LigneDeRapportView.StatutLogProperty);
						}
						set
						{
								base.SetValue(LigneDeRapportView.StatutLogProperty, value);
						}
				}

				/// <summary>
				/// Obtient ou définit la valeur de la propriété [LigneDeRapport.Information] exposée par le modèle.
				/// </summary>
				/// <remarks>
				/// ETOU-99764 - Rapports de livraison : distinguer validation des écritures et de la clôture lors de la finalisation.<br/>Message décrivant le résultat de l'étape
				/// </remarks>
				[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public String Information
				{
						get
						{
								return base.GetValue(LigneDeRapportView.InformationProperty);
						}
						set
						{
								base.SetValue(LigneDeRapportView.InformationProperty, value);
						}
				}
		}
}
