/*
 * Backs the bank-statement entry module. It clears the split of the current operation, decides
 * whether the current row or selection can still be validated, and copies one column down to the
 * following empty rows. It also turns an EcritureUI into a RepresentationEcritureUI. Everything
 * works on the shared CurrentItems view and its current position, and the ColonneFocus value picks
 * which column is copied. Most copy helpers move the current item while they work and put it back
 * afterwards, so callers should not expect CurrentItem to stay fixed during a copy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
	public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice {

		/// <summary>
		/// Reads GestionTVAReleve from the dossier's entry preferences, using the type default when
		/// it is null. VisibilityToRightType turns that value into the right type for the HT/TVA
		/// split feature.
		/// </summary>
		public Lanlavik.Rights.RightType EclatementHtTvaRightType {
			get {
				return Lanlavik.Windows.Rights.RightTypeHelper.VisibilityToRightType(base.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParamSaisieReleveBancaireDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParamSaisieReleveBancaireDataProvider.DescriptionReleveBancaire).PrefSaisieDossier.GestionTVAReleve.GetValueOrDefault());
			}
		}

		/// <summary>
		/// Registered view value behind ColonneFocus, which holds the column RecopieVersLeBas
		/// switches on to pick what to copy down.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<EcritureUI>>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModule, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NomColonneFocus> ColonneFocusProperty;

		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NomColonneFocus ColonneFocus {
			get {
				return GetValue(ColonneFocusProperty);
			}
			set {
				SetValue(ColonneFocusProperty, value);
			}
		}

		public List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> ListeExercice {
			get;
			private set;
		}

		/// <summary>
		/// The command is enabled only when there is a current row, the row is editable,
		/// InfosReleveBancaire exists and EstVentilee is true. A null EstVentilee counts as false.
		/// </summary>
		private static void DeventilerOperationCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModule> e) {
			e.CanExecute = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModule)(e.EntityView)).CurrentItems != null && (((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModule)(e.EntityView)).CurrentItems.CurrentItem != null && (!((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModule)(e.EntityView)).CurrentItems.CurrentItem.IsReadOnly && (((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModule)(e.EntityView)).CurrentItems.CurrentItem.InfosReleveBancaire != null && ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModule)(e.EntityView)).CurrentItems.CurrentItem.InfosReleveBancaire.EstVentilee.GetValueOrDefault())));
		}

		/// <summary>
		/// With two or more movements the user must confirm before anything changes, and a cancel
		/// leaves the row untouched. With zero or one movement no dialog is shown and only the
		/// split flag is cleared.
		/// </summary>
		private static void DeventilerOperationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModule> e) {
			bool flag = false;
			if (e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count > 1) {
				if (DialogBox.Confirm("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ConfirmDeventilation").Equals(System.Windows.MessageBoxResult.OK)) {
					e.EntityView.CurrentItems.CurrentItem.ListeMouvement.BeginEdit();
					// Removes every movement, first one included, from the last index down so each
					// RemoveAt leaves the remaining indices valid. For example, 3 movements are
					// removed at 2, then 1, then 0.
					for (int i = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Count; i > 0; i--) {
						e.EntityView.CurrentItems.CurrentItem.ListeMouvement.RemoveAt(i - 1);
					}
					// After the list is emptied, InitialisationDataTotal(true) is called on the
					// row before the split flag is cleared.
					e.EntityView.CurrentItems.CurrentItem.InitialisationDataTotal(true);
					flag = true;
				}
			} else {
				flag = true;
			}
			// Both paths, confirmed removal or a single movement, end here. BeginEdit is called on
			// InfosReleveBancaire before EstVentilee is set to false.
			if (flag) {
				e.EntityView.CurrentItems.CurrentItem.InfosReleveBancaire.BeginEdit();
				e.EntityView.CurrentItems.CurrentItem.InfosReleveBancaire.EstVentilee = false;
			}
		}

		/// <summary>
		/// Returns true if at least one targeted operation is not yet validated. Targets are the
		/// current row when nothing is selected, otherwise the selection.
		/// </summary>
		private bool EstPossibleValiderOperation() {

			//Nb d'écritures déjà validées
			int compteOperationValide = base.CurrentItems.SelectedItems.Count((EcritureUIView o) => {
				return EtatOperationReleveBancaireHelper.EstValide(o.InfosReleveBancaire.Etat);
			});

			// With an empty selection, the current row decides. It must exist, be editable and not
			// be validated. With no current row and no selection the method falls through to
			// false.
			if (base.CurrentItems.SelectedItems.Count == 0 && base.CurrentItems.CurrentItem != null && !base.CurrentItems.CurrentItem.IsReadOnly && !EtatOperationReleveBancaireHelper.EstValide(base.CurrentItems.CurrentItem.InfosReleveBancaire.Etat)) {
				return true;
			}

			// A single selected row only needs to be unvalidated. Read-only is not checked in this
			// case.
			if (base.CurrentItems.SelectedItems.Count == 1 && !EtatOperationReleveBancaireHelper.EstValide(base.CurrentItems.SelectedItems[0].InfosReleveBancaire.Etat)) {
				return true;
			}

			// With several rows selected, validation is possible unless all of them are validated.
			// For example, 3 selected with 2 valid gives 3 != 2, so true.
			if (base.CurrentItems.SelectedItems.Count > 1 && base.CurrentItems.SelectedItems.Count != compteOperationValide) {
				return true;
			}

			return false;
		}
		/// <summary>
		/// Looks outward from the current position for a row that is not selected and returns its
		/// Id, or null. At step i it checks the row at position+i while that index is inside the
		/// list, and otherwise the row at position-i.
		/// </summary>
		private Guid? DonnerIdElementNonSelectionnePlusProcheCurentItem() {
			int precedent = base.CurrentItems.CurrentPosition;
			int suivant = base.CurrentItems.CurrentPosition;
			int i = 1;
			Guid? idEcriCurrentItem = null;
			EcritureUIView ecritureTemp = null;
			// The loop runs only while precedent is at least 1 and suivant is below Count, so a
			// current position of 0 gives null at once. Trace with position 2 and Count 4: i=1
			// checks row 3, then i=2 (suivant 4) checks row 0, then precedent 0 stops the loop.
			while (precedent - 1 >= 0 && (suivant < base.CurrentItems.Count && !idEcriCurrentItem.HasValue)) {
				precedent = base.CurrentItems.CurrentPosition - i;
				suivant = base.CurrentItems.CurrentPosition + i;

				if (suivant < base.CurrentItems.Count) {
					ecritureTemp = base.CurrentItems.GetItemView(suivant);
				}
				else {
					ecritureTemp = base.CurrentItems.GetItemView(precedent);
				}

				if (ecritureTemp != null && !ecritureTemp.IsSelected) {
					idEcriCurrentItem = ecritureTemp.Id;
				}

				i++;
			}
			return idEcriCurrentItem;
		}

		/// <summary>
		/// The position is read before dispatch because most of the helpers move the current item
		/// and use it to restore it. A ColonneFocus value outside the four handled cases does
		/// nothing.
		/// </summary>
		public void RecopieVersLeBas() {
			int position = base.CurrentItems.CurrentPosition;
			switch (ColonneFocus) {
				case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NomColonneFocus.LibelleMouvement:
					RecopierLibelleMouvement(position);
					break;
				case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NomColonneFocus.CompteId:
					RecopierCompteId(position);
					break;
				case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NomColonneFocus.DateFacture:
					RecopierDateFacture(position);
					break;
				case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NomColonneFocus.NumeroPiece:
					RecopierNumeroPiece(position);
					break;
			}
		}

		/// <summary>
		/// Copies the first movement's libellé of the current row into later editable rows whose
		/// first-movement libellé is empty. It uses the indexer, so the current item does not move.
		/// </summary>
		private void RecopierLibelleMouvement(int position) {
			String libelle = base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement != null ? base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.Libelle : null;
			if (!StringHelper.IsNullOrEmpty(libelle) && base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement != null) {
				// Rows are visited from the one after position to the last. Rows that already hold
				// a libellé keep it.
				for (int y = position + 1; y <= base.CurrentItems.Count - 1; y++) {
					if (!base.CurrentItems[y].IsReadOnly && StringHelper.IsNullOrEmpty(base.CurrentItems[y].InfosReleveBancaire.PremierMouvement.Libelle)) {
						if (!base.CurrentItems[y].InfosReleveBancaire.PremierMouvement.IsEditing) {
							base.CurrentItems[y].InfosReleveBancaire.PremierMouvement.BeginEdit();
						}
						base.CurrentItems[y].InfosReleveBancaire.PremierMouvement.Libelle = libelle;
						// EndEdit runs only when validation passes, otherwise the row's movement
						// stays in edit mode. BeginEdit is skipped when an edit is already open,
						// so an open edit is reused.
						if (base.CurrentItems[y].InfosReleveBancaire.PremierMouvement.Validate(CultureInfo.CurrentUICulture)) {
							base.CurrentItems[y].InfosReleveBancaire.PremierMouvement.EndEdit();
						}
					}
				}
			}
		}
		/// <summary>
		/// Copies the first movement's account, and its TVA code when present, into later editable
		/// rows with no account. Nothing happens when the account is empty or when
		/// CheckBusinessResult does not accept the result of VerifierParamCompte.
		/// </summary>
		private void RecopierCompteId(int position) {
			if (!GuidHelper.IsNullOrEmpty(base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.CompteId) && CheckBusinessResult(VerifierParamCompte(base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.CompteId))) {
				var compteId = base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.CompteId;
				Guid tvaId = Guid.Empty;
				if (!GuidHelper.IsNullOrEmpty(base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.TVAId)) {
					tvaId = base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.TVAId.GetValueOrDefault();
					// When the source has a TVA code but neither a debit nor a credit amount,
					// EclaterMontantCommand is run once while the source is still current.
					if (!base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.MontantDebit.HasValue) { if (!base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.MontantCredit.HasValue) EclaterMontantCommand.Execute(null); }
				}

				// Each target is made current with MoveCurrentToPosition, and every later access
				// in the loop goes through CurrentItem. Rows where the move fails are skipped.
				for (int y = position + 1; y <= (base.CurrentItems.Count - 1); y++) {
					if (base.CurrentItems.MoveCurrentToPosition(y) && !base.CurrentItems.CurrentItem.IsReadOnly && GuidHelper.IsNullOrEmpty(base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.CompteId)) {
						try {
							if (!base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.IsEditing) {
								base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.BeginEdit();
							}
							base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.CompteId = compteId;
							// The TVA code is copied only if the source had one and the current
							// dossier manages TVA. The source's TauxTVA, read via
							// CurrentItems[position], fills only a target rate that is still
							// empty.
							if (!GuidHelper.IsNullOrEmpty(tvaId) && InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).GereTVA) {
								base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.TVAId = tvaId;
								if (!base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.TauxTVA.HasValue) {
									base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.TauxTVA = base.CurrentItems[position].InfosReleveBancaire.PremierMouvement.TauxTVA;
								}
							}
						}
						finally {
							// Sits in the finally block, so the split command and the
							// validate/EndEdit pair run for each edited row even if an assignment
							// above throws.
							EclaterMontantCommand.Execute(null);
							if (base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.Validate(CultureInfo.CurrentUICulture)) {
								base.CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement.EndEdit();
							}
						}
					}
				}
				// Restores the current item by passing the source row object back to
				// MoveCurrentTo.
				base.CurrentItems.MoveCurrentTo(base.CurrentItems[position]);
			}
		}
		/// <summary>
		/// Copies the current row's DateFacture into later editable rows that have no date, editing
		/// the row itself rather than a movement. Nothing happens when the source date is empty.
		/// </summary>
		private void RecopierDateFacture(int position) {
			if (base.CurrentItems.CurrentItem.DateFacture.HasValue) {
				DateTime dateFacture = base.CurrentItems.CurrentItem.DateFacture.Value;
				for (int y = position + 1; y <= base.CurrentItems.Count - 1; y++) {
					if (base.CurrentItems.MoveCurrentToPosition(y) && !base.CurrentItems.CurrentItem.IsReadOnly) {
						if (!base.CurrentItems.CurrentItem.DateFacture.HasValue) {
							if (!base.CurrentItems.CurrentItem.IsEditing) {
								base.CurrentItems.CurrentItem.BeginEdit();
							}
							base.CurrentItems.CurrentItem.DateFacture = dateFacture;
							if (base.CurrentItems.CurrentItem.Validate(CultureInfo.CurrentUICulture)) {
								base.CurrentItems.CurrentItem.EndEdit();
							}
						}
					}
				}
				// Puts the current item back at the starting position after the loop has moved it
				// row by row.
				base.CurrentItems.MoveCurrentToPosition(position);
			}
		}
		/// <summary>
		/// Same pattern as the date copy, applied to NoPiece. An empty source number does nothing,
		/// and target rows that already hold a number keep it.
		/// </summary>
		private void RecopierNumeroPiece(int position) {
			String numPiece = base.CurrentItems.CurrentItem.NoPiece;
			if (!StringHelper.IsNullOrEmpty(numPiece)) {
				for (int y = position + 1; y <= base.CurrentItems.Count - 1; y++) {
					if (base.CurrentItems.MoveCurrentToPosition(y) && !base.CurrentItems.CurrentItem.IsReadOnly && StringHelper.IsNullOrEmpty(base.CurrentItems.CurrentItem.NoPiece)) {
						if (!base.CurrentItems.CurrentItem.IsEditing) {
							base.CurrentItems.CurrentItem.BeginEdit();
						}
						base.CurrentItems.CurrentItem.NoPiece = numPiece;
						if (base.CurrentItems.CurrentItem.Validate(CultureInfo.CurrentUICulture)) {
							base.CurrentItems.CurrentItem.EndEdit();
						}
					}
				}
				base.CurrentItems.MoveCurrentToPosition(position);
			}
		}

		/// <summary>
		/// Loads the account for the context's dossier, ExerciceId and the given id, and returns
		/// that same result. A DonneeObligatoire error is added when any of its entry allocation
		/// settings is marked mandatory in entry.
		/// </summary>
		private BusinessResult VerifierParamCompte(Guid compteId) {
			var result = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, ExerciceId, compteId);
			// The check runs only when the load succeeded and the account has at least one
			// allocation setting. A failed load is returned as is.
			if (result.IsSuccess && result.Value != null && result.Value.ListeParamSaisieAffectation != null && result.Value.ListeParamSaisieAffectation.HasElement()) {
				foreach (var param in result.Value.ListeParamSaisieAffectation) {
					// The loop breaks on the first mandatory setting, so at most one error is
					// added however many settings are mandatory.
					if (param.EstAffectObligEnSaisie) {
						result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.RecopieAffectationObligatoire");
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds a RepresentationEcritureUI from a UI entry. It copies header fields group by
		/// group, converts each movement, copies the bank-statement info, and then initialises the
		/// representation from the source entry.
		/// </summary>
		public static RepresentationEcritureUI TransformerEcritureUIEnRepresentationEcriture(EcritureUI ecriture) {
			var stratege = new RepresentationEcritureUI();

			// The representation is first initialised from an empty EcritureUI before its parts
			// are fetched.
			stratege.InitialiserRepresentationEcritureUI(new EcritureUI());
			var tempEcriture = stratege.DonnerEcriture();
			tempEcriture = new Ecriture();

			var tempEcrInfo = stratege.DonnerEcritureInfosComplementaire();
			tempEcrInfo = new EcritureInfosComplementaire();

			var tempEcrBase = stratege.DonnerEcritureInfosBase();
			tempEcrBase = new EcritureInfosBase();

			var tempEcrSaisie = stratege.DonnerEcritureInfosSaisie();
			tempEcrSaisie = new EcritureInfosSaisie();

			var tempEcrRB = stratege.DonnerEcriInfosReleveBancaire();
			tempEcrRB = new EcriInfosReleveBancaire();

			// CreerListeMouvement is called before the loop further down that adds the converted
			// movements.
			stratege.CreerListeMouvement();

			//EcritureInfosComplementaire
			tempEcrInfo.CollaCreation = ecriture.CollaCreation;
			// Commentaire and, further down, NoFacture are written through the representation's
			// own accessors rather than through the local objects.
			stratege.EcritureCommentaire().Commentaire = ecriture.Commentaire;
			tempEcrInfo.DateCreation = ecriture.DateCreation;
			tempEcrInfo.DateDerniereModif = ecriture.DateDerniereModif;
			tempEcrSaisie.DateFacture = ecriture.DateFacture;
			tempEcrBase.DatePiece = ecriture.DatePiece;
			tempEcrInfo.DateValidation = ecriture.DateValidation;
			tempEcrInfo.DeviseId = ecriture.DeviseId;
			tempEcriture.DossierId = ecriture.DossierId;
			tempEcrInfo.EstDansDeclTVA = ecriture.EstDansDeclTVA;
			tempEcrInfo.MontantCreditDevise = ecriture.MontantCreditDevise;
			tempEcrBase.MontantDebit = ecriture.MontantDebit;
			tempEcrInfo.MontantDebitDevise = ecriture.MontantDebitDevise;
			tempEcrSaisie.TypeDocument = ecriture.TypeDocument;
			tempEcrBase.CompteContrepartieId = ecriture.CompteContrepartieId;
			tempEcrInfo.EstExporte = ecriture.EstExporte;
			tempEcrInfo.EstModifiable = ecriture.EstModifiable;
			tempEcrSaisie.EstSaisieLibLibre = ecriture.EstSaisieLibLibre;
			tempEcrInfo.EstValide = ecriture.EstValide;
			tempEcrBase.ExerciceId = ecriture.ExerciceId;
			tempEcriture.Id = ecriture.Id;
			tempEcrBase.JournalId = ecriture.JournalId;
			tempEcrBase.Libelle = ecriture.Libelle;
			tempEcrSaisie.ModeReglementId = ecriture.ModeReglementId;
			tempEcrInfo.SiteCreation = ecriture.SiteCreation;
			tempEcrBase.MontantCredit = ecriture.MontantCredit;
			stratege.DonnerEcritureInfosSaisie().NoFacture = ecriture.NoFacture;
			tempEcrInfo.NoFiscal = ecriture.NoFiscal;
			tempEcrInfo.NoOrdre = ecriture.NoOrdre;
			tempEcrBase.NoPiece = ecriture.NoPiece;
			tempEcrBase.PeriodeId = ecriture.PeriodeId;
			tempEcrBase.ProvenanceEcriture = ecriture.ProvenanceEcriture;
			tempEcrInfo.TauxChange = ecriture.TauxChange;

			//MouvementUI
			foreach (MouvementUI item in ecriture.ListeMouvement) {
				// Each movement goes through TransformerMouvementUIEnRepresentationMouvement and
				// is added in list order.
				stratege.AjouterMouvement(TransformerMouvementUIEnRepresentationMouvement(item));
			}

			//Ecrireleveinfo
			tempEcrRB.EstReconnuAuto = ecriture.InfosReleveBancaire.EstReconnuAuto;
			tempEcrRB.EstVentilee = ecriture.InfosReleveBancaire.EstVentilee;
			tempEcrRB.LibelleCategorieId = ecriture.InfosReleveBancaire.LibelleCategorieId;
			tempEcrRB.LibellesComplementaires = ecriture.InfosReleveBancaire.LibellesComplementaires;
			tempEcrRB.TypeOperationBancaireCode = ecriture.InfosReleveBancaire.TypeOperationBancaireCode;
			tempEcrRB.EstSaisieManuelle = ecriture.InfosReleveBancaire.EstSaisieManuelle;
			// A missing ElementsReconnus is replaced by a new instance on the source entry itself,
			// so the caller's object is changed before the final initialisation below.
			if (ecriture.InfosReleveBancaire.ElementsReconnus == null) {
				ecriture.InfosReleveBancaire.ElementsReconnus = new EcriUiInfosReconnaissanceReleveBancaire();
			}
			tempEcrRB.Etat = ecriture.InfosReleveBancaire.Etat;
			tempEcrRB.DateDerniereQualification = ecriture.InfosReleveBancaire.DateDerniereQualification;
			tempEcrRB.DateDispoClientEquipe = ecriture.InfosReleveBancaire.DateDispoClientEquipe;
			tempEcrRB.DateDispoCollaboratif = ecriture.InfosReleveBancaire.DateDispoCollaboratif;
			tempEcrRB.DateDispoComptable = ecriture.InfosReleveBancaire.DateDispoComptable;
			tempEcrRB.DateEnvoyee = ecriture.InfosReleveBancaire.DateEnvoyee;
			// This second initialisation uses the source entry, after every field copy above has
			// run, and the representation is then returned.
			stratege.InitialiserRepresentationEcritureUI(ecriture);

			return stratege;
		}
	}
}
