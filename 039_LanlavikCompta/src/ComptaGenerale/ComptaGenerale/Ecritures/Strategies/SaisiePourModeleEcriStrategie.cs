/*
 * Entry strategy for écriture models, built on the on-piece entry strategy, which supplies
 * model-specific UI rules and business rules through its two factory overrides. An écriture is
 * filled only when the context carries a loaded écriture, which is duplicated into the UI
 * écriture. The creation, modification and deletion checks accept everything, and the TVA recap is
 * never shown. The real checks for a model happen in ControlerEtMajEcriturePourModele, which hands
 * the écriture to be saved to the model rules.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
	/// <summary>
	/// Strategie de saisie pour modèle
	/// </summary>
	public class SaisiePourModeleEcriStrategie : SaisieSurPieceEcriStrategie
	{
		#region Membres

		private static StrategieDescription<SaisiePourModeleEcriStrategie> _strategieDescription = new StrategieDescription<SaisiePourModeleEcriStrategie>();

		#endregion

		#region Propriétés

		/// <summary>
		/// Description de la strategie de l'écriture
		/// </summary>
		public static StrategieDescription<SaisiePourModeleEcriStrategie> StrategieDescription => _strategieDescription;

		#endregion


		/// <summary>
		/// Swaps the on-piece UI rules for the model-specific ones; the rules override below does
		/// the same for business rules.
		/// </summary>
		protected override SaisieEcrituresUIRulesBase DonnerInstanceSaisieEcrituresUIRulesBase()
		{
			return new SaisiePourModeleEcritureUIRules();
		}

		protected override SaisieEcrituresRulesBase DonnerInstanceSaisieEcrituresRulesBase()
		{
			return new SaisiePourModeleEcritureRules();
		}

		public override BusinessResult InitialiserEcriture(EcritureUI ecritureUI,
			EcritureUI ecriturePrecedenteUI,
			List<Guid> listeEcrituresChargeesId,
			ContexteSaisieEcriture contexte,
			Guid? journalId,
			ModeAffichageSaisieEcriture modeAffichage,
			bool dtPieceDejaInitialisee, ContexteLibelleAuto contexteLibelleAuto)
		{
			BusinessResult businessResult = new BusinessResult();

			// With no loaded écriture, an empty result comes back and ecritureUI is left as it
			// was. The previous écriture, loaded ids, journal, dtPieceDejaInitialisee and label
			// context play no part here.
			if (contexte.EcritureChargee != null)
			{
				// The representation is bound to ecritureUI before the loaded écriture is
				// duplicated into it, using the data provider and display mode.
				RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
				businessResult = SaisieEcrituresUIRulesBase.InitialiserEcritureDupliquee(ecritureUI, contexte.EcritureChargee,
					FournisseurDonneesEcriture, modeAffichage);
			}

			return businessResult;
		}

		/// <summary>
		/// A model is not checked on creation; modification and mouvement deletion below likewise
		/// return a fresh, empty BusinessResult.
		/// </summary>
		public override BusinessResult ControlerCreationEcriture(EcritureUI ecritureUI,
			short tailleNoCompte,
			ModuleAppelant appelant)
		{
			return new BusinessResult();
		}

		public override BusinessResult ControlerModificationEcriture(Ecriture ecriture,
			Ecriture ecritureEnBase,
			short tailleNoCompte,
			ModuleAppelant appelant)
		{
			return new BusinessResult();
		}

		public override BusinessResult ControlerSuppressionMvt(EcritureUI ecritureUI,
			MouvementUI mouvementUI,
			MouvementUI mouvementSuivant,
			EtatEcriture etatEcriture,
			EtatEcriture etatMouvement)
		{
			return new BusinessResult();
		}

		internal BusinessResult ControlerEtMajEcriturePourModele(Ecriture ecritureASauvegarder, short tailleNoCompte)
		{
			// The as cast expects SaisieEcrituresRulesBase to hold a
			// SaisiePourModeleEcritureRules. With any other type it yields null, and the call
			// throws a NullReferenceException.
			return (SaisieEcrituresRulesBase as SaisiePourModeleEcritureRules).ControlerEtMettreAJourEcriturePourModele(
				ecritureASauvegarder, tailleNoCompte, (IFournisseurDonneesEcriture)FournisseurDonneesEcriture);
		}

		public override BusinessResult ControlerAvantModificationEcriture(DateTime? dateValidation)
		{
			return new BusinessResult();
		}

		public override BusinessResult ControlerAvantSuppressionMouvement(DateTime? dateValidation, MouvementUI mvtUI)
		{
			return new BusinessResult();
		}

		/// <summary>
		/// Every TVA recap query answers false, so no recap applies to a model, and
		/// MettreAJourMontantsRecapTVA changes nothing.
		/// </summary>
		public override BusinessResult<bool> EstRecapTvaAAfficherSelonParamEtEcriture(EcritureUI ecritureUI, bool estEcriEnModif)
		{
			return new BusinessResult<bool>{Value = false};
		}

		public override BusinessResult<bool> EstRecapTvaAAfficherSelonParametres(Guid dossierId)
		{
			return new BusinessResult<bool>{Value = false};
		}

		public override BusinessResult<bool> EstRecapTvaAAfficherSelonEcriture(EcritureUI ecritureUI,
				bool estEcriEnModif, MasqueSaisieEcriture masque)
		{
			return new BusinessResult<bool> { Value = false };
		}

		public override BusinessResult MettreAJourMontantsRecapTVA(EcritureUI ecritureUI, EcritureRecapTVA ligne, decimal? montant)
		{
			return new BusinessResult();
		}
	}
}
