#region Namespaces
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Xml.Serialization;

using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Stocks;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
	/// <summary>
	/// Représente une vue sur <see cref="ReportValeursUI"/>
	/// </summary>
	public class ReportValeursUIView : EntityViewBase<ReportValeursUI>
	{
		#region Properties

		/// <summary>
		/// Instance only property definition for <see cref="ReportValeursUI"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ReportValeursUI, ReportValeursUIView> ReportValeursUIViewInstance;
		
		/// <summary>
		/// Property definition for <see cref="ReportValeursUIView.ExerciceId"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReportValeursUI, ReportValeursUIView, Guid> ExerciceIdProperty;
		
		/// <summary>
		/// Property definition for <see cref="ReportValeursUIView.DossierId"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReportValeursUI, ReportValeursUIView, Guid> DossierIdProperty;
		
		/// <summary>
		/// Property definition for <see cref="ReportValeursUIView.EstReportValeursQteAna"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReportValeursUI, ReportValeursUIView, Nullable<bool>> EstReportValeursQteAnaProperty;
		
		/// <summary>
		/// Property definition for <see cref="ReportValeursUIView.EstReportRepartAna"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReportValeursUI, ReportValeursUIView, Nullable<bool>> EstReportRepartAnaProperty;
		
		/// <summary>
		/// Property definition for <see cref="ReportValeursUIView.EstReportVEC"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReportValeursUI, ReportValeursUIView, Nullable<bool>> EstReportVECProperty;
		
		/// <summary>
		/// Property definition for <see cref="ReportValeursUIView.EstRecopieParamStocks"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReportValeursUI, ReportValeursUIView, Nullable<bool>> EstRecopieParamStocksProperty;
		static ReportValeursUIView()
		{
			ReportValeursUIViewInstance = new EntityInstanceProperty<ReportValeursUI, ReportValeursUIView>();
			ExerciceIdProperty = new EntityValueProperty<ReportValeursUI, ReportValeursUIView, Guid>("ExerciceId");
			DossierIdProperty = new EntityValueProperty<ReportValeursUI, ReportValeursUIView, Guid>("DossierId");
			EstReportValeursQteAnaProperty = new EntityValueProperty<ReportValeursUI, ReportValeursUIView, Nullable<bool>>("EstReportValeursQteAna");
			EstReportRepartAnaProperty = new EntityValueProperty<ReportValeursUI, ReportValeursUIView, Nullable<bool>>("EstReportRepartAna");
			EstReportVECProperty = new EntityValueProperty<ReportValeursUI, ReportValeursUIView, Nullable<bool>>("EstReportVEC");
			EstRecopieParamStocksProperty = new EntityValueProperty<ReportValeursUI, ReportValeursUIView, Nullable<bool>>("EstRecopieParamStocks");
		}
		#endregion
		
		/// <summary>
		/// Droits autorisations
		/// </summary>
		public static RightType ParamStockRightType
		{
            get
            {
                return StockRules.EstStockAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH) ? RightType.Update : RightType.Hidden;
            }
        }
      
		public static RightType RepriseValeursDicoRightType
		{
			get
           {
				return ReportValeurRules.EsRepriseValeurDicoAccessible(ApplicationHelper.ModeFonctionnement, ApplicationHelper.EstModeFAH) ? RightType.Update : RightType.Hidden;
			} 
		}

		#region Properties strongly typed getter/setters
		/// <summary>
		/// Gets/sets the value for the id d'un exercice
		/// </summary>
		/// <value>
		/// Property holder for <see cref="ReportValeursUI.ExerciceId"/>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId
		{
			get
			{
				return GetValue<Guid>(ExerciceIdProperty);
			}
			set
			{
				SetValue<Guid>(ExerciceIdProperty, value);
			}
		}
		
		/// <summary>
		/// Gets/sets the value for the id du dossier
		/// </summary>
		/// <value>
		/// Property holder for <see cref="ReportValeursUI.DossierId"/>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return GetValue<Guid>(DossierIdProperty);
			}
			set
			{
				SetValue<Guid>(DossierIdProperty, value);
			}
		}
		
		/// <summary>
		/// Gets/sets the value for the Si true, le report des valeurs est tiré de la qte et pas du montant
		/// </summary>
		/// <value>
		/// Property holder for <see cref="ReportValeursUI.EstReportValeursQteAna"/>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstReportValeursQteAna
		{
			get
			{
				return GetValue<Nullable<bool>>(EstReportValeursQteAnaProperty);
			}
			set
			{
				SetValue<Nullable<bool>>(EstReportValeursQteAnaProperty, value);
			}
		}
		
		/// <summary>
		/// Gets/sets the value for the EstReportRepartAna
		/// </summary>
		/// <value>
		/// Property holder for <see cref="ReportValeursUI.EstReportRepartAna"/>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstReportRepartAna
		{
			get
			{
				return GetValue<Nullable<bool>>(EstReportRepartAnaProperty);
			}
			set
			{
				SetValue<Nullable<bool>>(EstReportRepartAnaProperty, value);
			}
		}
		
		/// <summary>
		/// Gets/sets the value for the si True reprise des valeurs des cptes de compte de variation des stocks. seulement pour les FAH
		/// </summary>
		/// <value>
		/// Property holder for <see cref="ReportValeursUI.EstReportVEC"/>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstReportVEC
		{
			get
			{
				return GetValue<Nullable<bool>>(EstReportVECProperty);
			}
			set
			{
				SetValue<Nullable<bool>>(EstReportVECProperty, value);
			}
		}
		
		/// <summary>
		/// Gets/sets the value for the EstRecopieParamStocks
		/// </summary>
		/// <value>
		/// Property holder for <see cref="ReportValeursUI.EstRecopieParamStocks"/>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstRecopieParamStocks
		{
			get
			{
				return GetValue<Nullable<bool>>(EstRecopieParamStocksProperty);
			}
			set
			{
				SetValue<Nullable<bool>>(EstRecopieParamStocksProperty, value);
			}
		}
		#endregion 
	}
}
