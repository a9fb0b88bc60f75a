using System;
using System.Collections.Generic;
using System.Resources;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.AssistantExportDonneesVersLive
{
	/// <summary>
	/// Classe de vue de l'entité <see cref="DossierAMigrerInfo"/>.
	/// <para lang="fr">Vue de l'entité <see cref="DossierAMigrerInfo"/></para>
	/// </summary>
	public class DossierAMigrerInfoView : EntityViewBase<DossierAMigrerInfo>
	{
		#region Public static fields
		
		/// <summary>
		/// <para lang="en">Instance property of the class <see cref="DossierAMigrerInfoView"/>.</para>
		/// <para lang="fr">Propriété de l'instance de la classe <see cref="DossierAMigrerInfoView"/>.</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DossierAMigrerInfo, DossierAMigrerInfoView> DossierAMigrerInfoViewInstance = new EntityInstanceProperty<DossierAMigrerInfo, DossierAMigrerInfoView>();

		/// <summary>
		/// <see cref="EntityListPrimitiveProperty{TEntity, TEntityView, TValue}"/> <para lang="fr">associée à</para> <see cref="ListeDossierIdSelectionnes"/>
		/// <para lang="fr">Description de ListeDossierIdSelectionnes</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<DossierAMigrerInfo, DossierAMigrerInfoView, System.Guid> ListeDossierIdSelectionnesProperty = new EntityListPrimitiveProperty<DossierAMigrerInfo, DossierAMigrerInfoView, System.Guid>("ListeDossierIdSelectionnes");

		/// <summary>
		/// <see cref="EntityValueProperty{TEntity, TEntityView, TValue}"/> <para lang="fr">associée à</para> <see cref="ContientDossierAvecPrevisionTresorerie"/>
		/// <para lang="fr">Description de ContientDossierAvecPrevisionTresorerie</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierAMigrerInfo, DossierAMigrerInfoView, System.Nullable<bool>> ContientDossierAvecPrevisionTresorerieProperty = new EntityValueProperty<DossierAMigrerInfo, DossierAMigrerInfoView, System.Nullable<bool>>("ContientDossierAvecPrevisionTresorerie");

		/// <summary>
		/// <see cref="EntityValueProperty{TEntity, TEntityView, TValue}"/> <para lang="fr">associée à</para> <see cref="PossedePlusieursDossiersEnBase"/>
		/// <para lang="fr">Description de PossedePlusieursDossiersEnBase</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierAMigrerInfo, DossierAMigrerInfoView, System.Nullable<bool>> PossedePlusieursDossiersEnBaseProperty = new EntityValueProperty<DossierAMigrerInfo, DossierAMigrerInfoView, System.Nullable<bool>>("PossedePlusieursDossiersEnBase");

		/// <summary>
		/// <see cref="EntityValueProperty{TEntity, TEntityView, TValue}"/> <para lang="fr">associée à</para> <see cref="EstAvertissementDesactivationFonctionnalitesAccepte"/>
		/// <para lang="fr">Description de EstAvertissementDesactivationFonctionnalitesAccepte</para>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DossierAMigrerInfo, DossierAMigrerInfoView, System.Nullable<bool>> EstAvertissementDesactivationFonctionnalitesAccepteProperty = new EntityValueProperty<DossierAMigrerInfo, DossierAMigrerInfoView, System.Nullable<bool>>("EstAvertissementDesactivationFonctionnalitesAccepte");

		#endregion Public static fields

		#region Properties
		
		/// <summary>
		/// <para lang="en">Returns visibility status as boolean of message displayed about budgetary forecast</para>
		/// <para lang="fr">Renvoie le statut de visibilité (booléen) du message sur les prévisions budgétaires</para>
		/// </summary>
		[Lanlavik.Data.DependOn("ContientDossierAvecPrevisionTresorerie")]
		public System.Windows.Visibility VisibiliteAvertissementPrevisionTresorerie
		{
			get	{return BoolToVisibility(ContientDossierAvecPrevisionTresorerie.Value);}
		}

		/// <summary>
		/// <para lang="en">Returns visibility status of message displayed when User have only one accounting file</para>
		/// <para lang="fr">Renvoie le statut de visibilité (booléen) du message indiquant que l'utilisateur possède un seul dossier</para>
		/// </summary>
		public System.Windows.Visibility VisibilitePourUnDossier
		{
			get	{return BoolToVisibility((!PossedePlusieursDossiersEnBase).Value);}
		}
		
		/// <summary>
		/// <para lang="en">Returns visibility status of message displayed when User have several accounting files</para>
		/// <para lang="fr">Renvoie le statut de visibilité (booléen) du message indiquant que l'utilisateur possède plusieurs dossiers</para>
		/// </summary>
		public System.Windows.Visibility VisibilitePourPlusieursDossier
		{
			get	{return BoolToVisibility(PossedePlusieursDossiersEnBase.Value);}
		}

		#region ListeDossierIdSelectionnes

		/// <summary>
		/// <para lang="en">Get or set ListeDossierIdSelectionnes property.</para>
		/// <para lang="fr">Permet de récupérer ou de définir la propriété ListeDossierIdSelectionnes.</para>
		/// </summary>
		/// <value>
		/// <para lang="en">Property value.</para>
		/// <para lang="fr">Valeur de la propriété.</para>
		/// </value>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<System.Guid> ListeDossierIdSelectionnes
		{
			get
			{
				return GetValue<System.Collections.Generic.IList<System.Guid>>(ListeDossierIdSelectionnesProperty);
			}
			set
			{
				SetValue(ListeDossierIdSelectionnesProperty, value);
			}
		}
		#endregion ListeDossierIdSelectionnes

		#region ContientDossierAvecPrevisionTresorerie

		/// <summary>
		/// <para lang="en">Get or set ContientDossierAvecPrevisionTresorerie property.</para>
		/// <para lang="fr">Permet de récupérer ou de définir la propriété ContientDossierAvecPrevisionTresorerie.</para>
		/// </summary>
		/// <value>
		/// <para lang="en">Property value.</para>
		/// <para lang="fr">Valeur de la propriété.</para>
		/// </value>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ContientDossierAvecPrevisionTresorerie
		{
			get
			{
				return GetValue<System.Nullable<bool>>(ContientDossierAvecPrevisionTresorerieProperty);
			}
			set
			{
				SetValue(ContientDossierAvecPrevisionTresorerieProperty, value);
			}
		}
		#endregion ContientDossierAvecPrevisionTresorerie

		#region PossedePlusieursDossiersEnBase

		/// <summary>
		/// <para lang="en">Get or set PossedePlusieursDossiersEnBase property.</para>
		/// <para lang="fr">Permet de récupérer ou de définir la propriété PossedePlusieursDossiersEnBase.</para>
		/// </summary>
		/// <value>
		/// <para lang="en">Property value.</para>
		/// <para lang="fr">Valeur de la propriété.</para>
		/// </value>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> PossedePlusieursDossiersEnBase
		{
			get
			{
				return GetValue<System.Nullable<bool>>(PossedePlusieursDossiersEnBaseProperty);
			}
			set
			{
				SetValue(PossedePlusieursDossiersEnBaseProperty, value);
			}
		}
		#endregion PossedePlusieursDossiersEnBase

		#region EstAvertissementDesactivationFonctionnalitesAccepte

		/// <summary>
		/// <para lang="en">Get or set EstAvertissementDesactivationFonctionnalitesAccepte property.</para>
		/// <para lang="fr">Permet de récupérer ou de définir la propriété EstAvertissementDesactivationFonctionnalitesAccepte.</para>
		/// </summary>
		/// <value>
		/// <para lang="en">Property value.</para>
		/// <para lang="fr">Valeur de la propriété.</para>
		/// </value>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstAvertissementDesactivationFonctionnalitesAccepte
		{
			get
			{
				return GetValue<System.Nullable<bool>>(EstAvertissementDesactivationFonctionnalitesAccepteProperty);
			}
			set
			{
				SetValue(EstAvertissementDesactivationFonctionnalitesAccepteProperty, value);
			}
		}
		#endregion EstAvertissementDesactivationFonctionnalitesAccepte

		#endregion Properties
	}
}
