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
	/// Classe de vue de l'entité <see cref="IntroductionExportDonnees"/>.
	/// <para lang="fr">Vue de l'entité <see cref="IntroductionExportDonnees"/></para>
	/// </summary>
	public class IntroductionExportDonneesView : EntityViewBase<IntroductionExportDonnees>
	{
		#region Public static fields
		
		/// <summary>
		/// <para lang="en">Instance property of the class <see cref="IntroductionExportDonneesView"/>.</para>
		/// <para lang="fr">Propriété de l'instance de la classe <see cref="IntroductionExportDonneesView"/>.</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<IntroductionExportDonnees, IntroductionExportDonneesView> IntroductionExportDonneesViewInstance = new EntityInstanceProperty<IntroductionExportDonnees, IntroductionExportDonneesView>();

		/// <summary>
		/// <see cref="EntityValueProperty{TEntity, TEntityView, TValue}"/> <para lang="fr">associée à</para> <see cref="EstMailRecu"/>
		/// <para lang="fr">Description de EstMailRecu</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<IntroductionExportDonnees, IntroductionExportDonneesView, System.Nullable<bool>> EstMailRecuProperty = new EntityValueProperty<IntroductionExportDonnees, IntroductionExportDonneesView, System.Nullable<bool>>("EstMailRecu");

		/// <summary>
		/// <see cref="EntityValueProperty{TEntity, TEntityView, TValue}"/> <para lang="fr">associée à</para> <see cref="EstPassageEnConsultationAccepte"/>
		/// <para lang="fr">Description de EstPassageEnConsultationAccepte</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<IntroductionExportDonnees, IntroductionExportDonneesView, System.Nullable<bool>> EstPassageEnConsultationAccepteProperty = new EntityValueProperty<IntroductionExportDonnees, IntroductionExportDonneesView, System.Nullable<bool>>("EstPassageEnConsultationAccepte");

		/// <summary>
		/// <see cref="EntityValueProperty{TEntity, TEntityView, TValue}"/> <para lang="fr">associée à</para> <see cref="EstPrestataireInforme"/>
		/// <para lang="fr">Description de EstPrestataireInforme</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<IntroductionExportDonnees, IntroductionExportDonneesView, System.Nullable<bool>> EstPrestataireInformeProperty = new EntityValueProperty<IntroductionExportDonnees, IntroductionExportDonneesView, System.Nullable<bool>>("EstPrestataireInforme");

		#region Validating

		static IntroductionExportDonneesView()
		{
			IntroductionExportDonneesViewInstance.Validating += IntroductionExportDonneesViewInstance_Validating;
		}
		
		private static void IntroductionExportDonneesViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<IntroductionExportDonnees, IntroductionExportDonneesView> e)
		{
			e.BusinessResult.Merge(() => e.EntityView.EstMailRecu, ExportDonneesVersLiveRules.ControlerEstMailRecu(e.EntityView.EstMailRecu));
			e.BusinessResult.Merge(() => e.EntityView.EstPassageEnConsultationAccepte, ExportDonneesVersLiveRules.ControlerEstPassageEnConsultationAccepte(e.EntityView.EstPassageEnConsultationAccepte));
			e.BusinessResult.Merge(() => e.EntityView.EstPrestataireInforme, ExportDonneesVersLiveRules.ControlerEstPrestataireInforme(e.EntityView.EstPrestataireInforme));
		}

		#endregion
		#endregion Public static fields

		#region Properties
		#region EstMailRecu

		/// <summary>
		/// <para lang="en">Get or set EstMailRecu property.</para>
		/// <para lang="fr">Permet de récupérer ou de définir la propriété EstMailRecu.</para>
		/// </summary>
		/// <value>
		/// <para lang="en">Property value.</para>
		/// <para lang="fr">Valeur de la propriété.</para>
		/// </value>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstMailRecu
		{
			get
			{
				return GetValue<System.Nullable<bool>>(EstMailRecuProperty);
			}
			set
			{
				SetValue(EstMailRecuProperty, value);
			}
		}
		#endregion EstMailRecu

		#region EstPassageEnConsultationAccepte

		/// <summary>
		/// <para lang="en">Get or set EstPassageEnConsultationAccepte property.</para>
		/// <para lang="fr">Permet de récupérer ou de définir la propriété EstPassageEnConsultationAccepte.</para>
		/// </summary>
		/// <value>
		/// <para lang="en">Property value.</para>
		/// <para lang="fr">Valeur de la propriété.</para>
		/// </value>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstPassageEnConsultationAccepte
		{
			get
			{
				return GetValue<System.Nullable<bool>>(EstPassageEnConsultationAccepteProperty);
			}
			set
			{
				SetValue(EstPassageEnConsultationAccepteProperty, value);
			}
		}
		#endregion EstPassageEnConsultationAccepte

		#region EstPrestataireInforme

		/// <summary>
		/// <para lang="en">Get or set EstPrestataireInforme property.</para>
		/// <para lang="fr">Permet de récupérer ou de définir la propriété EstPrestataireInforme.</para>
		/// </summary>
		/// <value>
		/// <para lang="en">Property value.</para>
		/// <para lang="fr">Valeur de la propriété.</para>
		/// </value>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstPrestataireInforme
		{
			get
			{
				return GetValue<System.Nullable<bool>>(EstPrestataireInformeProperty);
			}
			set
			{
				SetValue(EstPrestataireInformeProperty, value);
			}
		}
		#endregion EstPrestataireInforme

		#endregion Properties
	}
}
