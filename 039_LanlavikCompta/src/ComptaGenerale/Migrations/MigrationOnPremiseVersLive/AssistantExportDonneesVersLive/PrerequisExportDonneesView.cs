using System;
using System.Linq.Expressions;
using System.Resources;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using X = Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.AssistantExportDonneesVersLive;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.AssistantExportDonneesVersLive
{
	/// <summary>
	/// Classe de vue de l'entité <see cref="PrerequisExportDonnees"/>.
	/// <para lang="fr">Vue de l'entité <see cref="PrerequisExportDonnees"/></para>
	/// </summary>
	public class PrerequisExportDonneesView : EntityViewBase<PrerequisExportDonnees>
	{
		#region Public static fields
		
		/// <summary>
		/// <para lang="en">Instance property of the class <see cref="PrerequisExportDonneesView"/>.</para>
		/// <para lang="fr">Propriété de l'instance de la classe <see cref="PrerequisExportDonneesView"/>.</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<PrerequisExportDonnees, PrerequisExportDonneesView> PrerequisExportDonneesViewInstance = new EntityInstanceProperty<PrerequisExportDonnees, PrerequisExportDonneesView>();

		/// <summary>
		/// <see cref="EntityValueProperty{TEntity, TEntityView, TValue}"/> <para lang="fr">associée à</para> <see cref="EstPrerequisLus"/>
		/// <para lang="fr">Description de EstPrerequisLus</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PrerequisExportDonnees, PrerequisExportDonneesView, System.Nullable<bool>> EstPrerequisLusProperty = new EntityValueProperty<PrerequisExportDonnees, PrerequisExportDonneesView, System.Nullable<bool>>("EstPrerequisLus");

		#region Validating

		static PrerequisExportDonneesView()
		{
			PrerequisExportDonneesViewInstance.Validating += PrerequisExportDonneesViewInstance_Validating;
		}
		
		private static void PrerequisExportDonneesViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<PrerequisExportDonnees, PrerequisExportDonneesView> e)
		{
			e.BusinessResult.Merge(() => e.EntityView.EstPrerequisLus, ExportDonneesVersLiveRules.ControlerEstPrerequisLu(e.EntityView.EstPrerequisLus));
		}

		#endregion
		#endregion Public static fields

		#region Properties
		#region EstPrerequisLus

		/// <summary>
		/// <para lang="en">Get or set EstPrerequisLus property.</para>
		/// <para lang="fr">Permet de récupérer ou de définir la propriété EstPrerequisLus.</para>
		/// </summary>
		/// <value>
		/// <para lang="en">Property value.</para>
		/// <para lang="fr">Valeur de la propriété.</para>
		/// </value>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstPrerequisLus
		{
			get
			{
				return GetValue<System.Nullable<bool>>(EstPrerequisLusProperty);
			}
			set
			{
				SetValue(EstPrerequisLusProperty, value);
			}
		}
		#endregion EstPrerequisLus

		#endregion Properties
	}
}
