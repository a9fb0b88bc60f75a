/*
 * Backs the selection part of a rent payment entry: a contract id, an échéance id and a piece
 * date, plus read-only sub-views of the chosen contract and échéance. The static constructor
 * attaches static handlers once for the whole type, to the ContratId and EcheanceId descriptors
 * and to the échéance lookup. Each handler reaches its view through the event arguments or the
 * sender. Choosing a contract passes its id and the fiscal year matching the entry's creation date
 * to the owning PaiementLoyerModule. Choosing an échéance asks that module to refresh it. Clearing
 * either id empties the matching reference and raises its property.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer 
{
	using System;
	using System.Text;
	using System.ComponentModel;

	using Lanlavik.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Lookups;  
	using Lanlavik.Windows.Controls;

	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer.EntitiesVisuel;
	using Lanlavik.Compta.ComptaGenerale.Contrat.Liste.EntitiesVisuel;
	using Lanlavik.Compta.ComptaGenerale.Contrat.Lookups;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
	using Lanlavik.Compta.MoteurComptable.Contrat;

    public class SelectionPaiementLoyerVisuelView : EntityViewBase<SelectionPaiementLoyerVisuel>
	{
		public static readonly EntityInstanceProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView> SelectionPaiementLoyerVisuelViewInstance = new EntityInstanceProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView>();

		/// <summary>
		/// Each descriptor is bound to the name string it is built with, so that string must match
		/// the property it backs.
		/// </summary>
		public static readonly EntityValueProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, System.Nullable<Guid>> ContratIdProperty = new EntityValueProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, System.Nullable<Guid>>("ContratId");

		public static readonly EntityValueProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, System.Nullable<Guid>> EcheanceIdProperty = new EntityValueProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, System.Nullable<Guid>>("EcheanceId");

		public static readonly EntityValueProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, DateTime> DatePieceProperty = new EntityValueProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, DateTime>("DatePiece");

		public static readonly EntityReferenceProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView> ContratProperty = new EntityReferenceProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView>("Contrat");

		public static readonly EntityReferenceProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView> EcheanceProperty = new EntityReferenceProperty<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, EcheanceContratPaiementLoyerVisuel, EcheanceContratPaiementLoyerVisuelView>("Echeance");

		/// <summary>
		/// Runs once per type, so each handler below is attached a single time and shared by every
		/// view instance.
		/// </summary>
		static SelectionPaiementLoyerVisuelView()
		{
			IntialiserEvenementsProperty();
			IntialiserEvenementsLookups();
		}

		public SelectionPaiementLoyerVisuelView()
		{
		}

		/// <summary>
		/// Uses an as cast, so it is null when Module is of another type.
		/// </summary>
		public PaiementLoyerModule ModuleSaisie { get { return Module as PaiementLoyerModule; } }

		/// <summary>
		/// Gestion de l'evenement Changed de la propriete ContratId
		/// </summary>
		/// <param name="sender">Objet qui declenche l'evenement</param>
		/// <param name="e">Evenement</param>
		private static void ContratIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, System.Nullable<Guid>> e)
		{
			SelectionPaiementLoyerVisuelView viewRoot = e.EntityView;

			// A cleared contract id drops the contract sub-view from the entity and raises
			// ContratProperty. With Contrat null, ListeSelectionEcheanceRightType returns
			// ReadOnly.
			if (e.CurrentValue == null)
			{
				viewRoot.Entity.Contrat = null;
				ContratProperty.RaiseProperty(viewRoot);
			}
			else
			{
				// On determine l'exercice associe a la piece de paiement de loyer
				BusinessResult<Exercice> result = viewRoot.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(EntreeComptaUIContext.DefaultContext.DossierId, viewRoot.ModuleSaisie.Ecriture.DateCreation);

				// The fiscal year is found from the entry's creation date, not from DatePiece. If
				// the call fails or finds no year, the module is not reset.
				if (viewRoot.ModuleSaisie.CheckBusinessResult(result) && result.Value != null)
				{
					// The module gets both ids. For example, an entry created inside a year passes
					// that year's Id along with the chosen contract id.
					viewRoot.ModuleSaisie.ReinitialiserSuivantIdContrat(e.CurrentValue.Value, result.Value.Id);
				}
			}
		}


		/// <summary>
		/// Appele par defaut lors l'initialisation des evenements</summary>
		/// <param name="sender">l'initiateur de d'evenement</param>
		/// <param name="e">argument de l'evenement</param> 
		private static void LookupEventsEcheanceIdProperty_Initialize(object sender, InitializeLookupModuleEventArgs<ListeEcheanceContratParams> e)
		{
			SelectionPaiementLoyerVisuelView viewRoot = sender as SelectionPaiementLoyerVisuelView;

			// On affiche uniquement une liste des échéances non payées
			if (viewRoot.ModuleSaisie.Adaptateur.ContratMetierCourant != null
				&& viewRoot.ModuleSaisie.Adaptateur.ContratMetierCourant.Echeancier != null
				&& viewRoot.ModuleSaisie.Adaptateur.ContratMetierCourant.Echeancier.Count > 0)
			{
				// Offers the contract's own schedule, restricted to échéances whose status is
				// NonComptabilise.
				e.Params.Echeances = viewRoot.ModuleSaisie.Adaptateur.ContratMetierCourant.Echeancier;
				e.Params.FiltreStatut = EnumStatutEcheanceContrat.NonComptabilise;
				
				// The same year search as for the contract, here through a filter that carries
				// only the dossier id.
				FiltreExercice filtre = new FiltreExercice();
				filtre.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
				BusinessResult<Exercice> result = viewRoot.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, viewRoot.ModuleSaisie.Ecriture.DateCreation);

				// When no year is found, DateFinExercice keeps whatever value the params already
				// held.
				if (viewRoot.CheckBusinessResult(result) && result.Value != null)
				{
					e.Params.DateFinExercice = result.Value.DtFin;
				}
			}
		}
		
		/// <summary>
		/// Gestion de l'evenement Changed de la propriete EcheanceId</summary>
		/// <param name="sender">Objet qui declenche l'evenement</param>
		/// <param name="e">Evenement</param>
		private static void EcheanceIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, System.Nullable<Guid>> e)
		{
			// Mirrors the contract handler. A cleared id empties the échéance reference, while a
			// set id is handed to the module, which refreshes the échéance from it.
			if (e.CurrentValue == null)
			{
				e.EntityView.Entity.Echeance = null;
				EcheanceProperty.RaiseProperty(e.EntityView);
			}
			else
			{
				e.EntityView.ModuleSaisie.RafraichirEcheance(e.CurrentValue.Value);
			}
		}

		private static void IntialiserEvenementsProperty()
		{
			// These subscriptions use +=, so each extra call would attach the handlers again. The
			// static constructor is their only caller here.
			ContratIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, System.Nullable<Guid>>>(ContratIdProperty_Changed);

			EcheanceIdProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<SelectionPaiementLoyerVisuel, SelectionPaiementLoyerVisuelView, System.Nullable<Guid>>>(EcheanceIdProperty_Changed);
		}

		/// <summary>
		/// Appele par defaut lors de la creation du d'instance du ViewRoot
		/// </summary>
		private static void IntialiserEvenementsLookups()
		{
			// Registered on the lookup events keyed by EcheanceIdProperty, so it runs when that
			// property's échéance lookup initializes its params.
			EcheanceContratLookupModule.LookupEvents[EcheanceIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ListeEcheanceContratParams>>(LookupEventsEcheanceIdProperty_Initialize);
		}

		/// <summary>
		/// Liste des échéances pour alimenter le paramètre "Date d'échéance"
		/// </summary>
		[DependOn("Contrat.IsInitialized")]
		public Rights.RightType ListeSelectionEcheanceRightType
		{
			get
			{
				// Update when a contract sub-view is present and ReadOnly when Contrat is null, so
				// an échéance cannot be picked before a contract.
				Rights.RightType rightType = Rights.RightType.Update;
				if (this.Contrat == null)
				{
					rightType = Rights.RightType.ReadOnly;
				}
				return rightType;
			}
		}

		/// <summary>
		/// Génère le libellé de l'échéance liée
		/// </summary>
		[DependOn("Echeance.IsInitialized")]
		[DependOn("Echeance.DateDebutPeriode")]
		[DependOn("Echeance.DateFinPeriode")]
		[DependOn("EcheanceId")]
		public string LibelleEcheance
		{
			get
			{
				// For a period from 1 January to 31 March, the resource format is filled with both
				// dates in the current culture's short date form. With no échéance, the label is
				// empty.
				if (this.Echeance != null)
				{
					return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.PaiementLoyerForm.FormatLibelleEcheance", this.Echeance.DateDebutPeriode.ToShortDateString(), this.Echeance.DateFinPeriode.ToShortDateString());
				}
				else
				{
					return string.Empty;
				}
			}
		}

		public System.Nullable<Guid> ContratId
		{
			get { return GetValue<System.Nullable<Guid>>(ContratIdProperty); }
			set { SetValue<System.Nullable<Guid>>(ContratIdProperty, value); }
		}

		public System.Nullable<Guid> EcheanceId
		{
			get { return GetValue<System.Nullable<Guid>>(EcheanceIdProperty); }
			set { SetValue<System.Nullable<Guid>>(EcheanceIdProperty, value); }
		}

		/// <summary>
		/// Stored here but not read by the handlers in this class, which take the year from the
		/// entry's creation date.
		/// </summary>
		public DateTime DatePiece
		{
			get { return GetValue<DateTime>(DatePieceProperty); }
			set { SetValue<DateTime>(DatePieceProperty, value); }
		}

		/// <summary>
		/// Getter only: the reference changes through Entity.Contrat followed by
		/// ContratProperty.RaiseProperty, as in the ContratId handler.
		/// </summary>
		public ContratPaiementLoyerVisuelView Contrat
		{
			get { return GetValue<ContratPaiementLoyerVisuelView>(ContratProperty); }
		}

		public EcheanceContratPaiementLoyerVisuelView Echeance
		{
			get { return GetValue<EcheanceContratPaiementLoyerVisuelView>(EcheanceProperty); }
		}
    }
}
