/*
 * Converts revision work-program branches between three shapes, in both directions: the stored
 * model (ProgTrvPerioBranche with its worksheet, visa, comment and interval parts), the
 * consultation model, and the flat DossierControleBrancheUI rows shown in the control-file grid.
 * Loading goes from ProgTrvPerio to ProgTrvPerioConsultation, where each branch is paired with its
 * parameter branch. A depth-first walk over the parent and previous links then builds the flat row
 * list, with one row per comment, and a second pass over the finished list fills the per-row
 * counters. Saving goes the other way, from rows or worksheet views back to ProgTrvPerioBranche,
 * folding the rows that share an IdFonctionnel into one branch and its Reponse with visas and
 * comments. Several builders attach objects from their input instead of copying them and overwrite
 * keys on them, so the caller's objects change too. All members are static and keep no state of
 * their own between calls.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules
{
	using Lanlavik;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Enumeration;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionFeuilTrvDossier;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop;
	using Lanlavik.Compta.ComptaGenerale.Editions;
	using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
	using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
	using Lanlavik.Compta.Common;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public static class ProgTrvBrancheUITransformation
	{
		/// <summary>
		/// Permet de convertir un objet ProgTrvPerioBranche en dossierControleBrancheUI
		/// </summary>
		/// <param name="branche">L'objet ProgTrvPerioBranche à convertir</param>
		/// <returns>Un objet DossierControlBrancheUI</returns>
		public static DossierControleBrancheUI ProgTrvPerioBrancheVersDossierControleBrancheUI(ProgTrvPerioBranche branche)
		{
			// Builds one grid row from a stored branch. Unlike AjouterBrancheAuDossier, it sets no
			// display flags, no parent-derived cycle or chapter fields, no display order and no
			// comment. The result is a lone main row rather than one placed in the walked tree.
			DossierControleBrancheUI dossierControle = new DossierControleBrancheUI();
			dossierControle.IdTechnique = branche.Id;
			dossierControle.CodeBranche = branche.CodeAffichage;
			dossierControle.IdFonctionnel = branche.IdFonctionnel;
			dossierControle.Libelle = branche.Libelle;
			dossierControle.Couleur = branche.Couleur;
			dossierControle.IdFonctionnelParent = branche.IdFonctionnelParent;
			dossierControle.IdFonctionnelPrecedent = branche.IdFonctionnelPrecedent;
			dossierControle.BrancheType = branche.TypeBranche;
			dossierControle.EstSupervision = branche.EstSupervision;
			dossierControle.EstActifVisaManuelInterdit = branche.EstActifVisaManuelInterdit;
			dossierControle.EstSpecifiqueDossier = branche.EstSpecifiqueDossier;
			dossierControle.EstActifCtrlCoherence = branche.EstActifCtrlCoherence;
			dossierControle.EstCtrlBloquant = branche.EstActifCtrlBloquant;
			// The interval list is passed by reference, so edits made through the row's
			// ListeProgTrvPerioBrancheIntervCpt also change the branch's ListeIntervCpt.
			dossierControle.ListeProgTrvPerioBrancheIntervCpt = branche.ListeIntervCpt;
			dossierControle.EstSpecifiqueExo = branche.EstSpecifiqueExo;
			dossierControle.EstCorbeille = branche.EstCorbeille;
			dossierControle.EstActifVoirTousCpt = branche.EstActifVoirTousCpt;
			dossierControle.EstActifInhiberSaisieCommentaire = branche.EstActifInhiberSaisieCommentaire;
			dossierControle.EstActifPrendreCptOrphelins = branche.EstActifPrendreCptOrphelins;

			// Ordre 1 marks the row as the branch's main row. The counter pass and
			// CreerProgTrvPerioBrancheUIVersBDD find main rows by testing Ordre == 1.
			dossierControle.Ordre = 1;

			// Only Visa1 and VisaSuperviseur entries are read, and any other visa type is skipped.
			// If the list holds several entries of one type, the last one in list order wins. The
			// current state and the matching ...Initial state are taken from the same entry, so
			// they start out equal.
			if (branche.ListeVisa != null) {
				foreach (var visa in branche.ListeVisa) {
					if (visa.TypeVisa == TypeVisa.Visa1) {
						dossierControle.EtatVisa = visa.EtatVisa;
						dossierControle.EtatVisaInitial = visa.EtatVisa;
						dossierControle.OrigineVisa = visa.OrigineVisa;
						dossierControle.DatePoseVisa = visa.DtPoseVisa;
						dossierControle.UtilisateurPoseVisa = visa.UtilisateurPoseVisa;
						dossierControle.DateRetraitVisa = visa.DtRetraitVisa;
						dossierControle.UtilisateurRetraitVisa = visa.UtilisateurRetraitVisa;
					} else if (visa.TypeVisa == TypeVisa.VisaSuperviseur) {
						dossierControle.EtatSuperVisa = visa.EtatVisa;
						dossierControle.EtatSuperVisaInitial = visa.EtatVisa;
						dossierControle.DatePoseSuperVisa = visa.DtPoseVisa;
						dossierControle.UtilisateurPoseSuperVisa = visa.UtilisateurPoseVisa;
						dossierControle.DateRetraitSuperVisa = visa.DtRetraitVisa;
						dossierControle.UtilisateurRetraitSuperVisa = visa.UtilisateurRetraitVisa;
					}
				}
			}

			// Only worksheet branches pass FeuilTrv to the row, and the row gets the branch's own
			// object, not a copy.
			if (dossierControle.BrancheType == ProgTrvBrancheType.FeuilleTravail) {
				dossierControle.FeuilTrv = branche.FeuilTrv;
			}
			return dossierControle;
		}

		public static void ConstruireDossierControleBrancheFeuilTrvUIView(ProgTrvPerioBranche branche, DossierControleBrancheFeuilTrvUIView itemCourant)
		{
			// view and itemCourant are the same object. The method fills it in place and returns
			// nothing.
			DossierControleBrancheFeuilTrvUIView view = itemCourant;
			// The edit opened here is not closed in this method, so committing or cancelling it is
			// left to the caller.
			itemCourant.BeginEdit();

			// A branch whose Id differs from Guid.Empty is copied into the view. Otherwise the
			// view's entity is reset and the worksheet starts as a file-specific Tableur. Both
			// paths read branche.FeuilTrv further down, so it must be set even for a new branch.
			if (!GuidHelper.IsEqual(branche.Id, Guid.Empty)) {
				// IdTechnique is taken from the worksheet's BrancheId, not from branche.Id.
				view.IdTechnique = branche.FeuilTrv.BrancheId;
				view.IdFonctionnel = branche.IdFonctionnel;
				view.IdFonctionnelFeuilTrv = branche.FeuilTrv.IdFonctionnelFeuilTrv;
				view.CodeFeuilTrv = branche.CodeAffichage;
				view.Libelle = branche.Libelle;
				view.EstActifEcraserLibActu = branche.FeuilTrv.EstActifEcraserLibActu;
				view.EstActifActuAuto = branche.FeuilTrv.EstActifActuAuto;
				view.EstActifImportBalanceApresActu = branche.FeuilTrv.EstActifImportBalanceApresActu;
				view.EstActifImportBalanceAvantActu = branche.FeuilTrv.EstActifImportBalanceAvantActu;
				view.EstActifImportGLAuto = branche.FeuilTrv.EstActifImportGLAuto;
				view.EstNonImprimable = branche.FeuilTrv.EstNonImprimable;
				// The branch's EstSpecifiqueExo feeds the view's EstSpecifiquePeriode.
				view.EstSpecifiquePeriode = branche.EstSpecifiqueExo;
				view.EstSpecifiqueDossier = branche.EstSpecifiqueDossier;
				view.TypeFeuil = branche.FeuilTrv.TypeFeuille;

				// Ecriture worksheets carry their criteria and the chosen form. Every other sheet
				// type carries the spreadsheet content instead.
				if (branche.FeuilTrv.TypeFeuille == TypeFeuilTrv.Ecriture) {
					// The criteria object is shared with the stored worksheet, so editing it
					// through the view edits the branch's copy too.
					view.Entity.Criteres = branche.FeuilTrv.Criteres;

					// The form lookup runs only when a form code is present. Without one, the
					// view's ActionFeuilTrv, TypeFormeFiltre and FormeKey keep whatever they held.
					if (!EnumerableHelper.IsNullOrEmpty(branche.FeuilTrv.Criteres.CFormeCode)) {
						// The property text is upper-cased with the current UI culture before
						// parsing, and this Enum.Parse overload is case-sensitive. The stored text
						// must therefore match a TypePropriete name once upper-cased, or
						// ArgumentException is thrown. The edition type on the next line is parsed
						// without upper-casing, so it must match a TypeForme name exactly.
						var propriete = (TypePropriete)Enum.Parse(typeof(TypePropriete), branche.FeuilTrv.Criteres.CFormePropriete.ToUpper(System.Globalization.CultureInfo.CurrentUICulture));
						var typeForme = (TypeForme)Enum.Parse(typeof(TypeForme), branche.FeuilTrv.Criteres.CFormeTypeEdition);
						// A null stored action becomes FeuilTrvActionDefaut.Aucune; any other
						// value is cast to that enum.
						if (branche.FeuilTrv.ActionFeuilTrv != null) {
							view.ActionFeuilTrv = (FeuilTrvActionDefaut)branche.FeuilTrv.ActionFeuilTrv;
						}
						else {
							view.ActionFeuilTrv = FeuilTrvActionDefaut.Aucune;
						}
						view.TypeFormeFiltre = typeForme;
						// The form entity is resolved through the module's CFormeDataProvider from
						// code, property and type. When nothing matches, FormeKey keeps its
						// previous value.
						var cForme = itemCourant.Module.InstanceFor<CFormeDataProvider>(CFormeDataProvider.Description).KeyToEntity(branche.FeuilTrv.Criteres.CFormeCode, propriete, typeForme);
						if (cForme != null) {
							var key = Lanlavik.Data.EntityKey.Create(cForme);
							view.FormeKey = key;
						}
					}
				} else {
					// The spreadsheet content object is shared with the branch, not copied.
					view.Entity.Tableur = branche.FeuilTrv.Tableur;
				}

			}
			else {
				// For a new branch the entity is reset by the consultation rules first, and only
				// then are the Tableur type and the file-specific flag forced.
				ConsultationDossierControlUIRules.InitialiserDossierControleBrancheFeuilTrvUI(view.Entity);
				view.TypeFeuil = TypeFeuilTrv.Tableur;
				view.EstSpecifiqueDossier = true;
			}

			// The tree links are set on both paths. The casts turn the branch's parent, chapter
			// and cycle identifiers into Guid values, so each of them must hold a value.
			view.IdFonctionnelParent = (Guid)branche.IdFonctionnelParent;
			view.IdFonctionnelPrecedent = branche.IdFonctionnelPrecedent;
			view.IdFonctionnelChapitre = (Guid)branche.IdFonctionnelChapitre;
			view.IdFonctionnelCycle = (Guid)branche.IdFonctionnelCycle;

			// Nécessaire pour l'enregistrement
			view.PeriodeId = branche.PeriodeId;
			view.DossierId = branche.DossierId;
			view.DomaineId = branche.DomaineId;
			// The perimeter comes from the worksheet, not from the branch, which is another reason
			// FeuilTrv cannot be null here.
			view.PerimetreId = branche.FeuilTrv.FeuilTrvPerimetreId;
		}

		/// <summary>
		/// Permet de transformer un objet DossierControleBrancheUIView d'une feuille de travail du fichier de contrôle en objet ProgTrvPerioBranche avant enregistrement
		/// </summary>
		public static ProgTrvPerioBranche ConstruireProgTrvPerioBranchePrEnregistrementFeuilTrv(DossierControleBrancheUIView brancheView)
		{
			// Builds the branch to save from a grid row holding a worksheet. The keys come from
			// the row's worksheet, not from the row itself. Unset nullable flags become false and
			// the colour is blanked. The interval list, visa list and Reponse start empty, so none
			// of the row's intervals, visas or answer data travel with this object.
			ProgTrvPerioBranche branchePerio = new ProgTrvPerioBranche {
				DomaineId = brancheView.FeuilTrv.DomaineId.GetValueOrDefault(),
				DossierId = brancheView.FeuilTrv.DossierId,
				PeriodeId = brancheView.FeuilTrv.PeriodeId,
				Id = brancheView.IdTechnique,
				IdFonctionnel = brancheView.IdFonctionnel,
				IdFonctionnelChapitre = brancheView.IdFonctionnelChapitre,
				IdFonctionnelCycle = brancheView.IdFonctionnelCycle,
				IdFonctionnelParent = brancheView.IdFonctionnelParent,
				IdFonctionnelPrecedent = brancheView.IdFonctionnelPrecedent,
				CodeAffichage = brancheView.CodeBranche,
				Couleur = string.Empty,
				TypeBranche = ProgTrvBrancheType.FeuilleTravail,
				Libelle = brancheView.Libelle,
				EstSpecifiqueExo = brancheView.EstSpecifiqueExo.GetValueOrDefault(),
				EstSpecifiqueDossier = brancheView.EstSpecifiqueDossier.GetValueOrDefault(),
				EstActifCtrlBloquant = brancheView.EstCtrlBloquant.GetValueOrDefault(),
				EstActifCtrlCoherence = brancheView.EstActifCtrlCoherence.GetValueOrDefault(),
				EstActifInhiberSaisieCommentaire = brancheView.EstActifInhiberSaisieCommentaire.GetValueOrDefault(),
				EstSupervision = brancheView.EstSupervision.GetValueOrDefault(),
				EstActifPrendreCptOrphelins = brancheView.EstActifPrendreCptOrphelins.GetValueOrDefault(),
				EstActifVisaManuelInterdit = brancheView.EstActifVisaManuelInterdit.GetValueOrDefault(),
				EstActifVoirTousCpt = brancheView.EstActifVoirTousCpt.GetValueOrDefault(),
				EstCorbeille = brancheView.EstCorbeille.GetValueOrDefault(),
				ListeIntervCpt = new List<ProgTrvPerioBrancheIntervCpt>(),
				ListeVisa = new List<ProgTrvPerioBrancheVisa>(),
				Reponse = new ProgTrvPerioBrancheReponse(),

				FeuilTrv = ValoriserProgTrvPerioBrancheFeuilTrv(brancheView.FeuilTrv)
			};

			return branchePerio;
		}

		/// <summary>
		/// Permet de valoriser la calsse ProgTrvPerioBrancheFeuilTrv en vue de l'enregistrement.
		/// </summary>
		private static ProgTrvPerioBrancheFeuilTrv ValoriserProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBrancheFeuilTrvView view)
		{
			// Copies the worksheet view into the stored shape. Each unset nullable flag becomes
			// false, and an unset DtModifFeuilTrv becomes its type's default value.
			ProgTrvPerioBrancheFeuilTrv feuilTrvPerio = new ProgTrvPerioBrancheFeuilTrv {
				DomaineId = view.DomaineId.GetValueOrDefault(),
				DossierId = view.DossierId,
				PeriodeId = view.PeriodeId,
				BrancheId = view.BrancheId,
				ActionFeuilTrv = view.ActionFeuilTrv,
				TypeFeuille = view.TypeFeuille,
				EstActifActuAuto = view.EstActifActuAuto.GetValueOrDefault(),
				CodeFeuilTrv = view.CodeFeuilTrv,
				EstActifEcraserLibActu = view.EstActifEcraserLibActu.GetValueOrDefault(),
				EstActifImportBalanceApresActu = view.EstActifImportBalanceApresActu.GetValueOrDefault(),
				EstActifImportBalanceAvantActu = view.EstActifImportBalanceAvantActu.GetValueOrDefault(),
				EstActifImportGLAuto = view.EstActifImportGLAuto.GetValueOrDefault(),
				EstNonImprimable = view.EstNonImprimable.GetValueOrDefault(),
				EstActifRepriseN1 = view.EstActifRepriseN1.GetValueOrDefault(),
				IdFonctionnelFeuilTrv = view.IdFonctionnelFeuilTrv,
				DtModifFeuilTrv = view.DtModifFeuilTrv.GetValueOrDefault()
			};

			// The content part attached is chosen by TypeFeuille: the spreadsheet part for Tableur
			// and the criteria part for Ecriture, while any other type gets neither. Each path
			// reads view.Tableur or view.Criteres respectively, so the matching part must exist on
			// the view.
			if (feuilTrvPerio.TypeFeuille == TypeFeuilTrv.Tableur) {
				// The spreadsheet bytes are assigned as the same array, not duplicated.
				ProgTrvPerioBrancheFeuilTrvTableur tableur = new ProgTrvPerioBrancheFeuilTrvTableur {
					DomaineId = view.Tableur.DomaineId.GetValueOrDefault(),
					DossierId = view.Tableur.DossierId,
					PeriodeId = view.Tableur.PeriodeId,
					BrancheId = view.Tableur.BrancheId,
					Tableur = view.Tableur.Tableur
				};

				//On dédouble la liste des codes dictionnaire parce que le fait de binder une collection impacte la collection renseignée depuis l'UI (mais pas en retour de méthode).
				//Cette technique n'est pas idéal parce que du coup on tombe en situation de doublon lorsque l'on ajoute un élément à la liste.
				if (!EnumerableHelper.IsNullOrEmpty(view.Tableur.listeCodesDico)) {
					// Only a non-empty list is copied. With a null or empty list, the new object's
					// listeCodesDico keeps whatever its constructor gives.
					tableur.listeCodesDico = view.Tableur.listeCodesDico.ToList();
				}

				feuilTrvPerio.Tableur = tableur;
			}

			if (feuilTrvPerio.TypeFeuille == TypeFeuilTrv.Ecriture) {
				ProgTrvPerioBrancheFeuilTrvCriteres criteres = new ProgTrvPerioBrancheFeuilTrvCriteres {
					DomaineId = view.Criteres.DomaineId.GetValueOrDefault(),
					DossierId = view.Criteres.DossierId,
					PeriodeId = view.Criteres.PeriodeId,
					BrancheId = view.Criteres.BrancheId,
					Criteres = view.Criteres.Criteres,
					CFormeCode = view.Criteres.CFormeCode,
					CFormeTypeEdition = view.Criteres.CFormeTypeEdition,
					CFormePropriete = view.Criteres.CFormePropriete
				};

				feuilTrvPerio.Criteres = criteres;
			}

			return feuilTrvPerio;
		}

		/// <summary>
		/// Permet de construire un objet ProgTrvPerioBranche avant enregistrement
		/// </summary>
		public static ProgTrvPerioBranche ConstruireProgTrvPerioBranche(DossierControleBrancheFeuilTrvUI feuilTrvDossier)
		{
			// Creates a brand-new worksheet branch from the worksheet dialog, with both
			// identifiers freshly generated. The new Id is written back to
			// feuilTrvDossier.IdTechnique before the worksheet part is built, because
			// ConstruireProgTrvPerioBrancheFeuilTrv takes BrancheId from that field. Swapping the
			// two steps would link the worksheet to the dialog's previous IdTechnique.
			ProgTrvPerioBranche branchePerio = new ProgTrvPerioBranche();
			branchePerio.DomaineId = feuilTrvDossier.DomaineId;
			branchePerio.DossierId = feuilTrvDossier.DossierId;
			branchePerio.PeriodeId = feuilTrvDossier.PeriodeId;
			branchePerio.Id = Guid.NewGuid();
			feuilTrvDossier.IdTechnique = branchePerio.Id;
			branchePerio.IdFonctionnel = Guid.NewGuid();
			branchePerio.IdFonctionnelChapitre = feuilTrvDossier.IdFonctionnelChapitre;
			branchePerio.IdFonctionnelCycle = feuilTrvDossier.IdFonctionnelCycle;
			branchePerio.IdFonctionnelParent = feuilTrvDossier.IdFonctionnelParent;
			branchePerio.IdFonctionnelPrecedent = feuilTrvDossier.IdFonctionnelPrecedent;
			branchePerio.CodeAffichage = feuilTrvDossier.CodeFeuilTrv;
			branchePerio.Couleur = string.Empty;
			branchePerio.TypeBranche = ProgTrvBrancheType.FeuilleTravail;
			branchePerio.Libelle = feuilTrvDossier.Libelle;
			// The dialog's period-specific flag maps to the branch's EstSpecifiqueExo.
			branchePerio.EstSpecifiqueExo = feuilTrvDossier.EstSpecifiquePeriode;
			branchePerio.EstSpecifiqueDossier = feuilTrvDossier.EstSpecifiqueDossier;

			// A new branch starts with no intervals, no visas and an empty answer.
			branchePerio.ListeIntervCpt = new List<ProgTrvPerioBrancheIntervCpt>();
			branchePerio.ListeVisa = new List<ProgTrvPerioBrancheVisa>();
			branchePerio.Reponse = new ProgTrvPerioBrancheReponse();

			branchePerio.FeuilTrv = ConstruireProgTrvPerioBrancheFeuilTrv(feuilTrvDossier);

			return branchePerio;
		}

		/// <summary>
		/// Permet de construire un objet ProgTrvPerioBrancheFeuilTrv avant enregistrement
		/// </summary>
		public static ProgTrvPerioBrancheFeuilTrv ConstruireProgTrvPerioBrancheFeuilTrv(DossierControleBrancheFeuilTrvUI brancheFeuilTrv)
		{
			// Builds the stored worksheet from the dialog, taking BrancheId from IdTechnique. For
			// Ecriture, the dialog's Criteres object itself is attached and its keys are
			// overwritten in place, so the dialog sees the same changes; the action is kept. For
			// every other type the action is cleared and a spreadsheet part is attached.
			ProgTrvPerioBrancheFeuilTrv branchePerioFeuilTrv = new ProgTrvPerioBrancheFeuilTrv();
			branchePerioFeuilTrv.DomaineId = brancheFeuilTrv.DomaineId;
			branchePerioFeuilTrv.DossierId = brancheFeuilTrv.DossierId;
			branchePerioFeuilTrv.PeriodeId = brancheFeuilTrv.PeriodeId;
			branchePerioFeuilTrv.BrancheId = brancheFeuilTrv.IdTechnique;

			if (brancheFeuilTrv.TypeFeuil == TypeFeuilTrv.Ecriture) {
				branchePerioFeuilTrv.ActionFeuilTrv = brancheFeuilTrv.ActionFeuilTrv;

				branchePerioFeuilTrv.Criteres = brancheFeuilTrv.Criteres;
				branchePerioFeuilTrv.Criteres.DomaineId = brancheFeuilTrv.DomaineId;
				branchePerioFeuilTrv.Criteres.PeriodeId = brancheFeuilTrv.PeriodeId;
				branchePerioFeuilTrv.Criteres.DossierId = brancheFeuilTrv.DossierId;
				branchePerioFeuilTrv.Criteres.BrancheId = brancheFeuilTrv.IdTechnique;
			}
			else {
				branchePerioFeuilTrv.ActionFeuilTrv = null;

                // A fresh, empty spreadsheet part is used unless the dialog's part already holds
                // content bytes. In that case the dialog's own object is reused and its keys are
                // overwritten. Reading brancheFeuilTrv.Tableur.Tableur requires the dialog's
                // Tableur to be non-null.
                branchePerioFeuilTrv.Tableur = new ProgTrvPerioBrancheFeuilTrvTableur();
                if (brancheFeuilTrv.Tableur.Tableur != null)
                {
                  branchePerioFeuilTrv.Tableur = brancheFeuilTrv.Tableur;
                }
                branchePerioFeuilTrv.Tableur.DomaineId = brancheFeuilTrv.DomaineId;
                branchePerioFeuilTrv.Tableur.DossierId = brancheFeuilTrv.DossierId;
                branchePerioFeuilTrv.Tableur.PeriodeId = brancheFeuilTrv.PeriodeId;
                branchePerioFeuilTrv.Tableur.BrancheId = brancheFeuilTrv.IdTechnique;

            }

			branchePerioFeuilTrv.CodeFeuilTrv = brancheFeuilTrv.CodeFeuilTrv;
			branchePerioFeuilTrv.TypeFeuille = brancheFeuilTrv.TypeFeuil;
			branchePerioFeuilTrv.FeuilTrvPerimetreId = brancheFeuilTrv.PerimetreId;
			// The modification date is today's date with no time part, not a value taken from the
			// dialog.
			branchePerioFeuilTrv.DtModifFeuilTrv = DateTime.Today;
			branchePerioFeuilTrv.EstActifEcraserLibActu = brancheFeuilTrv.EstActifEcraserLibActu;
			branchePerioFeuilTrv.EstActifActuAuto = brancheFeuilTrv.EstActifActuAuto;
			branchePerioFeuilTrv.EstActifImportBalanceApresActu = brancheFeuilTrv.EstActifImportBalanceApresActu;
			branchePerioFeuilTrv.EstActifImportBalanceAvantActu = brancheFeuilTrv.EstActifImportBalanceAvantActu;
			branchePerioFeuilTrv.EstActifImportGLAuto = brancheFeuilTrv.EstActifImportGLAuto;
			branchePerioFeuilTrv.IdFonctionnelFeuilTrv = brancheFeuilTrv.IdFonctionnelFeuilTrv;
			branchePerioFeuilTrv.EstNonImprimable = brancheFeuilTrv.EstNonImprimable;
			return branchePerioFeuilTrv;
		}

		/// <summary>
		/// Permet de construire un objet ProgTrvPerioBranche uniquement avec les informations stockées dans la feuille de travail
		/// </summary>
		public static ProgTrvPerioBranche ConstruireProgTrvPerioBranche(FeuilleTravail feuilTrv, Guid? idFonctionnelChapitre, Guid idFonctionnelCycle, Guid idFonctionnelParent, Guid? idFonctionnelPrecedent, Guid periodeId, Guid dossierId, int domaineId)
		{
			// Creates a file-specific worksheet branch from a FeuilleTravail model and places it
			// in the tree through the given chapter, cycle, parent and previous links. Both
			// identifiers are new and EstSpecifiqueExo is false. Couleur and Reponse are not set
			// here.
			ProgTrvPerioBranche branchePerio = new ProgTrvPerioBranche {
				PeriodeId = periodeId,
				DomaineId = domaineId,
				DossierId = dossierId,
				IdFonctionnel = Guid.NewGuid(),
				Id = Guid.NewGuid(),
				TypeBranche = ProgTrvBrancheType.FeuilleTravail,
				CodeAffichage = feuilTrv.Code,
				Libelle = feuilTrv.Libelle,
				EstSpecifiqueDossier = true,
				IdFonctionnelChapitre = idFonctionnelChapitre,
				IdFonctionnelCycle = idFonctionnelCycle,
				IdFonctionnelParent = idFonctionnelParent,
				IdFonctionnelPrecedent = idFonctionnelPrecedent,
				ListeVisa = new List<ProgTrvPerioBrancheVisa>(),
				ListeIntervCpt = new List<ProgTrvPerioBrancheIntervCpt>(),
				EstSpecifiqueExo = false,
			};

			// The worksheet part copies the branch's keys, Id and CodeAffichage, so the branch
			// must be filled first, as it is above.
			ProgTrvPerioBrancheFeuilTrv branchePerioFeuilTrv = ConstruireProgTrvPerioBrancheFeuilTrv(branchePerio, feuilTrv);
			branchePerio.FeuilTrv = branchePerioFeuilTrv;
			return branchePerio;
		}

		/// <summary>
		/// Constructeur d'un objet ProgTrvPerioBrancheFeuilTrv.
		/// </summary>
		public static ProgTrvPerioBrancheFeuilTrv ConstruireProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBranche branchePerio, FeuilleTravail feuilTrv)
		{
			// Takes the keys and BrancheId from branchePerio and the display code from its
			// CodeAffichage. The type, perimeter and modification date come from the model, and
			// the action starts as Aucune.
			ProgTrvPerioBrancheFeuilTrv branchePerioFeuilTrv = new ProgTrvPerioBrancheFeuilTrv();
			branchePerioFeuilTrv.BrancheId = branchePerio.Id;
			branchePerioFeuilTrv.PeriodeId = branchePerio.PeriodeId;
			branchePerioFeuilTrv.DossierId = branchePerio.DossierId;
			branchePerioFeuilTrv.DomaineId = branchePerio.DomaineId;
			branchePerioFeuilTrv.IdFonctionnelFeuilTrv = feuilTrv.IdFonctionnel;
			branchePerioFeuilTrv.TypeFeuille = feuilTrv.TypeFeuille;
			branchePerioFeuilTrv.CodeFeuilTrv = branchePerio.CodeAffichage;
			branchePerioFeuilTrv.ActionFeuilTrv = FeuilTrvActionDefaut.Aucune;
			branchePerioFeuilTrv.TypeFeuille = feuilTrv.TypeFeuille;
			branchePerioFeuilTrv.FeuilTrvPerimetreId = feuilTrv.PerimetreId;
			branchePerioFeuilTrv.DtModifFeuilTrv = feuilTrv.DateModification;
			if (branchePerioFeuilTrv.TypeFeuille == TypeFeuilTrv.Ecriture && branchePerioFeuilTrv.Criteres != null) {
				branchePerioFeuilTrv.Criteres = new ProgTrvPerioBrancheFeuilTrvCriteres();
				branchePerioFeuilTrv.Criteres.BrancheId = branchePerio.Id;
				branchePerioFeuilTrv.Criteres.DomaineId = branchePerio.DomaineId;
				branchePerioFeuilTrv.Criteres.DossierId = branchePerio.DossierId;
				branchePerioFeuilTrv.Criteres.PeriodeId = branchePerio.PeriodeId;
				if (feuilTrv.ListeVersion != null && feuilTrv.ListeVersion[0] != null && feuilTrv.ListeVersion[0].InfoEdition != null) {
					branchePerioFeuilTrv.Criteres.Criteres = feuilTrv.ListeVersion[0].InfoEdition.Criteres;
					branchePerioFeuilTrv.Criteres.CFormeTypeEdition = feuilTrv.ListeVersion[0].InfoEdition.TypeEdition.ToString();
					if (feuilTrv.ListeVersion[0].InfoEdition.Forme != null) {
						branchePerioFeuilTrv.Criteres.CFormeCode = feuilTrv.ListeVersion[0].InfoEdition.Forme.CodeForme;
						branchePerioFeuilTrv.Criteres.CFormePropriete = feuilTrv.ListeVersion[0].InfoEdition.Forme.TypePropriete.ToString();
					}
				}
			}

			return branchePerioFeuilTrv;
		}

		/// <summary>
		/// Permet de construire un objet ProgTrvPerioBrancheFeuilTrv avant enregistrement.
		/// </summary>
		public static ProgTrvPerioBrancheFeuilTrv ConstruireProgTrvPerioBrancheFeuilTrv(DossierControleBrancheFeuilTrvUI brancheFeuilTrv, Guid brancheId)
		{
			// Performs the same mapping as the overload taking only the dialog, except that
			// BrancheId comes from the brancheId argument instead of IdTechnique.
			ProgTrvPerioBrancheFeuilTrv branchePerioFeuilTrv = new ProgTrvPerioBrancheFeuilTrv();
			branchePerioFeuilTrv.DomaineId = brancheFeuilTrv.DomaineId;
			branchePerioFeuilTrv.DossierId = brancheFeuilTrv.DossierId;
			branchePerioFeuilTrv.PeriodeId = brancheFeuilTrv.PeriodeId;
			branchePerioFeuilTrv.BrancheId = brancheId;

			if (brancheFeuilTrv.TypeFeuil == TypeFeuilTrv.Ecriture) {
				branchePerioFeuilTrv.ActionFeuilTrv = brancheFeuilTrv.ActionFeuilTrv;

				branchePerioFeuilTrv.Criteres = brancheFeuilTrv.Criteres;
				branchePerioFeuilTrv.Criteres.DomaineId = brancheFeuilTrv.DomaineId;
				branchePerioFeuilTrv.Criteres.PeriodeId = brancheFeuilTrv.PeriodeId;
				branchePerioFeuilTrv.Criteres.DossierId = brancheFeuilTrv.DossierId;
				branchePerioFeuilTrv.Criteres.BrancheId = brancheId;

			}
			else {
				branchePerioFeuilTrv.ActionFeuilTrv = null;

				// Unlike the other dialog overload, this path reuses the dialog's Tableur without
				// a fallback, so it must be non-null. Its keys are overwritten in place.
				branchePerioFeuilTrv.Tableur = brancheFeuilTrv.Tableur;
				branchePerioFeuilTrv.Tableur.DomaineId = brancheFeuilTrv.DomaineId;
				branchePerioFeuilTrv.Tableur.DossierId = brancheFeuilTrv.DossierId;
				branchePerioFeuilTrv.Tableur.PeriodeId = brancheFeuilTrv.PeriodeId;
				branchePerioFeuilTrv.Tableur.BrancheId = brancheId;
			}

			branchePerioFeuilTrv.CodeFeuilTrv = brancheFeuilTrv.CodeFeuilTrv;
			branchePerioFeuilTrv.TypeFeuille = brancheFeuilTrv.TypeFeuil;
			branchePerioFeuilTrv.FeuilTrvPerimetreId = brancheFeuilTrv.PerimetreId;
			branchePerioFeuilTrv.DtModifFeuilTrv = DateTime.Today;
			branchePerioFeuilTrv.EstActifEcraserLibActu = brancheFeuilTrv.EstActifEcraserLibActu;
			branchePerioFeuilTrv.EstActifActuAuto = brancheFeuilTrv.EstActifActuAuto;
			branchePerioFeuilTrv.EstActifImportBalanceApresActu = brancheFeuilTrv.EstActifImportBalanceApresActu;
			branchePerioFeuilTrv.EstActifImportBalanceAvantActu = brancheFeuilTrv.EstActifImportBalanceAvantActu;
			branchePerioFeuilTrv.EstActifImportGLAuto = brancheFeuilTrv.EstActifImportGLAuto;
			branchePerioFeuilTrv.IdFonctionnelFeuilTrv = brancheFeuilTrv.IdFonctionnelFeuilTrv;
			branchePerioFeuilTrv.EstNonImprimable = brancheFeuilTrv.EstNonImprimable;
			return branchePerioFeuilTrv;
		}

		/// <summary>
		/// Permet d'obtenir une branche utilisateur afin de l'enregistrer pour les feuilles de travail spécifiques au dossier.
		/// </summary>
		public static ProgTrvPerioBranche ConstruireProgTrvPerioBranche(BrancheSpecifiqueDossierUI brancheSpecifiqueDossier, int domaineId, Guid dossierId)
		{
			// Builds the branch for a user branch specific to the file. Domain and file come from
			// the arguments rather than from the input, and EstSpecifiqueDossier is forced to
			// true. No lists, answer or worksheet are attached.
			ProgTrvPerioBranche branchePerio = new ProgTrvPerioBranche {
				TypeBranche = brancheSpecifiqueDossier.BrancheType,
				PeriodeId = brancheSpecifiqueDossier.PeriodeId,
				DomaineId = domaineId,
				DossierId = dossierId,
				Id = brancheSpecifiqueDossier.Id,
				IdFonctionnel = brancheSpecifiqueDossier.IdFonctionnel,
				EstSpecifiqueExo = brancheSpecifiqueDossier.EstSpecifiqueExo,
				CodeAffichage = brancheSpecifiqueDossier.Code,
				Libelle = brancheSpecifiqueDossier.Libelle,
				IdFonctionnelChapitre = brancheSpecifiqueDossier.IdFonctionnelChapitre,
				IdFonctionnelCycle = brancheSpecifiqueDossier.IdFonctionnelCycle,
				IdFonctionnelParent = brancheSpecifiqueDossier.IdFonctionnelParent,
				IdFonctionnelPrecedent = brancheSpecifiqueDossier.IdFonctionnelPrecedent,
				EstSpecifiqueDossier = true
			};

			return branchePerio;

		}

		/// <summary>
		/// Permet de transformer une collection d'objets DossierControleBrancheUI en collection d'objets ProgTrvPerioBranche
		/// </summary>
		public static List<ProgTrvPerioBranche> ConstruireProgTrvPerioBranche(List<DossierControleBrancheUI> listeBranches, int domaineId, Guid dossierId, Guid periodeId)
		{
			// Folds the flat grid rows back into one stored branch each. A branch with several
			// comments appears as consecutive rows sharing its IdFonctionnel. The first of these
			// rows supplies the branch fields, the answer and the visas; each following row with
			// that IdFonctionnel only adds its Commentaire to the answer. Example: rows A, A, B
			// give two branches, with the second A row's comment appended to A's answer. A repeat
			// that is not next to its first row starts another branch.
			List<ProgTrvPerioBranche> listeRetour = new List<ProgTrvPerioBranche>();

			// Holds the IdFonctionnel of the branch built most recently. A row that matches it is
			// treated as an extra comment row.
			Guid idFonctionnelBrancheHorsCommentaire = Guid.Empty;
			List<ProgTrvPerioBrancheCommentaire> listeCommentaire = null;
			foreach (var branche in listeBranches) {
				if (!GuidHelper.IsEqual(branche.IdFonctionnel, idFonctionnelBrancheHorsCommentaire)) {
					ProgTrvPerioBranche branchePerio = new ProgTrvPerioBranche {
						CodeAffichage = branche.CodeBranche,
						Couleur = branche.Couleur,
						DomaineId = domaineId,
						DossierId = dossierId,
						EstSpecifiqueDossier = branche.EstSpecifiqueDossier,
						EstActifCtrlBloquant = branche.EstCtrlBloquant,
						EstSpecifiqueExo = branche.EstSpecifiqueExo,
						EstActifCtrlCoherence = branche.EstActifCtrlCoherence,
						EstActifVisaManuelInterdit = branche.EstActifVisaManuelInterdit,
						EstSupervision = branche.EstSupervision,
						Id = branche.IdTechnique,
						IdFonctionnel = branche.IdFonctionnel,
						IdFonctionnelChapitre = branche.IdFonctionnelChapitre,
						IdFonctionnelCycle = branche.IdFonctionnelCycle,
						IdFonctionnelParent = branche.IdFonctionnelParent,
						IdFonctionnelPrecedent = branche.IdFonctionnelPrecedent,
						Libelle = branche.Libelle,
						ListeIntervCpt = branche.ListeProgTrvPerioBrancheIntervCpt,
						PeriodeId = periodeId,
						TypeBranche = branche.BrancheType,
						Reponse = new ProgTrvPerioBrancheReponse(),
						EstActifInhiberSaisieCommentaire = branche.EstActifInhiberSaisieCommentaire,
						EstActifPrendreCptOrphelins = branche.EstActifPrendreCptOrphelins,
						EstCorbeille = branche.EstCorbeille,
						EstActifVoirTousCpt = branche.EstActifVoirTousCpt
					};

					// Only worksheet branches take FeuilTrv, and they take the row's own object.
					if (branche.BrancheType == ProgTrvBrancheType.FeuilleTravail) {
						branchePerio.FeuilTrv = branche.FeuilTrv;
					}

					// The answer is keyed by the row's IdTechnique plus the domain, file and
					// period arguments, and it carries the three condition values.
					branchePerio.Reponse.PeriodeId = periodeId;
					branchePerio.Reponse.ValeurConditionAffichage = branche.ValeurConditionAffichage;
					branchePerio.Reponse.ValeurConditionVisaAuto = branche.ValeurConditionVisaAuto;
					branchePerio.Reponse.ValeurConditionVisaManuel = branche.ValeurConditionVisaManuel;
					branchePerio.Reponse.BrancheId = branche.IdTechnique;
					branchePerio.Reponse.DomaineId = domaineId;
					branchePerio.Reponse.DossierId = dossierId;
					// The list is created only if the new answer does not already provide one, so
					// AddRange always has a target.
					if (branchePerio.Reponse.ListeVisa == null) {
						branchePerio.Reponse.ListeVisa = new List<ProgTrvPerioBrancheVisa>();
					}
					// Visas are rebuilt from the row's current state. A main visa with neither a
					// pose date nor a withdrawal date, or a supervisor visa with no pose date, is
					// therefore not saved. The branch's own ListeVisa is left unset here.
					branchePerio.Reponse.ListeVisa.AddRange(ConstruireListeVisaReponse(branche, domaineId, dossierId, periodeId));

					listeRetour.Add(branchePerio);
					idFonctionnelBrancheHorsCommentaire = branche.IdFonctionnel;

				}
				else {
					// The owning branch is found among those already returned by the remembered
					// IdFonctionnel, and its answer receives the comment.
					ProgTrvPerioBrancheReponse reponse = listeRetour.First(lb => GuidHelper.IsEqual(lb.IdFonctionnel, idFonctionnelBrancheHorsCommentaire)).Reponse;
					listeCommentaire = reponse.ListeCommentaire;
					// The answer's comment list is created when its first extra comment arrives.
					if (listeCommentaire == null) {
						listeCommentaire = new List<ProgTrvPerioBrancheCommentaire>();
						reponse.ListeCommentaire = listeCommentaire;
					}
					listeCommentaire.Add(branche.Commentaire);
				}
			}

			return listeRetour;
		}

        #region Commentaire

        public static ProgTrvPerioBrancheCommentaire CompteCommentairePeriodeVersProgTrvPerioBrancheCommentaire(CompteCommentairePeriode commentaireCompte, int domaineId)
        {
            // Maps an account comment to a branch comment. NoOrdre is narrowed with
            // Convert.ToInt16, which throws when the value does not fit an Int16. A null
            // IdFonctionnel becomes Guid.Empty, and BrancheId is not set.
            var result = new ProgTrvPerioBrancheCommentaire
            {
                DomaineId = domaineId,
                DossierId = commentaireCompte.Commentaire.DossierId,
                PeriodeId = commentaireCompte.PeriodeId,
                Id = commentaireCompte.Commentaire.Id,
                NoOrdre = Convert.ToInt16(commentaireCompte.Commentaire.NoOrdre),
                DtCreation = commentaireCompte.Commentaire.DateCreation,
                UtilisateurCreationCommentaire = commentaireCompte.Commentaire.CodeColaborateur,
                DtModif = commentaireCompte.Commentaire.DateDerniereModif,
                UtilisateurModifCommentaire = commentaireCompte.Commentaire.DerniereModifPar,
                EstCommentaireClient = commentaireCompte.Commentaire.EstCommentaireClient,
                EstImportant = commentaireCompte.Commentaire.EstPointImportant,
                EstModifiable = commentaireCompte.Commentaire.EstModifiable,
                Montant = commentaireCompte.Commentaire.Montant,
                EstNoteSynthese = commentaireCompte.Commentaire.EstNoteDeSynthese,
                EstReportN1 = commentaireCompte.Commentaire.EstReportN1,
                EstExcluEditionDossierAnnuel = commentaireCompte.Commentaire.EstExcluDossierAnnuel,
                EstResolu = commentaireCompte.Commentaire.EstResolu,
                IdFonctionnel = (commentaireCompte.Commentaire.IdFonctionnel ?? Guid.Empty),
                Commentaire = commentaireCompte.Commentaire.Libelle,
                CommentaireOrigineId = commentaireCompte.Commentaire.CommentaireOrigineId,
                CommentaireEnReponseAId = commentaireCompte.Commentaire.CommentaireEnReponseAId,
                TypePointEnSuspens = commentaireCompte.Commentaire.TypePointEnSuspens
            };

            return result;
        }

        public static CompteCommentairePeriode ProgTrvPerioBrancheCommentaireVersCompteCommentairePeriode(ProgTrvPerioBrancheCommentaire commentaireBranche)
        {
            // Reverse mapping into a new CommentaireRevision. A null DossierId becomes the default
            // Guid, and IdFonctionnel is copied as it stands.
            var result = new CompteCommentairePeriode
            {
                PeriodeId = commentaireBranche.PeriodeId,
                Commentaire = new CommentaireRevision()
            };
            result.Commentaire.DossierId = commentaireBranche.DossierId.GetValueOrDefault();
            result.Commentaire.CodeColaborateur = commentaireBranche.UtilisateurCreationCommentaire;
            result.Commentaire.CommentaireEnReponseAId = commentaireBranche.CommentaireEnReponseAId;
            result.Commentaire.CommentaireOrigineId = commentaireBranche.CommentaireOrigineId;
            result.Commentaire.DateCreation = commentaireBranche.DtCreation;
            result.Commentaire.DateDerniereModif = commentaireBranche.DtModif;
            result.Commentaire.DerniereModifPar = commentaireBranche.UtilisateurModifCommentaire;
            result.Commentaire.EstCommentaireClient = commentaireBranche.EstCommentaireClient;
            result.Commentaire.EstModifiable = commentaireBranche.EstModifiable;
            result.Commentaire.EstNoteDeSynthese = commentaireBranche.EstNoteSynthese;
            result.Commentaire.EstPointImportant = commentaireBranche.EstImportant;
            result.Commentaire.EstReportN1 = commentaireBranche.EstReportN1;
            result.Commentaire.EstExcluDossierAnnuel = commentaireBranche.EstExcluEditionDossierAnnuel;
            result.Commentaire.EstResolu = commentaireBranche.EstResolu;
            result.Commentaire.Id = commentaireBranche.Id;
            result.Commentaire.Libelle = commentaireBranche.Commentaire;
            result.Commentaire.Montant = commentaireBranche.Montant;
            result.Commentaire.NoOrdre = commentaireBranche.NoOrdre;
            result.Commentaire.TypePointEnSuspens = commentaireBranche.TypePointEnSuspens;
            result.Commentaire.IdFonctionnel = commentaireBranche.IdFonctionnel;
            return result;
        }

        public static CommentairesCompteUI DossierControlBrancheUIVersCommentairesCompteUI(DossierControleBrancheUI brancheUI, bool estPrest, Guid exerciceId, Guid periodeId, Guid? periodeSituationId)
        {
            // Builds the context for the account-comments screen from a grid row. Branch ids, the
            // supervisor visa state and the supervision flag come from the row; the exercise and
            // periods come from the arguments; two fixed flags are set to true.
            CommentairesCompteUI commentaireCompteUI = new CommentairesCompteUI
            {
                EstAssocieIsarevise = true,
                EstPrest = estPrest,
                EtatVisaSuperviseur = brancheUI.EtatSuperVisa,
                ExerciceId = exerciceId,
                IdFonctionnelBranche = brancheUI.IdFonctionnel,
                BrancheId = brancheUI.IdTechnique,
                EstBrancheSupervision = brancheUI.EstSupervision,
                PeriodeId = periodeId,
                PeriodeSituationId = periodeSituationId,
                EstAppelDepuisEcranRevision = true
            };
            return commentaireCompteUI;
        }
        #endregion Commentaire

        /// <summary>
        /// Permet de convertir un objet ProgTrvPerio en ProgTrvPerioConsultation
        /// </summary>
        /// <param name="progTravailPerio">l'objet ProgTrvPerio en database à convertir</param>
        /// <param name="estActifSurDomaine">Est actif sur le domaine.</param>
        /// <returns>Un objet ProgTrvPerioConsultation</returns>
        public static ProgTrvPerioConsultation ProgTrvPerioVersProgTrvPerioConsultation(ProgTrvPerio progTravailPerio, VersionProgTravail versionParamProgTravail, bool estActifSurDomaine)
        {
            // Converts a stored program into its consultation form. Each stored branch is paired
            // with the parameter branch that has the same IdFonctionnel in the given version, or
            // with null when there is none. The search is linear for each branch.
            ProgTrvPerioConsultation progTravailPerioConsult = new ProgTrvPerioConsultation
            {
                DomaineId = progTravailPerio.DomaineId,
                DossierId = progTravailPerio.DossierId,
                PeriodeId = progTravailPerio.PeriodeId,
                ProgTrvPerimetreId = progTravailPerio.ProgTrvPerimetreId,
                ProgTrvCode = progTravailPerio.ProgTrvCode,
                ProgTrvVersionNo = progTravailPerio.ProgTrvVersionNo,
                DateActualisation = progTravailPerio.DateActualisation,
                DtModification = progTravailPerio.DtModification,
                Libelle = progTravailPerio.Libelle,
                NoVersionSurcharge = progTravailPerio.NoVersionSurcharge,
                ParametrageProgTrvVersion = versionParamProgTravail,
                EstActifSurDomaine = estActifSurDomaine
            };

            // progTravailPerio.ListeBranche and versionParamProgTravail.ListeBranches must both be
            // non-null, and List.Find keeps the first match when several parameter branches share
            // an IdFonctionnel.
            progTravailPerioConsult.ListeBranche = new List<ProgTrvPerioBrancheConsultation>();
            foreach (ProgTrvPerioBranche branche in progTravailPerio.ListeBranche) {
                ProgTrvBranche paramBranche = versionParamProgTravail.ListeBranches.Find(p => GuidHelper.IsEqual(p.IdFonctionnel, branche.IdFonctionnel));
                progTravailPerioConsult.ListeBranche.Add(ProgTrvPerioBrancheVersProgTrvPerioBrancheConsultation(branche, paramBranche));
            }
            return progTravailPerioConsult;
        }

        private static ProgTrvPerioBrancheConsultation ProgTrvPerioBrancheVersProgTrvPerioBrancheConsultation(ProgTrvPerioBranche branche, ProgTrvBranche paramBranche)
        {
            // The visa list, the interval list and the worksheet are shared with the stored
            // branch, not copied.
            ProgTrvPerioBrancheConsultation brancheConsult = new ProgTrvPerioBrancheConsultation
            {
                DomaineId = branche.DomaineId,
                DossierId = branche.DossierId,
                PeriodeId = branche.PeriodeId,
                Id = branche.Id,
                TypeBranche = branche.TypeBranche,
                CodeAffichage = branche.CodeAffichage,
                IdFonctionnel = branche.IdFonctionnel,//On utilise cette propriéte nous même et non la propriété CodeFonctionnel qui est basée sur l'arboresence
                EstActifCtrlBloquant = branche.EstActifCtrlBloquant,
                EstActifCtrlCoherence = branche.EstActifCtrlCoherence,
                Couleur = branche.Couleur,
                EstSupervision = branche.EstSupervision,
                EstActifInhiberSaisieCommentaire = branche.EstActifInhiberSaisieCommentaire,
                Libelle = branche.Libelle,
                EstActifPrendreCptOrphelins = branche.EstActifPrendreCptOrphelins,
                EstSpecifiqueDossier = branche.EstSpecifiqueDossier,
                EstSpecifiqueExo = branche.EstSpecifiqueExo,
                EstActifVisaManuelInterdit = branche.EstActifVisaManuelInterdit,
                EstActifVoirTousCpt = branche.EstActifVoirTousCpt,
                IdFonctionnelParent = branche.IdFonctionnelParent,
                IdFonctionnelPrecedent = branche.IdFonctionnelPrecedent,
                IdFonctionnelCycle = branche.IdFonctionnelCycle,
                IdFonctionnelChapitre = branche.IdFonctionnelChapitre,
                EstCorbeille = branche.EstCorbeille,
                ListeVisa = branche.ListeVisa,
                ListeIntervCpt = branche.ListeIntervCpt,
                FeuilTrv = branche.FeuilTrv
            };

            // Answer values are copied only when the branch has a stored answer; otherwise the
            // consultation keeps its defaults.
            if (branche.Reponse != null) {
                brancheConsult.ValeurConditionAffichage = branche.Reponse.ValeurConditionAffichage;
                brancheConsult.ValeurConditionVisaAuto = branche.Reponse.ValeurConditionVisaAuto;
                brancheConsult.ValeurConditionVisaManuel = branche.Reponse.ValeurConditionVisaManuel;
                brancheConsult.PossedeDocumentAssocie = branche.Reponse.PossedeDocumentAssocie;
                brancheConsult.ListeCommentaire = branche.Reponse.ListeCommentaire;
            }

            // The parameter properties are read only when the whole chain is present. When they
            // are, their EstActifVisaManuelInterdit replaces the value copied from the stored
            // branch above.
            if (paramBranche != null && paramBranche.CaracteristiquesBranche != null && paramBranche.CaracteristiquesBranche.Proprietes != null) {
                brancheConsult.EstActifCondiVisaAuto = paramBranche.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto;
                brancheConsult.EstActifCondiVisaManuel = paramBranche.CaracteristiquesBranche.Proprietes.EstActifCondiVisaManuel;
                brancheConsult.EstActifVisaManuelInterdit = paramBranche.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit;
            }

            return brancheConsult;
        }

        /// <summary>
        /// Permet de convertir un objet ProgTrvPerioConsultation en ProgTrvPerio
        /// </summary>
        /// <param name="progTrvPerioConsult">l'objet ProgTrvPerioConsultation à convertir</param>
        /// <returns>Un objet ProgTrvPerio</returns>
        public static ProgTrvPerio ProgTrvPerioConsultationVersProgTrvPerioLookup(ProgTrvPerioConsultation progTrvPerioConsult)
        {
            // Rebuilds a stored program from a consultation, keeping only Cycle branches;
            // chapters, worksheets and all other types are dropped.
            ProgTrvPerio progTravailPerio = new ProgTrvPerio
            {
                DomaineId = progTrvPerioConsult.DomaineId,
                DossierId = progTrvPerioConsult.DossierId,
                PeriodeId = progTrvPerioConsult.PeriodeId,
                ProgTrvPerimetreId = progTrvPerioConsult.ProgTrvPerimetreId,
                ProgTrvCode = progTrvPerioConsult.ProgTrvCode,
                ProgTrvVersionNo = progTrvPerioConsult.ProgTrvVersionNo,
                DateActualisation = progTrvPerioConsult.DateActualisation,
                DtModification = progTrvPerioConsult.DtModification,
                Libelle = progTrvPerioConsult.Libelle,
                NoVersionSurcharge = progTrvPerioConsult.NoVersionSurcharge
            };

            progTravailPerio.ListeBranche = new List<ProgTrvPerioBranche>();
            foreach (ProgTrvPerioBrancheConsultation brancheConsult in progTrvPerioConsult.ListeBranche) {
                if (brancheConsult.TypeBranche == ProgTrvBrancheType.Cycle) {
                    progTravailPerio.ListeBranche.Add(ProgTrvPerioBrancheLookupConsultationVersProgTrvPerioBranche(brancheConsult));
                }
            }
            return progTravailPerio;
        }

        private static ProgTrvPerioBranche ProgTrvPerioBrancheLookupConsultationVersProgTrvPerioBranche(ProgTrvPerioBrancheConsultation brancheConsult)
        {
            // Only the branch fields are carried back. Answer data (conditions, document flag,
            // comments) and the parameter-derived EstActifCondi flags are not.
            ProgTrvPerioBranche branche = new ProgTrvPerioBranche
            {
                DomaineId = brancheConsult.DomaineId,
                DossierId = brancheConsult.DossierId,
                PeriodeId = brancheConsult.PeriodeId,
                Id = brancheConsult.Id,
                TypeBranche = brancheConsult.TypeBranche,
                CodeAffichage = brancheConsult.CodeAffichage,
                IdFonctionnel = brancheConsult.IdFonctionnel,//On utilise cette propriéte nous meme et non pas la propriété CodeFonctionnel qui est basée sur l'arboresence
                EstActifCtrlBloquant = brancheConsult.EstActifCtrlBloquant,
                EstActifCtrlCoherence = brancheConsult.EstActifCtrlCoherence,
                Couleur = brancheConsult.Couleur,
                EstSupervision = brancheConsult.EstSupervision,
                EstActifInhiberSaisieCommentaire = brancheConsult.EstActifInhiberSaisieCommentaire,
                Libelle = brancheConsult.Libelle,
                EstActifPrendreCptOrphelins = brancheConsult.EstActifPrendreCptOrphelins,
                EstSpecifiqueDossier = brancheConsult.EstSpecifiqueDossier,
                EstSpecifiqueExo = brancheConsult.EstSpecifiqueExo,
                EstActifVisaManuelInterdit = brancheConsult.EstActifVisaManuelInterdit,
                EstActifVoirTousCpt = brancheConsult.EstActifVoirTousCpt,
                IdFonctionnelParent = brancheConsult.IdFonctionnelParent,
                IdFonctionnelPrecedent = brancheConsult.IdFonctionnelPrecedent,
                IdFonctionnelCycle = brancheConsult.IdFonctionnelCycle,
                IdFonctionnelChapitre = brancheConsult.IdFonctionnelChapitre,
                EstCorbeille = brancheConsult.EstCorbeille,
                ListeVisa = brancheConsult.ListeVisa,
                ListeIntervCpt = brancheConsult.ListeIntervCpt,
                FeuilTrv = brancheConsult.FeuilTrv
            };

            return branche;
        }

        /// <summary>
        /// Permet de transformer une ProgTrvPerioBrancheConsultation en DossierControleBrancheUI
        /// </summary>
        /// <param name="listeProgTrvPerioBranche">La liste des branches a convertir</param>
        public static List<DossierControleBrancheUI> ProgTrvPerioBrancheVersDossierCtrlBrancheUI(List<ProgTrvPerioBrancheConsultation> listeProgTrvPerioBranche, bool estToutCycleConfondu, bool estChapitreReplieAOuverture)
        {
            // Chooses where the depth-first walk starts. With estToutCycleConfondu it starts at
            // the root, where parent and previous are both null. Otherwise it starts at the first
            // Cycle branch in list order, using that cycle's own parent and previous links, so
            // that cycle and every sibling chained after it are walked. If no cycle is found, the
            // result stays empty.
            List<DossierControleBrancheUI> listeDossierControle = new List<DossierControleBrancheUI>();

            if (estToutCycleConfondu) {
                RecupererBrancheSuivante(null, null, listeProgTrvPerioBranche, listeDossierControle, estChapitreReplieAOuverture);
            }
            else {
                ProgTrvPerioBrancheConsultation brancheCycle = listeProgTrvPerioBranche.Find(b => b.TypeBranche == ProgTrvBrancheType.Cycle);
                if (brancheCycle != null) {
                    RecupererBrancheSuivante(brancheCycle.IdFonctionnelParent, brancheCycle.IdFonctionnelPrecedent, listeProgTrvPerioBranche, listeDossierControle, estChapitreReplieAOuverture);
                }
            }

            // The counters search the complete list, so they are filled only after the walk has
            // finished.
            TraitementOptimisation(listeDossierControle);

            return listeDossierControle;
        }

        /// <summary>
        /// Permet de calculer pour les branches du fichier de contrôle les compteurs d'enfants en suspens, d'enfants bloquants en anomalie et de parents supervisés.
        /// </summary>
        private static void TraitementOptimisation(List<DossierControleBrancheUI> listeDossierControle)
        {
            // Makes one pass over all rows. A row in suspense or in blocking anomaly pushes its
            // counts up to its ancestors, and a row whose supervisor visa is Vise adds one to
            // NbParentSupervise below it. Comment rows are included in this pass, and each of them
            // carries the same visa state as its main row.
            foreach (var brancheUI in listeDossierControle) {
                if (EstEnSuspensNonResolu(brancheUI) || EstCtrlCoherenceBloquantEnAnomalie(brancheUI)) {
                    OptimiserNbEnfantEnSuspensEtBloquantEnAnomalie(brancheUI, listeDossierControle);
                }
                if (brancheUI.EtatSuperVisa.HasValue) {
                    if (brancheUI.EtatSuperVisa.Value == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa.Vise) {
                        OptimiserNbParentSupervise(brancheUI, listeDossierControle);
                    }
                }
            }
        }

        static bool EstEnSuspensNonResolu(DossierControleBrancheUI brancheUI)
        {
            // Returns true only when the main visa is EnSuspens and ValeurConditionAffichage is
            // true. A row with no visa state returns false.
            if (brancheUI.EtatVisa != null) {
                if (brancheUI.EtatVisa.Value == EtatVisa.EnSuspens) {
                    return brancheUI.ValeurConditionAffichage;
                }
            }
            return false;
        }

        static bool EstCtrlCoherenceBloquantEnAnomalie(DossierControleBrancheUI brancheUI)
        {
            // Returns true only when the coherence check and its blocking flag are both active and
            // the main visa is EnAnomalie. A row with no visa state is never counted.
            if (brancheUI.EstActifCtrlCoherence && brancheUI.EstCtrlBloquant) {
                if (brancheUI.EtatVisa != null) {
                    return brancheUI.EtatVisa.Value == Enumerations.EtatVisa.EnAnomalie;
                }
            }
            return false;
        }

        /// <summary>
        /// Permet d'incrémenter pour les ancêtres le nb d'enfants en suspens et le nb d'enfant bloquant en anomalie.
        /// </summary>
        static void OptimiserNbEnfantEnSuspensEtBloquantEnAnomalie(DossierControleBrancheUI brancheUI, List<DossierControleBrancheUI> listeDossierControle)
        {
            // Climbs from the row's parent to the root through main rows (Ordre 1) found by
            // IdFonctionnel. At each ancestor, the inner loop also visits its comment rows Ordre
            // 2, 3 and so on, stopping at the first missing number, so all rows of an ancestor
            // show the same counts. A row with no parent changes nothing.
            if (brancheUI.IdFonctionnelParent != null) {
                // Both tests are repeated here so that each counter grows only for the condition
                // that actually holds.
                bool isEnSuspensNonResolu = EstEnSuspensNonResolu(brancheUI);
                bool isCtrlCoherenceBloquantEnAnomalie = EstCtrlCoherenceBloquantEnAnomalie(brancheUI);
                // isSupervision becomes true once a supervised ancestor has been passed, after
                // which NbEnfantEnSuspensHorsSupervision stops growing. The switch happens after
                // that ancestor has itself been counted. Example: for a pending sheet F under
                // supervised chapter C under cycle Y, C gains 1 in both suspense counters while Y
                // gains 1 only in NbEnfantEnSuspens.
                bool isSupervision = brancheUI.EstSupervision;

                DossierControleBrancheUI brancheParent = listeDossierControle.Find(b => GuidHelper.IsEqual(b.IdFonctionnel, brancheUI.IdFonctionnelParent) && b.Ordre == 1);
                DossierControleBrancheUI brancheCommentaire;

                while (brancheParent != null) {
                    brancheCommentaire = brancheParent;
                    while (brancheCommentaire != null) {
                        if (isEnSuspensNonResolu) {
                            brancheCommentaire.NbEnfantEnSuspens += 1;
                            if (!isSupervision) {
                                brancheCommentaire.NbEnfantEnSuspensHorsSupervision += 1;
                            }
                        }
                        if (isCtrlCoherenceBloquantEnAnomalie) {
                            brancheCommentaire.NbEnfantBloquantEnAnomalie += 1;
                        }
                        // Find evaluates the lambda before the assignment happens, so it searches
                        // for the row whose Ordre follows the current one.
                        brancheCommentaire = listeDossierControle.Find(b => GuidHelper.IsEqual(brancheParent.IdFonctionnel, b.IdFonctionnel) && b.Ordre == brancheCommentaire.Ordre + 1);
                    }

                    // The climb ends at the first ancestor that has no parent id.
                    if (!GuidHelper.IsNullOrEmpty(brancheParent.IdFonctionnelParent)) {
                        if (brancheParent.EstSupervision) {
                            isSupervision = true;
                        }
                        brancheParent = listeDossierControle.Find(b => GuidHelper.IsEqual(b.IdFonctionnel, brancheParent.IdFonctionnelParent) && b.Ordre == 1);
                    }
                    else {
                        brancheParent = null;
                    }
                }
            }
        }

        static void OptimiserNbParentSupervise(DossierControleBrancheUI brancheUI, List<DossierControleBrancheUI> listeDossierControle)
        {
            // Starts from the child named in IdFonctionnelDernierEnfant and walks backwards
            // through IdFonctionnelPrecedent to the first child. It adds one to each child's
            // NbParentSupervise and recurses into that child, so every main row in the subtree
            // below is counted for this call. Find returns the child's main row, because the walk
            // adds a branch's rows in Ordre order.
            if (!GuidHelper.IsNullOrEmpty(brancheUI.IdFonctionnelDernierEnfant)) {
                DossierControleBrancheUI enfant = listeDossierControle.Find(e => GuidHelper.IsEqual(brancheUI.IdFonctionnelDernierEnfant, e.IdFonctionnel));
                while (enfant != null) {
                    enfant.NbParentSupervise += 1;
                    OptimiserNbParentSupervise(enfant, listeDossierControle);
                    if (!GuidHelper.IsNullOrEmpty(enfant.IdFonctionnelPrecedent)) {
                        enfant = listeDossierControle.Find(e => GuidHelper.IsEqual(enfant.IdFonctionnelPrecedent, e.IdFonctionnel));
                    }
                    else {
                        enfant = null;
                    }
                }
            }
        }

        /// <summary>
        /// Permet d'interpréter la liste srt d'une arbrorescence plate afin de déterminer la branche suivante.
        /// </summary>
        /// <param name="codeInterneParent">Permet de savoir la valeur de l'idFonctionnelParent actuel</param>
        /// <param name="codeInternePrecedent">Permet de savoir le ou le dernier enfant déjà sélectionné de l'idFonctionnelParent</param>
        /// <param name="listeProgTrvPerioBranche">Collection de toutes les branches actuelement en collection</param>
        /// <param name="listeDossierControle">la collection de DossierControleBrancheUI résultat</param>
        /// <param name="estChapitreReplieOuverture">Permet de savoir si les chapitres doivent être repli à l'ouverture</param>
        private static void RecupererBrancheSuivante(Guid? codeInterneParent, Guid? codeInternePrecedent, List<ProgTrvPerioBrancheConsultation> listeProgTrvPerioBranche, List<DossierControleBrancheUI> listeDossierControle, bool estChapitreReplieOuverture)
        {
            // Finds the branch that follows codeInternePrecedent under codeInterneParent. Siblings
            // form a chain through IdFonctionnelPrecedent, with null marking the first child. Each
            // call scans the whole list, and the first match in list order wins.
            ProgTrvPerioBrancheConsultation brancheSuivante = null;
            foreach (var brancheCourante in listeProgTrvPerioBranche) {
                if (GuidHelper.IsEqual(brancheCourante.IdFonctionnelParent, codeInterneParent)
                    && GuidHelper.IsEqual(brancheCourante.IdFonctionnelPrecedent, codeInternePrecedent)) {
                    brancheSuivante = brancheCourante;
                    break; //On fait un break car il n'y a pas plus logique pour récupérer le branche suivante
                }
            }

            if (brancheSuivante != null) {
                // One row is added per comment, with Ordre from 1 to n. A branch without a comment
                // list, or with an empty one, gets a single row.
                if (brancheSuivante.ListeCommentaire != null && brancheSuivante.ListeCommentaire.Count > 0) {
                    for (int i = 0; i < brancheSuivante.ListeCommentaire.Count; i++) {
                        AjouterBrancheAuDossier(listeDossierControle, brancheSuivante, i + 1, estChapitreReplieOuverture);
                    }
                }
                else {
                    AjouterBrancheAuDossier(listeDossierControle, brancheSuivante, null, estChapitreReplieOuverture);
                }

                // After a branch is added, only Cycle, Chapitre and SousChapitre are searched for
                // children, starting at their first child (previous null); other types get no
                // children. Example: cycle Y with chapters C1 then C2 yields Y, then C1 and its
                // subtree, then C2 and its subtree, then the next cycle.
                if (brancheSuivante.TypeBranche.Equals(ProgTrvBrancheType.Cycle)
                    || brancheSuivante.TypeBranche.Equals(ProgTrvBrancheType.Chapitre)
                    || brancheSuivante.TypeBranche.Equals(ProgTrvBrancheType.SousChapitre)) {
                    RecupererBrancheSuivante(brancheSuivante.IdFonctionnel, null, listeProgTrvPerioBranche, listeDossierControle, estChapitreReplieOuverture);
                }

                // Moves to the next sibling, whose previous link is the branch just added. Because
                // this step is also a recursive call, stack depth grows with the length of a
                // sibling chain as well as with tree depth.
                RecupererBrancheSuivante(codeInterneParent, brancheSuivante.IdFonctionnel, listeProgTrvPerioBranche, listeDossierControle, estChapitreReplieOuverture);
            }
        }

        /// <summary>
        /// Permet de créer un objet DossierControleBrancheUI et de l'ajouter à la liste des DossierControleBrancheUI
        /// </summary>
        /// <param name="estChapitreReplieOuverture">Permet de savoir si les chapitres doivent être repli à l'ouverture</param>
        static void AjouterBrancheAuDossier(List<DossierControleBrancheUI> listeDossierControle, ProgTrvPerioBrancheConsultation branche, int? ordreCommentaire, bool estChapitreReplieOuverture)
        {
            // Builds one grid row, for a branch or for one of its comments, and appends it.
            // ValoriserInfoBrancheParente looks up the parent row in listeDossierControle, which
            // works because the preorder walk has already added the parent.
            DossierControleBrancheUI dossierControle = new DossierControleBrancheUI();

            //Valorisation infos branches
            dossierControle.IdTechnique = branche.Id;
            dossierControle.CodeBranche = branche.CodeAffichage;
            dossierControle.IdFonctionnel = branche.IdFonctionnel;
            dossierControle.Libelle = branche.Libelle;
            dossierControle.Couleur = branche.Couleur;
            dossierControle.IdFonctionnelParent = branche.IdFonctionnelParent;
            dossierControle.IdFonctionnelPrecedent = branche.IdFonctionnelPrecedent;
            dossierControle.BrancheType = branche.TypeBranche;
            // With estChapitreReplieOuverture set, chapters start collapsed and rows below chapter
            // level start hidden by chapter. Cycles and chapters themselves stay visible, and
            // every type other than Chapitre starts expanded.
            if (dossierControle.BrancheType == ProgTrvBrancheType.Chapitre) {
                dossierControle.EstDeployee = !estChapitreReplieOuverture;
            }
            else {
                dossierControle.EstDeployee = true;
            }
            if (dossierControle.BrancheType != ProgTrvBrancheType.Cycle && dossierControle.BrancheType != ProgTrvBrancheType.Chapitre) {
                dossierControle.EstVisibleParChapitre = !estChapitreReplieOuverture;
            }
            else {
                dossierControle.EstVisibleParChapitre = true;
            }
            dossierControle.EstVisibleParCycle = true;

            dossierControle.EstSupervision = branche.EstSupervision;
            dossierControle.ValeurConditionAffichage = branche.ValeurConditionAffichage;
            dossierControle.ValeurConditionVisaAuto = branche.ValeurConditionVisaAuto;
            dossierControle.ValeurConditionVisaManuel = branche.ValeurConditionVisaManuel;
            dossierControle.EstActifVisaManuelInterdit = branche.EstActifVisaManuelInterdit;
            dossierControle.EstSpecifiqueDossier = branche.EstSpecifiqueDossier;
            dossierControle.EstActifCtrlCoherence = branche.EstActifCtrlCoherence;
            dossierControle.EstCtrlBloquant = branche.EstActifCtrlBloquant;
            dossierControle.ListeProgTrvPerioBrancheIntervCpt = branche.ListeIntervCpt;
            dossierControle.EstSpecifiqueExo = branche.EstSpecifiqueExo;
            dossierControle.EstCorbeille = branche.EstCorbeille;
            dossierControle.EstActifVoirTousCpt = branche.EstActifVoirTousCpt;
            dossierControle.EstActifInhiberSaisieCommentaire = branche.EstActifInhiberSaisieCommentaire;
            dossierControle.EstActifPrendreCptOrphelins = branche.EstActifPrendreCptOrphelins;
            dossierControle.PossedeDocumentAssocie = branche.PossedeDocumentAssocie;

            //Valorisation infos commentaires
            ValoriserOrdreBranche(branche, ordreCommentaire, dossierControle);

            //Valorisation infos sur la branche mère de la branche courante
            ValoriserInfoBrancheParente(listeDossierControle, dossierControle);

            //Valorisation du visa
            ValoriserInfoVisa(branche, dossierControle);

            //Visibilité par défaut à True au premier affichage
            dossierControle.EstVisibleFiltre = true;

            //Si branche FT-> Valorisation de la feuille de travail
            if (dossierControle.BrancheType == ProgTrvBrancheType.FeuilleTravail) {
                // The row gets its own worksheet object holding only the type, id and action. For
                // Tableur sheets it also references the consultation branch's write list.
                // branche.FeuilTrv must be set for every worksheet branch.
                dossierControle.FeuilTrv = new ProgTrvPerioBrancheFeuilTrv();
                dossierControle.FeuilTrv.TypeFeuille = branche.FeuilTrv.TypeFeuille;
                dossierControle.FeuilTrv.IdFonctionnelFeuilTrv = branche.FeuilTrv.IdFonctionnelFeuilTrv;
                dossierControle.FeuilTrv.ActionFeuilTrv = branche.FeuilTrv.ActionFeuilTrv;
                if (dossierControle.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur) {
                    dossierControle.FeuilTrv.ListeFeuilTrvEcriture = branche.FeuilTrv.ListeFeuilTrvEcriture;

                }
            }

            // The display order is the row count before the add, times 25: the first row gets 0,
            // the second 25, the third 50.
            dossierControle.OrdreAffichage = listeDossierControle.Count * 25;

            listeDossierControle.Add(dossierControle);
        }

        /// <summary>
        /// Permet de valoriser les valeurs idFonctionnelCycle, idFonctionnelChapitre et BrancheParenteType de l'objet dossierControle en fonction des infos de l'objet branche
        /// </summary>
        private static void ValoriserInfoBrancheParente(List<DossierControleBrancheUI> listeDossierControle, DossierControleBrancheUI dossierControle)
        {
            // For every type except Cycle, the parent row is looked up by IdFonctionnel, and
            // FirstOrDefault returns the parent's main row. The parent's
            // IdFonctionnelDernierEnfant is overwritten by each added child, so after the walk it
            // names the last child, where OptimiserNbParentSupervise starts.
            DossierControleBrancheUI brancheParent = null;

            if (dossierControle.BrancheType != ProgTrvBrancheType.Cycle) {
                brancheParent = listeDossierControle.Where(brancheDeLaListe => GuidHelper.IsEqual(brancheDeLaListe.IdFonctionnel, dossierControle.IdFonctionnelParent)).FirstOrDefault();
                brancheParent.IdFonctionnelDernierEnfant = dossierControle.IdFonctionnel;
            }

            // A chapter takes its parent as its cycle. The sub-types inherit the cycle from their
            // parent, and take their chapter either from a Chapitre parent directly or from the
            // parent's own chapter; ChapitreEstSupervision follows the same rule. Example: cycle Y
            // > chapter C > sub-chapter S > sheet F gives C cycle Y, S cycle Y with chapter C, and
            // F cycle Y with chapter C. Unlisted types keep these fields unset.
            switch (dossierControle.BrancheType) {
                case ProgTrvBrancheType.Chapitre:
                    dossierControle.IdFonctionnelCycle = dossierControle.IdFonctionnelParent;
                    break;
                case ProgTrvBrancheType.SousChapitre:
                case ProgTrvBrancheType.FeuilleTravail:
                case ProgTrvBrancheType.FeuilleSituation:
                case ProgTrvBrancheType.FeuilleAdresseCHG:
                case ProgTrvBrancheType.FeuilleBilanCHG:
                    dossierControle.IdFonctionnelCycle = brancheParent.IdFonctionnelCycle;
                    dossierControle.BrancheParenteType = brancheParent.BrancheType;
                    if (brancheParent.BrancheType == ProgTrvBrancheType.Chapitre) {
                        dossierControle.ChapitreEstSupervision = brancheParent.EstSupervision;
                        dossierControle.IdFonctionnelChapitre = brancheParent.IdFonctionnel;
                    }
                    else {
                        dossierControle.ChapitreEstSupervision = brancheParent.ChapitreEstSupervision;
                        dossierControle.IdFonctionnelChapitre = brancheParent.IdFonctionnelChapitre;
                    }

                    break;
            }
        }

        /// <summary>
        /// Permet de valoriser les valeurs en lien avec l'ordre d'affichage des commentaires pour les branches qui en sont issus
        /// </summary>
        private static void ValoriserOrdreBranche(ProgTrvPerioBrancheConsultation branche, int? ordreCommentaire, DossierControleBrancheUI dossierControle)
        {
            // A numbered comment row takes that number as its Ordre and points to
            // ListeCommentaire[n - 1], the same object held in the list; only n = 1 is flagged as
            // first visible. A row without a number becomes Ordre 1 with a new blank comment of
            // NoOrdre 1, and PossedeCommentaire is not set.
            if (ordreCommentaire != null) {
                // Unwraps the number, which is already known to be present.
                var ordreCommentaireNonNull = ordreCommentaire ?? default(int);
                dossierControle.Ordre = ordreCommentaireNonNull;
                if (ordreCommentaireNonNull == 1)
                    dossierControle.EstPremierCommentaireVisible = true;
                else
                    dossierControle.EstPremierCommentaireVisible = false;
                dossierControle.PossedeCommentaire = true;
                // The index is valid because RecupererBrancheSuivante passes only 1 to
                // ListeCommentaire.Count.
                dossierControle.Commentaire = branche.ListeCommentaire[(((int)ordreCommentaire) - 1)];
            }
            else {
                dossierControle.Ordre = 1;
                dossierControle.EstPremierCommentaireVisible = true;
                dossierControle.Commentaire = new ProgTrvPerioBrancheCommentaire();
                dossierControle.Commentaire.NoOrdre = 1;
            }
        }

        /// <summary>
        /// Permet de valoriser les infos du visa
        /// </summary>
        private static void ValoriserInfoVisa(ProgTrvPerioBrancheConsultation branche, DossierControleBrancheUI dossierControle)
        {
            // Visa1 fills the main visa fields and VisaSuperviseur fills the supervisor fields. If
            // several entries of a type exist, the last one wins.
            if (branche.ListeVisa != null) {
                foreach (ProgTrvPerioBrancheVisa visa in branche.ListeVisa) {
                    if (visa.TypeVisa == TypeVisa.Visa1) {
                        dossierControle.EtatVisa = visa.EtatVisa;
                        dossierControle.EtatVisaInitial = visa.EtatVisa;
                        dossierControle.OrigineVisa = visa.OrigineVisa;
                        dossierControle.DatePoseVisa = visa.DtPoseVisa;
                        dossierControle.UtilisateurPoseVisa = visa.UtilisateurPoseVisa;
                        dossierControle.DateRetraitVisa = visa.DtRetraitVisa;
                        dossierControle.UtilisateurRetraitVisa = visa.UtilisateurRetraitVisa;
                    } else if (visa.TypeVisa == TypeVisa.VisaSuperviseur) {
                        dossierControle.EtatSuperVisa = visa.EtatVisa;
                        dossierControle.EtatSuperVisaInitial = visa.EtatVisa;
                        dossierControle.DatePoseSuperVisa = visa.DtPoseVisa;
                        dossierControle.UtilisateurPoseSuperVisa = visa.UtilisateurPoseVisa;
                        dossierControle.DateRetraitSuperVisa = visa.DtRetraitVisa;
                        dossierControle.UtilisateurRetraitSuperVisa = visa.UtilisateurRetraitVisa;
                    }
                }
            }
        }

        /// <summary>
        /// Permet de constituer la liste des intervalles par cycle
        /// </summary>
        public static List<IntervalleCompte> ProgTrvPerioBrancheVersListeIntervCpt(List<ProgTrvPerioBranche> listeCycle, short tailleNoCpt)
        {
            // Builds one regrouping interval per cycle, coded by position starting at 1, so the
            // third cycle in listeCycle gets code 3. The caller's list order therefore decides the
            // codes.
            List<IntervalleCompte> intervsCpt = new List<IntervalleCompte>();

            for (short i = 0; i < listeCycle.Count; i++) {
                IntervalleCompte intervCpt = new IntervalleCompte();
                intervCpt.Categorie = TypeCategorie.Regroupement;
                intervCpt.DossierId = listeCycle[i].DossierId;
                intervCpt.Libelle = listeCycle[i].Libelle;
                // i is a short but i + 1 is an int, hence the Convert.ToInt16.
                intervCpt.Code = Convert.ToInt16(i + 1);
                intervCpt.ListeIntervalle = new List<IntervalleDetail>();

                //Pour les cycles qui possèdent des intervalles cpts on récupère ces valeurs.
                if (listeCycle[i].ListeIntervCpt != null && listeCycle[i].ListeIntervCpt.HasElement()) {
                    IntervalleDetail intervCptDetail;

                    foreach (ProgTrvPerioBrancheIntervCpt p in listeCycle[i].ListeIntervCpt) {
                        intervCptDetail = new IntervalleDetail();
                        // Start bounds are converted to tailleNoCpt with '0' as the fill
                        // character, and end bounds with CompteRules.CaractereCompletionCompteZ.
                        intervCptDetail.CompteDebut = VueRules.ConvertirCompte(p.CptDebut, tailleNoCpt, '0');
                        intervCptDetail.CompteFin = VueRules.ConvertirCompte(p.CptFin, tailleNoCpt, CompteRules.CaractereCompletionCompteZ);
                        intervCpt.ListeIntervalle.Add(intervCptDetail);
                    }
                }

                intervsCpt.Add(intervCpt);
            }

            return intervsCpt;
        }

        /// <summary>
        /// Permet de déterminer à quelle branche correspond les intervalles cpts passés en paramètre en analysant la liste des branches de type cycle.
        /// </summary>
        public static ProgTrvPerioBranche IntervalleCompteVersCycle(List<IntervalleCompteBalance> listeIntervCpt, List<ProgTrvPerioBranche> listeBranche, int tailleNumeroCompte)
        {
            // Only cycles that have an interval list are searched, in the order returned by
            // RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche. The first cycle
            // holding an interval whose converted start and end equal those of one of the given
            // intervals is returned, or null when none matches.
            List<ProgTrvPerioBranche> listeCycle = RevisionsRules.TrierListeCycleDepuisListeProgTrvPerioBranche(listeBranche).Where(cycleDeLaListe => cycleDeLaListe.ListeIntervCpt != null).ToList();
            foreach (ProgTrvPerioBranche cycle in listeCycle) {
                foreach (ProgTrvPerioBrancheIntervCpt progTrvIntervCpt in cycle.ListeIntervCpt) {
                    // Select maps any matching interval to the current cycle, so FirstOrDefault
                    // yields either this cycle or null.
                    ProgTrvPerioBranche loCycle = listeIntervCpt.Where(intervDetail => Object.Equals(VueRules.ConvertirCompte(intervDetail.CompteDebut, tailleNumeroCompte, '0'), VueRules.ConvertirCompte(progTrvIntervCpt.CptDebut, tailleNumeroCompte, '0'))
                        && Object.Equals(VueRules.ConvertirCompte(intervDetail.CompteFin, tailleNumeroCompte, '0'), VueRules.ConvertirCompte(progTrvIntervCpt.CptFin, tailleNumeroCompte, '0')))
                        .Select(intervDetail => cycle).FirstOrDefault();
                    if (loCycle != null) {
                        return loCycle;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Permet de construire un ProgTrvPerioBrancheReponse à partir d'un DossierControleBrancheUI et de ses frères
        /// </summary>
        /// <param name="listeElementVisuel">tous les frères (branches fonctionnellement identiques)</param> 
        public static ProgTrvPerioBrancheReponse CreerProgTrvPerioBrancheUIVersBDD(List<DossierControleBrancheUI> listeElementVisuel, int domaineId, Guid dossierId, Guid periodeId, string codeCollaborateur, bool estPrestataire)
        {
            // The main row (Ordre 1) supplies the answer's keys, conditions and visas, so the list
            // must contain one.
            DossierControleBrancheUI element = listeElementVisuel.Find(p => p.Ordre == 1);
            return ConstruireReponse(listeElementVisuel, element, domaineId, dossierId, periodeId, codeCollaborateur, estPrestataire);
        }

        /// <summary>
        /// Procédure chargée de construire la réponse. Valorise aussi la liste des frères des commentaires et des visas
        /// </summary>
        private static ProgTrvPerioBrancheReponse ConstruireReponse(List<DossierControleBrancheUI> listeElementVisuel, DossierControleBrancheUI element, int domaineId, Guid dossierId, Guid periodeId, string codeCollaborateur, bool estPrestataire)
        {
            // Visas come from the main row only.
            ProgTrvPerioBrancheReponse progTrvPerioBrancheReponse = new ProgTrvPerioBrancheReponse {
                DomaineId = domaineId,
                DossierId = dossierId,
                BrancheId = element.IdTechnique,
                PeriodeId = periodeId,
                ValeurConditionAffichage = element.ValeurConditionAffichage,
                ValeurConditionVisaAuto = element.ValeurConditionVisaAuto,
                ValeurConditionVisaManuel = element.ValeurConditionVisaManuel,
                ListeVisa = ConstruireListeVisaReponse(element, domaineId, dossierId, periodeId)
            };
            // Comments come from every row in the list that shares the main row's IdFonctionnel;
            // rows with another IdFonctionnel are ignored.
            List<DossierControleBrancheUI> listeElementFrere = listeElementVisuel.FindAll(p => GuidHelper.IsEqual(p.IdFonctionnel, element.IdFonctionnel));
            progTrvPerioBrancheReponse.ListeCommentaire = ConstruireListeCommentaireReponse(listeElementFrere, domaineId, dossierId, periodeId, codeCollaborateur, estPrestataire);
            return progTrvPerioBrancheReponse;
        }

        /// <summary>
        /// Permet de construire la liste des frères de commentaire.
        /// </summary>
        private static List<ProgTrvPerioBrancheCommentaire> ConstruireListeCommentaireReponse(List<DossierControleBrancheUI> listeElementFrere, int domaineId, Guid dossierId, Guid periodeId, string codeCollaborateur, bool estPrestataire)
        {
            List<ProgTrvPerioBrancheCommentaire> listeProgTrvPerioBrancheCommentaire = new List<ProgTrvPerioBrancheCommentaire>();
            foreach (DossierControleBrancheUI brancheVisuelle in listeElementFrere) {
                // A row contributes only if PossedeCommentaire is set and its RTF is not empty
                // once converted to plain text, so comments holding only formatting are dropped. A
                // comment without an Id is created anew, while one with an Id is passed through as
                // the same object.
                if (brancheVisuelle.PossedeCommentaire && !Lanlavik.StringHelper.IsNullOrEmpty(RTFHelper.RTFToText(brancheVisuelle.Commentaire.Commentaire))) {
                    if (GuidHelper.IsNullOrEmpty(brancheVisuelle.Commentaire.Id)) {
                        listeProgTrvPerioBrancheCommentaire.Add(CreerProgTrvPerioBrancheCommentaire(brancheVisuelle, domaineId, dossierId, periodeId, codeCollaborateur, estPrestataire));
                    }
                    else {
                        listeProgTrvPerioBrancheCommentaire.Add(brancheVisuelle.Commentaire);
                    }
                }
            }
            return listeProgTrvPerioBrancheCommentaire;
        }

        /// <summary>
        /// Permet de créer un nouvel objet ProgTrvPerioBrancheCommentaire à partir du DossierControleBrancheUI.
        /// </summary>
        private static ProgTrvPerioBrancheCommentaire CreerProgTrvPerioBrancheCommentaire(DossierControleBrancheUI brancheVisuelle, int domaineId, Guid dossierId, Guid periodeId, string codeCollaborateur, bool estPrestataire)
        {
            // Deep-copies the row's comment, so the row's own object is left unchanged. The copy
            // gets a new Id and IdFonctionnel, the local creation time, the collaborator code and
            // the row's Ordre as NoOrdre. It is a client comment when estPrestataire is false, and
            // a supervision comment only when the row's chapter is supervised and the current user
            // holds Update on revision supervision.
            ProgTrvPerioBrancheCommentaire commentaire = CloneableManager.DeepCopy(brancheVisuelle.Commentaire);
            commentaire.DomaineId = domaineId;
            commentaire.DossierId = dossierId;
            commentaire.PeriodeId = periodeId;
            commentaire.BrancheId = brancheVisuelle.IdTechnique;
            commentaire.Id = Guid.NewGuid();
            commentaire.IdFonctionnel = Guid.NewGuid();
            commentaire.DtCreation = DateTime.Now;
            commentaire.UtilisateurCreationCommentaire = codeCollaborateur;
            commentaire.NoOrdre = Convert.ToInt16(brancheVisuelle.Ordre);
            commentaire.EstCommentaireClient = !estPrestataire;
            commentaire.EstSupervision = brancheVisuelle.ChapitreEstSupervision && FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Revision.RevisionSupervision) == RightType.Update;
            return commentaire;
        }

        /// <summary>
        /// Permet de créer la liste des visas de la réponse à partir d'un élément visuel situé à la racine du chapitre
        /// </summary>
        /// <param name="elementRacine">Elément du chapitre situé à la racine</param>
        private static List<ProgTrvPerioBrancheVisa> ConstruireListeVisaReponse(DossierControleBrancheUI elementRacine, int domaineId, Guid dossierId, Guid periodeId)
        {
            // A Visa1 entry is written only when a pose or withdrawal date exists, and a missing
            // state or origin falls back to the enum default. A supervisor visa needs a pose date,
            // and its origin is always Manuel.
            List<ProgTrvPerioBrancheVisa> listeProgTrvPerioBrancheVisa = new List<ProgTrvPerioBrancheVisa>();
            if (elementRacine.DatePoseVisa != null || elementRacine.DateRetraitVisa != null) //au moins une date du visa doit être renseignée
            {
                ProgTrvPerioBrancheVisa visa = new ProgTrvPerioBrancheVisa {
                    DomaineId = domaineId,
                    DossierId = dossierId,
                    PeriodeId = periodeId,
                    BrancheId = elementRacine.IdTechnique,
                    TypeVisa = TypeVisa.Visa1,
                    EtatVisa = elementRacine.EtatVisa.GetValueOrDefault(),
                    OrigineVisa = elementRacine.OrigineVisa.GetValueOrDefault(),
                    DtPoseVisa = elementRacine.DatePoseVisa,
                    UtilisateurPoseVisa = elementRacine.UtilisateurPoseVisa,
                    DtRetraitVisa = elementRacine.DateRetraitVisa,
                    UtilisateurRetraitVisa = elementRacine.UtilisateurRetraitVisa
                };

                listeProgTrvPerioBrancheVisa.Add(visa);
            }
            if (elementRacine.DatePoseSuperVisa != null) //la date de pose du super visa doit être renseignée
            {
                ProgTrvPerioBrancheVisa superVisa = new ProgTrvPerioBrancheVisa {
                    DomaineId = domaineId,
                    DossierId = dossierId,
                    PeriodeId = periodeId,
                    BrancheId = elementRacine.IdTechnique,
                    TypeVisa = TypeVisa.VisaSuperviseur,
                    EtatVisa = elementRacine.EtatSuperVisa.GetValueOrDefault(),
                    OrigineVisa = OrigineVisa.Manuel,
                    DtPoseVisa = elementRacine.DatePoseSuperVisa.GetValueOrDefault(),
                    UtilisateurPoseVisa = elementRacine.UtilisateurPoseSuperVisa,
                    DtRetraitVisa = elementRacine.DateRetraitSuperVisa,
                    UtilisateurRetraitVisa = elementRacine.UtilisateurRetraitSuperVisa
                };

                listeProgTrvPerioBrancheVisa.Add(superVisa);
            }

            return listeProgTrvPerioBrancheVisa;
        }

        /// <summary>
        /// Création d'un objet ProgTrvPerioBrancheFeuilTrv à partir d'un objet InfosClasseurDossierInterop.
        /// </summary>
        public static ProgTrvPerioBrancheFeuilTrv InfosClasseurDossierInteropVersProgTrvPerioBrancheFeuilTrv(InfosClasseurDossierInterop infoClasseur)
        {
            // Builds a Tableur worksheet from a workbook exchange message; with a null message an
            // empty object is returned. The worksheet, its spreadsheet part and each write row
            // take their keys from the message, with the period coming from
            // InfoPeriode.PeriodePId.
            ProgTrvPerioBrancheFeuilTrv branchePerioFeuilTrv = new ProgTrvPerioBrancheFeuilTrv();

            if (infoClasseur != null) {
                branchePerioFeuilTrv.DomaineId = infoClasseur.DomaineId;
                branchePerioFeuilTrv.DossierId = infoClasseur.DossierId;
                branchePerioFeuilTrv.PeriodeId = infoClasseur.InfoPeriode.PeriodePId;
                branchePerioFeuilTrv.BrancheId = infoClasseur.BrancheId;
                branchePerioFeuilTrv.TypeFeuille = TypeFeuilTrv.Tableur;
                branchePerioFeuilTrv.EstActifActuAuto = infoClasseur.EstActifActuAuto;
                branchePerioFeuilTrv.CodeFeuilTrv = infoClasseur.CodeFeuilTrv;
                branchePerioFeuilTrv.EstActifImportBalanceAvantActu = infoClasseur.EstActifImportBalAvantActu;
                branchePerioFeuilTrv.EstActifImportBalanceApresActu = infoClasseur.EstActifImportBalApresActu;
                branchePerioFeuilTrv.EstActifImportGLAuto = infoClasseur.EstActifImportGLAuto;
                branchePerioFeuilTrv.EstNonImprimable = infoClasseur.EstNonImprimable;



                ProgTrvPerioBrancheFeuilTrvTableur tableur = new ProgTrvPerioBrancheFeuilTrvTableur();
                tableur.DomaineId = infoClasseur.DomaineId;
                tableur.DossierId = infoClasseur.DossierId;
                tableur.PeriodeId = infoClasseur.InfoPeriode.PeriodePId;
                tableur.BrancheId = infoClasseur.BrancheId;

                // The workbook arrives as a Base64 string. Convert.FromBase64String throws
                // FormatException on invalid text and ArgumentNullException on null.
                byte[] classeurBytes = Convert.FromBase64String(infoClasseur.Classeur);
                tableur.Tableur = classeurBytes;
                branchePerioFeuilTrv.Tableur = tableur;



                //Incompétence des appelant. Mais il faut inclure une test complémentaire pour s'assurer que si infoClasseur.Dictionnaires n'est pas équivalent à null
                //Que infoClasseur.Dictionnaires.Items l'est.
                if (infoClasseur.Dictionnaires != null) {
                    branchePerioFeuilTrv.Tableur.listeCodesDico = new List<string>();
                    if (infoClasseur.Dictionnaires.Items != null) {
                        foreach (StringInterop o in infoClasseur.Dictionnaires.Items) {
                            branchePerioFeuilTrv.Tableur.listeCodesDico.Add(o.Valeur);
                        }
                    }
                }
                else {
                    // A missing dictionary block leaves listeCodesDico null, while a block that is
                    // present but has no items gives an empty list.
                    branchePerioFeuilTrv.Tableur.listeCodesDico = null;
                }



                // Write ids are added only when InfosEcriture and its Items both exist; otherwise
                // ListeFeuilTrvEcriture keeps its constructor value. Each id becomes a row stamped
                // with the worksheet's domain, file, period and branch.
                if (infoClasseur.InfosEcriture != null && infoClasseur.InfosEcriture.Items != null) {
                    branchePerioFeuilTrv.ListeFeuilTrvEcriture = new List<ProgTrvPerioBrancheFeuilTrvEcriture>();
                    foreach (EcritureIdInterop so in infoClasseur.InfosEcriture.Items) {
                        branchePerioFeuilTrv.ListeFeuilTrvEcriture.Add(new ProgTrvPerioBrancheFeuilTrvEcriture() { DomaineId = branchePerioFeuilTrv.DomaineId, DossierId = branchePerioFeuilTrv.DossierId, PeriodeId = branchePerioFeuilTrv.PeriodeId, BrancheId = branchePerioFeuilTrv.BrancheId, EcritureId = so.Id });
                    }
                }
            }



            return branchePerioFeuilTrv;
        }
    }
}
