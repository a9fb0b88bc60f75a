using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.UIRules
{
	/// <summary>
	/// Classe de gestion des règles métier associées à la vue <see cref="ParametrageIntervalleCompteUIView" />.
	/// </summary>
	public static class IntervalleDeCpteUIRules
	{
		#region Méthodes

		/// <summary>
		/// Convertit une liste de <see cref="IntervalleCompteUIView"/> en une liste de <see cref="IntervalleCompte"/>
		/// </summary>
		/// <param name="listeIntervalleCompteUIView">liste de <see cref="IntervalleCompteUIView"/> à convertir</param>
		/// <returns>La liste de <see cref="IntervalleCompte"/> convertie</returns>
		public static List<IntervalleCompte> ConvertirICVersICUI(List<IntervalleCompteUIView> listeIntervalleCompteUIView)
		{
			var listeIntervalleCompteUI = new List<IntervalleCompte>();
			IntervalleCompte intervalleCompteUI;
			foreach (var intervalleCompteUIView in listeIntervalleCompteUIView)
			{
				intervalleCompteUI = new IntervalleCompte()
										  {
											  Code = intervalleCompteUIView.Code.Value,
											  Libelle = intervalleCompteUIView.Libelle
										  };
				if (intervalleCompteUIView.Dossier != null && intervalleCompteUIView.Etalon != null)
				{
					// The file side wins when it holds more than one range, or exactly one whose
					// first bound is set; a single range without a start bound falls back to the
					// template values below.
					if ((intervalleCompteUIView.Dossier.ListeIntervalle.HasOnlyOneElement() && intervalleCompteUIView.Dossier.ListeIntervalle[0].CompteDebut != null && intervalleCompteUIView.Dossier.ListeIntervalle[0].CompteDebut != null) || intervalleCompteUIView.Dossier.ListeIntervalle.HasMoreOneElement())
					{
						intervalleCompteUI.ListeIntervalle = new List<IntervalleDetail>();
						if (intervalleCompteUIView.Dossier.Entity.ListeIntervalle != null)
						{
							intervalleCompteUI.ListeIntervalle.AddRange(intervalleCompteUIView.Dossier.Entity.ListeIntervalle);
						}
						intervalleCompteUI.EstEtalon = false;
						intervalleCompteUI.DossierId = intervalleCompteUIView.Dossier.DossierId;
						// EstSurchageable is read through .Value and must be set on whichever side
						// is chosen.
						intervalleCompteUI.EstSurchargeable = intervalleCompteUIView.Dossier.EstSurchageable.Value;
					}
					else
					{
						intervalleCompteUI.ListeIntervalle = new List<IntervalleDetail>();
						if (intervalleCompteUIView.Etalon.Entity.ListeIntervalle != null)
						{
							intervalleCompteUI.ListeIntervalle.AddRange(intervalleCompteUIView.Etalon.Entity.ListeIntervalle);
						}
						intervalleCompteUI.EstEtalon = true;
						intervalleCompteUI.DossierId = intervalleCompteUIView.Etalon.DossierId;
						intervalleCompteUI.EstSurchargeable = intervalleCompteUIView.Etalon.EstSurchageable.Value;
					}

				}
				else if (intervalleCompteUIView.Dossier == null && intervalleCompteUIView.Etalon != null)
				{
					intervalleCompteUI.ListeIntervalle = new List<IntervalleDetail>();
					if (intervalleCompteUIView.Etalon.Entity.ListeIntervalle != null)
					{
						intervalleCompteUI.ListeIntervalle.AddRange(intervalleCompteUIView.Etalon.Entity.ListeIntervalle);
					}
					intervalleCompteUI.EstEtalon = true;
					intervalleCompteUI.DossierId = intervalleCompteUIView.Etalon.DossierId;
					intervalleCompteUI.EstSurchargeable = intervalleCompteUIView.Etalon.EstSurchageable.Value;
				}
				else if (intervalleCompteUIView.Dossier != null && intervalleCompteUIView.Etalon == null)
				{
					intervalleCompteUI.ListeIntervalle = new List<IntervalleDetail>();
					if (intervalleCompteUIView.Dossier.Entity.ListeIntervalle != null)
					{
						intervalleCompteUI.ListeIntervalle.AddRange(intervalleCompteUIView.Dossier.Entity.ListeIntervalle);
					}
					// When only the file side exists the result is still marked as template,
					// unlike the two-sided case above, which marks file data as not template.
					intervalleCompteUI.EstEtalon = true;
					intervalleCompteUI.DossierId = intervalleCompteUIView.Dossier.DossierId;
					intervalleCompteUI.EstSurchargeable = intervalleCompteUIView.Dossier.EstSurchageable.Value;
				}
				listeIntervalleCompteUI.Add(intervalleCompteUI);
			}
			return listeIntervalleCompteUI;
		}

		/// <summary>
		/// Convertit depuis un <see cref="IntervalleCompteUI"/> vers un <see cref="IntervalleCompte"/> le dossier.
		/// </summary>
		/// <param name="intervalleCompteUI"><see cref="IntervalleCompteUI"/> à convertir.</param>
		/// <returns><see cref="IntervalleCompte"/> converti.</returns>
		public static IntervalleCompte ConvertirICDepuisICUIDossier(IntervalleCompteUI intervalleCompteUI)
		{
			var intervalleCompteUIApresConverion = new IntervalleCompte()
			{
				Code = intervalleCompteUI.Code,
				DossierId = intervalleCompteUI.Dossier.DossierId,
				EstEtalon = false,
				EstSurchargeable = intervalleCompteUI.Dossier.EstSurchageable,
				Libelle = intervalleCompteUI.Libelle
			};
			// ListeIntervalle is filled by AddRange without being created here, so
			// IntervalleCompte must initialise it; Dossier must be non-null.
			intervalleCompteUIApresConverion.ListeIntervalle.AddRange(intervalleCompteUI.Dossier.ListeIntervalle);
			return intervalleCompteUIApresConverion;
		}

		/// <summary>
		/// Convertit depuis un <see cref="IntervalleCompteUI"/> vers un <see cref="IntervalleCompte"/> l'étalon.
		/// </summary>
		/// <param name="intervalleCompteUI"><see cref="IntervalleCompteUI"/> à convertir.</param>
		/// <returns><see cref="IntervalleCompte"/> converti.</returns>
		public static IntervalleCompte ConvertirICDepuisICUIEtalon(IntervalleCompteUI intervalleCompteUI)
		{
			var intervalleCompteUIApresConverion = new IntervalleCompte()
			{
				Code = intervalleCompteUI.Code,
				DossierId = intervalleCompteUI.Etalon.DossierId,
				EstEtalon = true,
				EstSurchargeable = intervalleCompteUI.Etalon.EstSurchageable,
				Libelle = intervalleCompteUI.Libelle
			};
			// Same requirement as the file version: Etalon must be non-null.
			intervalleCompteUIApresConverion.ListeIntervalle.AddRange(intervalleCompteUI.Etalon.ListeIntervalle);
			return intervalleCompteUIApresConverion;
		}

		/// <summary>
		/// Converti une liste de IntervalleCompte en une liste de IntervalleCompteUI
		/// </summary>
		/// <param name="listeIntervalleCompte">liste de IntervalleCompte</param>
		/// <returns>liste de IntervalleCompteUI</returns>
		public static List<IntervalleCompteUI> ConvertirICVersICUI(List<IntervalleCompte> listeIntervalleCompte)
		{
			var listeIntervalleCompteUI = new List<IntervalleCompteUI>();
			IntervalleCompteUI intervalleCompteUI;
			foreach (var intervalleCompte in listeIntervalleCompte)
			{
				intervalleCompteUI = new IntervalleCompteUI()
									 {
										 Code = intervalleCompte.Code,
										 Libelle = intervalleCompte.Libelle
									 };
				// Each entry fills only one side, template or file, chosen by EstEtalon; an entry
				// with a null range list leaves both sides null.
				if (intervalleCompte.EstEtalon)
				{
					if (intervalleCompte.ListeIntervalle != null)
					{
						intervalleCompteUI.Etalon = new IntervalleCompteDetailUI();
						intervalleCompteUI.Etalon.DossierId = intervalleCompte.DossierId;
						intervalleCompteUI.Etalon.EstSurchageable = intervalleCompte.EstSurchargeable;
						intervalleCompteUI.Etalon.ListeIntervalle.AddRange(intervalleCompte.ListeIntervalle);
					}
				}
				else
				{
					if (intervalleCompte.ListeIntervalle != null)
					{
						intervalleCompteUI.Dossier = new IntervalleCompteDetailUI();
						intervalleCompteUI.Dossier.DossierId = intervalleCompte.DossierId;
						intervalleCompteUI.Dossier.EstSurchageable = intervalleCompte.EstSurchargeable;
						intervalleCompteUI.Dossier.ListeIntervalle.AddRange(intervalleCompte.ListeIntervalle);
					}
				}

				listeIntervalleCompteUI.Add(intervalleCompteUI);
			}
			return listeIntervalleCompteUI;
		}

		/// <summary>
		/// Ajoute les intervalles du dossier à la liste  de IntervalleCompteUI
		/// </summary>
		/// <param name="listeIntervalleCompte">Liste des intervalles du dossier</param>
		/// <param name="ListeIntervalleCompteUI">Liste des intervalles IntervalleCompteUI passé en référence pour ajouter les valeurs de l'intervalle</param>
		/// <param name="dossierId">Id du dossier</param>
		/// <returns>liste de IntervalleCompteUI avec les valeurs du dossier</returns>
		public static List<IntervalleCompteUI> AjouterDossierICVersICUI(List<IntervalleCompte> listeIntervalleCompte, List<IntervalleCompteUI> ListeIntervalleCompteUI, Nullable<Guid> dossierId)
		{
			foreach (var item in ListeIntervalleCompteUI)
			{
				// Matching is by code, and only the first match is taken if the file holds
				// duplicates.
				var intervalleCompte = listeIntervalleCompte.Where(interv => interv.Code == item.Code).FirstOrDefault();
				if (intervalleCompte != null)
				{
					item.Dossier = new IntervalleCompteDetailUI();
					item.Dossier.DossierId = intervalleCompte.DossierId;
					item.Dossier.EstSurchageable = intervalleCompte.EstSurchargeable;
					item.Dossier.ListeIntervalle.AddRange(intervalleCompte.ListeIntervalle);
				}
				else if (item.Etalon.EstSurchageable && dossierId.HasValue)
				{
					item.Dossier = new IntervalleCompteDetailUI() { EstSurchageable = item.Etalon.EstSurchageable, DossierId = dossierId.Value };
				}
			}
			return ListeIntervalleCompteUI;
		}

		/// <summary>
		/// Ajoute le code et le libellé d'un étalon à une liste d'intervalle de compte.
		/// </summary>
		/// <param name="listeIntervalleCompte">Liste de <see cref="IntervalleCompteUI"/> à mettre à jour.</param>
		/// <param name="listeDossierEtalon">Liste des étalons correspondant aux dossiers gérant les intervalles.</param>
		/// <returns>Liste de <see cref="IntervalleCompteUI"/> mise à jour.</returns>
		public static List<IntervalleCompteUI> AjouterCodeLibelleEtalon(List<IntervalleCompteUI> listeIntervalleCompte, List<DossierEtalon> listeDossierEtalon)
		{
			foreach (var item in listeIntervalleCompte)
			{
				if (item.Etalon != null)
				{
					// Templates are matched by id; an entry with no matching template keeps its
					// current code and label.
					var dossierEtalon = listeDossierEtalon.Where(etalon => etalon.Id.IsEqual(item.Etalon.DossierId)).FirstOrDefault();
					if (dossierEtalon != null)
					{
						item.Etalon.Code = dossierEtalon.Code;
						item.Etalon.Libelle = dossierEtalon.Libelle;
					}
				}
			}
			return listeIntervalleCompte;
		}

		/// <summary>
		/// Ajoute le code et le libellé d'un dossier à une liste d'intervalle de compte.
		/// </summary>
		/// <param name="listeIntervalleCompte">Liste de <see cref="IntervalleCompteUI"/> à mettre à jour.</param>
		/// <param name="listeDossier">Liste des dossiers gérant les intervalles.</param>
		/// <returns>Liste de <see cref="IntervalleCompteUI"/> mise à jour.</returns>
		public static List<IntervalleCompteUI> AjouterCodeLibelleDossier(List<IntervalleCompteUI> listeIntervalleCompte, List<DossierEtalon> listeDossier)
		{
			foreach (var item in listeIntervalleCompte)
			{
				if (item.Dossier != null)
				{
					// Same lookup as for templates, applied to the file side.
					var dossierEtalon = listeDossier.Where(etalon => etalon.Id.IsEqual(item.Dossier.DossierId)).FirstOrDefault();
					if (dossierEtalon != null)
					{
						item.Dossier.Code = dossierEtalon.Code;
						item.Dossier.Libelle = dossierEtalon.Libelle;
					}
				}
			}
			return listeIntervalleCompte;
		}

		/// <summary>
		/// Vérifie si l'intervalle de comptes sélectionné saisi est valide par rapport a la liste des autres intervalles.
		/// </summary>
		/// <param name="intervalle">intervalle saisi par l'utilisateur</param>
		/// <param name="listIntervalleCompteUIView">liste des intervalles de comptes presents dossier/dossier d'étalon</param>
		/// <returns>BusinessResult contenant "pas d'erreur" ou la kind correspondant au problème rencontré </returns>
		public static BusinessResult VerifierCoherenceIntevalle(IntervalleCompteUI intervalle, List<IntervalleCompteUIView> listIntervalleCompteUIView)
		{
			// On prépare le retour
			var businessResult = new BusinessResult();
			// The range code picks which rule family applies: classes, cycles, or normally
			// credit/debit accounts. A code in none of them passes with no error.
			if (IntervalleRules.ListeIntevDesClasses.Exists(x => x == intervalle.Code))
			{
				var liste = CreerListeIntervalleAVerifier(intervalle, listIntervalleCompteUIView);
				if (!IntervalleRules.VerifierICClasses(liste))
				{
					businessResult.AddError(() => intervalle, BusinessErrorKindsCompta.IntervallesCompte.ChevauchementIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.ChevauchementIntervalle2",
						ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.IntervallesDesClasses"));
				}

				// Range 9 gets two extra checks: each of its bounds must fall in range 10, and it
				// must not overlap range 1.
				if (intervalle.Code == IntervalleRules.CodeInterv_9_ComptesDeClasse8)
				{
					// From here the list holds only range 10, so liste[0] below requires that code
					// to be present in the view list.
					liste.Clear();
					liste = ConvertirICVersICUI(listIntervalleCompteUIView.Where(x => x.Code.Value == IntervalleRules.CodeInterv_10_CptesValidesSiCptesDeClasse8).ToList());
					// On vérifie que les bornes de l'intervalle 9 se trouvent dans l'intervalle 10
					foreach (IntervalleDetail item in intervalle.Dossier.ListeIntervalle)
					{
						// A detail is rejected when its start or its end lies outside range 10;
						// both bounds must be inside to pass, and the first failure stops the
						// loop so the error is added once.
						if (!IntervalleRules.EstDansIntervalleDetail(item.CompteDebut, liste[0].ListeIntervalle) || !IntervalleRules.EstDansIntervalleDetail(item.CompteFin, liste[0].ListeIntervalle))
						{
							businessResult.AddError(() => intervalle, BusinessErrorKindsCompta.IntervallesCompte.ChevauchementIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.Intervalle9PasContenuDansIC10");

							break;
						}
					}
					// This check runs on the full list with the pending edit, not on the range 10
					// list rebuilt above.
					if (!IntervalleRules.VerfierListeIC(new List<Int16>() { IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene, IntervalleRules.CodeInterv_9_ComptesDeClasse8 }, CreerListeIntervalleAVerifier(intervalle, listIntervalleCompteUIView)))
					{
						businessResult.AddError(() => intervalle, BusinessErrorKindsCompta.IntervallesCompte.ChevauchementIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.Intervalle9NeDoitPasChevaucherIC1");

					}
				}
			}

			else if (IntervalleRules.ListeIntevDesCycles.Exists(x => x == intervalle.Code))
			{
				if (!IntervalleRules.VerifierICCycles(CreerListeIntervalleAVerifier(intervalle, listIntervalleCompteUIView)))
				{
					businessResult.AddError(() => intervalle, BusinessErrorKindsCompta.IntervallesCompte.ChevauchementIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.ChevauchementIntervalle2",
						ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.IntervalleDesCycles"));
				}
			}
			else if (IntervalleRules.ListeIntevNormalementCrediteurOuDebiteur.Exists(x => x == intervalle.Code))
			{
				if (!IntervalleRules.VerifierICCptDebOuCred(CreerListeIntervalleAVerifier(intervalle, listIntervalleCompteUIView)))
				{
					businessResult.AddError(() => intervalle, BusinessErrorKindsCompta.IntervallesCompte.ChevauchementIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.ChevauchementIntervalle2",
						ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.IntervallesCptNormalementCrediteurDebiteur"));
				}
			}


			// On retourne le résultat
			return businessResult;
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Builds the full set to validate: every range converted from the view, with the entry of
		/// the same code replaced by the edited file version, so the check sees the pending edit
		/// rather than the stored one.
		/// </summary>
		private static List<IntervalleCompte> CreerListeIntervalleAVerifier(IntervalleCompteUI intervalle, List<IntervalleCompteUIView> listIntervalleCompteUIView)
		{
			List<IntervalleCompte> liste = IntervalleDeCpteUIRules.ConvertirICVersICUI(listIntervalleCompteUIView);
			// Removing before adding keeps exactly one entry per code; without it the edited range
			// would be compared against its own old copy and flagged as overlapping itself.
			liste.RemoveWhere(x => x.Code == intervalle.Code);
			liste.Add(IntervalleDeCpteUIRules.ConvertirICDepuisICUIDossier(intervalle));
			return liste;
		}

		#endregion
	}
}
