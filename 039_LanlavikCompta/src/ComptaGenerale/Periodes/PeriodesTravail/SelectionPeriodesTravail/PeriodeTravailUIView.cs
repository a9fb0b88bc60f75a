using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
#region Espaces de nommage personnalisés
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
#endregion
namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail
{
	/// <summary>
	/// Interface permettant de gérer la vue représentant l'entité suivante : <see cref="T:Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI"/>.
	/// </summary>
	public class PeriodeTravailUIView : EntityViewBase<PeriodeTravailUI>
	{
		#region Membres générés
#pragma warning disable
		#region Accesseurs d'instance
		/// <summary>
		/// Gets a singleton instance of the descriptor of the <see cref="T:Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView"/> instance domain property.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView> PeriodeTravailUIViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView>();
		#endregion
		#region Accesseurs de valeur
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>DateDebut</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Date de début de la période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Nullable<System.DateTime>> DateDebutProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Nullable<System.DateTime>>("DateDebut");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>DateFin</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Date de fin de la période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Nullable<System.DateTime>> DateFinProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Nullable<System.DateTime>>("DateFin");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>EstActive</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : La période est-elle active ?.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Nullable<bool>> EstActiveProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Nullable<bool>>("EstActive");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>Id</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Id de la période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Guid>("Id");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PeriodeSituationId</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : PeriodeSituationId de la période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Nullable<System.Guid>> PeriodeSituationIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, System.Nullable<System.Guid>>("PeriodeSituationId");
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>TypePeriodeTravail</b>'.
		/// <para>Donnée immuable ajoutée pour permettre les recherches : Type d'une période de travail.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePeriodeTravail> TypePeriodeTravailProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUI, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail.PeriodeTravailUIView, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePeriodeTravail>("TypePeriodeTravail");
		#endregion
#pragma warning restore
		#endregion
		/// <summary>
		/// Constructeur initialisant les gestionnaires d'événements.
		/// </summary>
		public PeriodeTravailUIView()
		{
			DateDebutProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<DateTime>>>(DateDebutProperty_Changing);
			DateDebutProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<DateTime>>>(DateDebutProperty_Changed);
			DateFinProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<DateTime>>>(DateFinProperty_Changing);
			DateFinProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<DateTime>>>(DateFinProperty_Changed);
			PeriodeSituationIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<System.Guid>>>(PeriodeSituationIdProperty_Changed);
		}

		/// <summary>
		/// Gestion de l'événement <c>Changed</c> de la propriété métier <see cref="M:DateDebutProperty"/>.
		/// </summary>
		/// <param name="sender">Source de l'événement.</param>
		/// <param name="e">Arguments associés à l'événement.</param>
		private void DateDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<DateTime>> e)
		{
			if (e.CurrentValue.HasValue)
			{
				PeriodeSituationId = null;
			}
		}

		/// <summary>
		/// Gestion de l'événement <c>Changed</c> de la propriété métier <see cref="M:DateFinProperty"/>.
		/// </summary>
		/// <param name="sender">Source de l'événement.</param>
		/// <param name="e">Arguments associés à l'événement.</param>
		private void DateFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<DateTime>> e)
		{
			if (e.CurrentValue.HasValue)
			{
				PeriodeSituationId = null;
			}
		}

		private void DateFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<DateTime>> e)
		{
			if (e.ProposedValue != null)
			{
				e.BusinessResult.Merge(this.ControleDateExoArchive(e.ProposedValue.Value, false));
			}
		}

		private void DateDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<DateTime>> e)
		{
			if (e.ProposedValue != null)
			{
				e.BusinessResult.Merge(this.ControleDateExoArchive(e.ProposedValue.Value, true));
			}
		}

		/// <summary>
		/// Contrôle de la date saisie : la date doit appartenir à une période d'un exercice "non archivé". Cette règle doit également être vérifiée sur les exercices en cours.
		/// </summary>
		private Lanlavik.Data.BusinessResult ControleDateExoArchive(DateTime date, bool EstDateDebut)
		{
			FiltreExercice filtre = new FiltreExercice();
			filtre.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdEntreprise;
			Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultato = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, date);
			if (resultato.IsSuccess)
			{
				if (resultato.Value != null)
				{
					if (resultato.Value.EtatExerciceId == EtatExercice.Ouvert)
					{
						resultato.Merge(PeriodeTravailRules.ControlerDateExoArchive(date, EstDateDebut, resultato.Value));
					}
				}
				else
				{
					//erreur exercice non trouvé
					resultato.Violations.Add(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailDateExo, Lanlavik.Data.BusinessViolationLevel.Error, BusinessErrorResCompta.PeriodesTravail.DateDoitAppartenirExoExistant, date.ToShortDateString());
				}
			}
			return resultato;
		}

		private void PeriodeSituationIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PeriodeTravailUI, PeriodeTravailUIView, Nullable<System.Guid>> e)
		{
			if (e.CurrentValue.HasValue)
			{
				DateDebut = null;
				DateFin = null;
			}
		}

		/// <summary>
		/// Permet de récupérer le libellé de la période de situation
		/// </summary>
		[Lanlavik.Data.DependOn("PeriodeSituationId")]
		public string Libelle
		{
			get
			{
				if (!Lanlavik.GuidHelper.IsNullOrEmpty(PeriodeSituationId))
				{
					var resultat = this.Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, PeriodeSituationId.Value);
					CheckBusinessResult(resultat);
					if (resultat.IsSuccess && resultat.Value != null)
					{
						return resultat.Value.Libelle;
					}
				}
				return null;
			}
		}

		#region Membres générés
#pragma warning disable
		#region Accesseurs de valeur
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>DateDebut</b>'.
		/// <para>Date de début de la période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebut
		{
			get { return GetValue(DateDebutProperty); }
			set { SetValue(DateDebutProperty, value); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>DateFin</b>'.
		/// <para>Date de fin de la période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFin
		{
			get { return GetValue(DateFinProperty); }
			set { SetValue(DateFinProperty, value); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>EstActive</b>'.
		/// <para>La période est-elle active ?.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActive
		{
			get { return GetValue(EstActiveProperty); }
			set { SetValue(EstActiveProperty, value); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>Id</b>'.
		/// <para>Id de la période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>PeriodeSituationId</b>'.
		/// <para>PeriodeSituationId de la période.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> PeriodeSituationId
		{
			get { return GetValue(PeriodeSituationIdProperty); }
			set { SetValue(PeriodeSituationIdProperty, value); }
		}
		/// <summary>
		/// Permet de modifier ou de consulter l'attribut métier '<b>TypePeriodeTravail</b>'.
		/// <para>Type d'une période de travail.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePeriodeTravail TypePeriodeTravail
		{
			get { return GetValue(TypePeriodeTravailProperty); }
			set { SetValue(TypePeriodeTravailProperty, value); }
		}
		#endregion
#pragma warning restore
		#endregion
	}
}
