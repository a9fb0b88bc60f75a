using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Module de remboursement d'un emprunt
	/// </summary>
	public class RemboursementEmpruntModule : UIItemModule<RemboursementEmpruntVisuel, RemboursementEmpruntVisuelView>
	{
		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		public RemboursementEmpruntModule() : base(UIModuleBaseOptions.NotNotifyEditing) { }
		#endregion

		#region Propriétés

		/// <summary>
		/// Propriété Dernier VisaEmprunt créé.
		/// </summary>
		public VisaEntite DernierVisaEmprunt { get; set; }

		/// <summary>
		/// Propriété Dernier VisaModule créé.
		/// </summary>
		public VisaModule DernierVisaModule { get; set; }

		/// <summary>
		/// Guid de l'exercice analytique dont on veut utiliser les dates de début et de fin
		/// </summary>
		public Guid ExerciceAnalytiqueId { get; set; }
		#endregion

		#region Méthode

		/// <summary>
		/// Initialise le module avec les données de l'écriture créée :
		/// - date de remboursement à la date de l'écriture,
		/// - compte comptable à celui de l'écriture,
		/// - montant total remboursé à celui de l'écriture,
		/// - L'emprunt actuel à l'emprunt associé au compte de l'écriture et sinon au premier emprunt du dossier
		/// </summary>
		/// <param name="entree">entrée contenant les informations pour pré remplir l'écran</param>
		public void Initialiser(InfoAlimentationEcriture entree)
		{
			// Recherche de l'exercice dont on veut les dates de début et de fin
			BusinessResult<Exercice> exerciceCourant = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, entree.Exercice);
			// When the fiscal year cannot be loaded, CheckBusinessResult fails and the screen is
			// left without pre-filled values.
			if (CheckBusinessResult(exerciceCourant))
			{
				ExerciceAnalytiqueId = exerciceCourant.Value.Id;

				// Only the first movement of the entry is used for the account, amount and loan
				// number. The list must therefore hold at least one movement.
				Initialiser(entree.DateCreation, entree.ListeInfoAlimentationMouvement[0].Compte, entree.ListeInfoAlimentationMouvement[0].Montant, entree.ListeInfoAlimentationMouvement[0].Numero);
			}
		}

        public void Initialiser(DateTime dateRemb,string compte, decimal totalRemb, string numeroEmprunt)
        {
            // This starts a fresh entity each time, so values from an earlier repayment never
            // carry over.
            CurrentEntity = new RemboursementEmpruntVisuel();

            CurrentEntity.DateRemboursement = dateRemb;
            CurrentEntity.CompteComptable = compte;

            // Affectation du montant du mouvement à l'emprunt en cours
            CurrentEntity.MontantTotalRembourse = totalRemb;

            // Initialisation de l'emprunt par défaut du dossier
            BusinessResult result;
            // The service picks the loan from the number and account. Its violations are raised
            // before anything else reads IdEmpruntCourant.
            CurrentItem.IdEmpruntCourant = ServiceProviderHelper<IEmpruntService>.Instance.ObtenirIdEmpruntParDefautPourRemboursement(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, numeroEmprunt, compte, out result);
            if (result.HasViolations())
            {
                ThrowBusinessResult(result);
            }
        }

		/// <summary>
		/// Initialiser le compte emprunt courant 
		/// </summary>
		public void InitialiserCompteEmprunt()
		{
			// This stays null when no loan is selected. The loan account view is then built from
			// null, which clears it.
			CompteEmprunt compteEmpruntCourant = null;

			if (CurrentEntity.Emprunt != null)
			{
				BusinessResult result;
				CompteEmprunt compteEmprunt = ServiceProviderHelper<ICompteEmpruntService>.Instance.ChargerCompteEmprunt(EnumCriteresEtendueCompteEmprunt.NeRiengarderDependances, CurrentEntity.Emprunt.Description.CompteEmpruntId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out result);
				if (result.HasViolations())
				{
					ThrowBusinessResult(result);
				}

				List<CompteEmprunt> listeCompteEmprunt = new List<CompteEmprunt> ();
				listeCompteEmprunt.Add(compteEmprunt);

				// This list is passed to the service but never read afterwards.
				List<Guid> listeCaracteristiqueCompteEmpruntBorneeAvecEffetReellementApplique = new List<Guid>();

				BusinessResult<ConteneurCaracteristiqueCompteEmprunt> conteneurCaracteristiqueCompteEmpruntResult = ServiceProviderHelper<IConsultationEmpruntService>.Instance.CompleteCaracteristiquesCompteRadicalPlusProche(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
							InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
							InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
							InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
							listeCompteEmprunt,
							listeCaracteristiqueCompteEmpruntBorneeAvecEffetReellementApplique,
							(int)InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
				// Service violations are added to the load result, so a single check below raises
				// both.
				result.Merge(conteneurCaracteristiqueCompteEmpruntResult);

				if (conteneurCaracteristiqueCompteEmpruntResult.IsSuccessAndNotNull)
				{
					// This keeps the unenriched account list when the service returns no value.
					listeCompteEmprunt = conteneurCaracteristiqueCompteEmpruntResult.Value.ListeCompteEmprunt;
				}
				if (result.HasViolations())
				{
					ThrowBusinessResult(result);
				}

				// A single account was sent, so the first entry is the loan's account.
				compteEmpruntCourant = listeCompteEmprunt[0];

				// The accounting account follows the loan account, replacing the value taken from
				// the journal entry.
				CurrentItem.CompteComptable = compteEmpruntCourant.CaracteristiqueCompteEmprunt.Compte;
			}
			RemboursementEmpruntVisuelView.CptEmpruntProperty.CreateViewFromEntity(CurrentItem, compteEmpruntCourant);
		}

		/// <summary>
		/// Initialiser l'id de l'échéance à rembourser en cours 
		/// </summary>
		public void InitialiserEcheance()
		{
			if (CurrentEntity.Emprunt != null)
			{
				// Initialisation de l'échéance correspondante à la date de remboursement
				CurrentItem.IdEcheanceCourante = EcheancierComptaRules.ObtenirEcheanceParDefautPourRemboursement(CurrentEntity.Emprunt.Echeancier, CurrentEntity.DateRemboursement);
			}
			else
			{
				// Without a loan there is no instalment to repay.
				CurrentItem.IdEcheanceCourante = Guid.Empty;
			}

			// No matching instalment: the view gets an empty instalment and the split amounts are
			// cleared rather than left from a previous instalment.
			if (CurrentItem.IdEcheanceCourante == Guid.Empty)
			{
				RemboursementEmpruntVisuelView.EcheanceARembourserProperty.CreateViewFromEntity(CurrentItem, new EcheanceEmprunt());

				CurrentItem.MontantCapitalRembourse = null;
				CurrentItem.MontantInteretRembourse = null;
				CurrentItem.MontantAssuranceRembourse = null;
				CurrentItem.MontantFraisRembourse = null;
			}
		}

		/// <summary>
		/// Initialise les montants de remboursement
		/// </summary>
		public void InitialiserMontantsRemboursement()
		{
			decimal? montantPrevu = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantTotalPrevu;
			decimal? capitalPrevu = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantCapital;
			// A missing or zero amount falls back to the planned instalment total.
			decimal? TotalRemb = ((CurrentItem.MontantTotalRembourse == null) || (CurrentItem.MontantTotalRembourse == decimal.Zero)) ? montantPrevu : CurrentItem.MontantTotalRembourse;
			decimal? montantAjuste = null;

			CurrentItem.MontantCapitalRembourse = null;

			if (TotalRemb.HasValue && capitalPrevu.HasValue && montantPrevu.HasValue)
			{
				// A paid amount closer to the planned capital than to the planned total is treated
				// as capital only. Example: total 1000, capital 800, paid 820 gives 180 > 20.
				// Capital is then 820 and interest is computed from 1000.
				if (System.Math.Abs(TotalRemb.Value - montantPrevu.Value) > System.Math.Abs(TotalRemb.Value - capitalPrevu.Value))
				{
					CurrentItem.MontantCapitalRembourse = TotalRemb;
					montantAjuste = montantPrevu;
				}
				else
				{
					// Otherwise capital is the planned capital and interest absorbs the
					// difference. Example: paid 990 gives capital 800 and interest 990 - 800 -
					// insurance - fees.
					CurrentItem.MontantCapitalRembourse = capitalPrevu;
					montantAjuste = TotalRemb;
				}
			}

			CurrentItem.MontantAssuranceRembourse = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantAssurance;
			CurrentItem.MontantFraisRembourse = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantAutresFrais;

			// Lifted nullable arithmetic: interest is null if any term is null, for example when
			// the instalment lacks a planned value.
			CurrentItem.MontantInteretRembourse = montantAjuste - CurrentItem.MontantCapitalRembourse - CurrentItem.MontantAssuranceRembourse - CurrentItem.MontantFraisRembourse;

			// These are the planned figures, kept alongside the repaid ones for display.
			CurrentItem.MontantCapital = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantCapital;
			CurrentItem.MontantInterets = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantInterets;
			CurrentItem.MontantAssurance = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantAssurance;
			CurrentItem.MontantAutresFrais = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantAutresFrais;
			CurrentItem.MontantTotalPrevu = CurrentItem.EcheanceARembourser.EcheanceComptable.MontantTotalPrevu;
		}
		#endregion
		/// <summary>Initialise les informations de l'emprunt</summary>
		/// <param name="emprunt">Emprunt</param>
		/// <param name="empruntModifie">Emprunt modifié</param>
		/// <param name="compteEmpruntModifie">Compte d'emprunt modifié</param>
		/// <param name="echeancierModifie">Echéancier modifié</param>
		public void Initialiser(Emprunt emprunt, bool empruntModifie, bool compteEmpruntModifie, bool echeancierModifie)
		{
			// The loan view is rebuilt if any part changed, so account and schedule reloads read
			// the new loan.
			if (empruntModifie || compteEmpruntModifie || echeancierModifie)
			{
				RemboursementEmpruntVisuelView.EmpruntProperty.CreateViewFromEntity(CurrentItem, emprunt);
				if (emprunt == null)
				{
					CurrentItem.IdEmpruntCourant = Guid.Empty;
				}
			}
			
			// This runs before the instalment step. It depends only on CurrentEntity.Emprunt,
			// which was set just above.
			if (compteEmpruntModifie)
			{
				this.InitialiserCompteEmprunt();
			}
			if (echeancierModifie)
			{
				this.InitialiserEcheance();
			}
		}
}
}
