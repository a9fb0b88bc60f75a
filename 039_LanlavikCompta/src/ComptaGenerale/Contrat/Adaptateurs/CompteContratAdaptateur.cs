/*
 * Converts contract accounts and contract radicals between the business objects returned by the
 * services and the single CompteContratSaisieVisuel editing object, and drives their loading,
 * saving and deletion. Four kinds of rows share that visual type: file contract accounts, file
 * radicals, etalon radicals and standard radicals. When a row is loaded, its adapter stamps
 * NiveauCompte and Provenance (Dossier, Etalon or Lanlavik), and EnregistrerCompteContratGlobal
 * and SupprimerCompteContratGlobal switch on these two fields to reach the matching private save
 * or delete. Account numbers of etalon and standard radicals are resized to the current file's
 * account length on load, and etalon TVA references are resolved to ids through TVADataProvider.
 * Outcomes travel through BusinessResult out parameters merged step by step, and radical saves and
 * deletes clear the matching data-provider cache afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs
{
	using Common = Lanlavik.Compta.Common;
	using ParametresGeneraux = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;

	/// <summary>
	/// Classe utilitaire pour convertir un objet métier en un objet visuel et inversement.
	/// Cette classe encapsule les informations d'objet métier et d'objet visuel dans un objet conteneur pour des requêtes plus aisées dans l'interface graphique.
	/// </summary>
	public static class CompteContratAdaptateur
	{
		#region Valorisation

		#region CompteContrat

		#region Valoriser Métier à partir de Visuel

		/// <summary>
		/// Valorise l'objet métier d'un compte contrat à partir de l'objet visuel correspondant.
		/// </summary>
		/// <param name="compteContratVisuel">Informations du compte contrat visuel.</param>
		/// <returns>L'objet métier valorisé du compte contrat.</returns>
		private static BusinessResult<CompteContrat> ValoriserCompteContratMetierAPartirCompteContratVisuel(CompteContratSaisieVisuel compteContratVisuel)
		{
			// The result wraps the new business object before it is filled; nothing in this method
			// adds a violation, so the result only carries the Value.
			BusinessResult<CompteContrat> businessResult = new BusinessResult<CompteContrat>();
			CompteContrat compteContratMetier = new CompteContrat();
			businessResult.Value = compteContratMetier;

			// The visual Id is carried over unchanged so that the service receives the identity
			// the row had when it was loaded.
			compteContratMetier.Id = compteContratVisuel.Id;

			// The visual object holds no domain or file id, so both are filled from ClientContext
			// and the default EntreeComptaUIContext when the new object still has its default
			// values.
			if (compteContratMetier.IdDomaine == 0)
			{
				compteContratMetier.IdDomaine = ClientContext.Current.DomainId;
			}

			if (compteContratMetier.DossierId == Guid.Empty)
			{
				// The file id comes from the default UI context, the same source the load and
				// delete calls use.
				compteContratMetier.DossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			}

			// The ten account fields are copied one to one, with no length adjustment, unlike the
			// etalon and standard loads, which resize them.
			compteContratMetier.CompteContratComptable = compteContratVisuel.CompteContratComptable;
			compteContratMetier.CompteChgeAPLoyer = compteContratVisuel.CompteChgeAPLoyer;
			compteContratMetier.CompteChgeCALoyer = compteContratVisuel.CompteChgeCALoyer;
			compteContratMetier.CompteChgeAssurance = compteContratVisuel.CompteChgeAssurance;
			compteContratMetier.CompteChgeAPAssurance = compteContratVisuel.CompteChgeAPAssurance;
			compteContratMetier.CompteChgeCAAssurance = compteContratVisuel.CompteChgeCAAssurance;
			compteContratMetier.CompteChgePrestationAnnexe = compteContratVisuel.CompteChgePrestationAnnexe;
			compteContratMetier.CompteChgeAPPrestationAnnexe = compteContratVisuel.CompteChgeAPPrestationAnnexe;
			compteContratMetier.CompteChgeCAPrestationAnnexe = compteContratVisuel.CompteChgeCAPrestationAnnexe;
			compteContratMetier.CompteFournisseur = compteContratVisuel.CompteFournisseur;

			// The characteristic sub-object is created when missing so that code, label, types and
			// TVA data can be written into it.
			if (compteContratMetier.CaracteristiqueCompteContrat == null)
			{
				compteContratMetier.CaracteristiqueCompteContrat = new CaracteristiqueCompteContrat();
			}

			// For a contract account the visual Code is stored as Compte; for radicals the same
			// Code is stored as Radical.
			compteContratMetier.CaracteristiqueCompteContrat.Compte = compteContratVisuel.Code;
			compteContratMetier.CaracteristiqueCompteContrat.Libelle = compteContratVisuel.Libelle;
			compteContratMetier.CaracteristiqueCompteContrat.TypeBien = compteContratVisuel.TypeBien;
			compteContratMetier.CaracteristiqueCompteContrat.TypeContrat = compteContratVisuel.TypeContrat;
			// These values are assigned without .Value, so empty visual values pass through as
			// empty rather than throwing as in the file radical mapping.
			compteContratMetier.CaracteristiqueCompteContrat.TvaNonRecuperable = compteContratVisuel.TVANonRecuperable;
			compteContratMetier.CaracteristiqueCompteContrat.IdTva = compteContratVisuel.TVAId;
			compteContratMetier.CaracteristiqueCompteContrat.IdTvaARegulariser = compteContratVisuel.TVAARegulariserId;

			compteContratMetier.AnalytiqueCompteContrat = compteContratVisuel.AnalytiqueCompteContrat;

			return businessResult;
		}

		#endregion Valoriser Métier à partir de Visuel

		#endregion CompteContrat

		#region RadicalContrat

		#region Valoriser Métier à partir de Visuel

		/// <summary>
		/// Valorise l'objet métier d'un radical à partir de l'objet visuel d'un compte contrat correspondant.
		/// </summary>
		/// <param name="compteContratVisuel">Informations du radical contrat visuel.</param>
		/// <returns>L'objet métier valorisé du radical.</returns>
		private static BusinessResult<RadicalContrat> ValoriserRadicalContratMetierAPartirCompteContratVisuel(CompteContratSaisieVisuel compteContratVisuel)
		{
			// Same mapping as for a contract account, into RadicalContrat and
			// CaracteristiqueRadicalContrat; here Value is set on the result only after the object
			// is complete.
			BusinessResult<RadicalContrat> businessResult = new BusinessResult<RadicalContrat>();
			RadicalContrat radicalContratMetier = new RadicalContrat();

			// The Id travels unchanged, as in the other mappings, so a save targets the loaded
			// row.
			radicalContratMetier.Id = compteContratVisuel.Id;

			// Domain and file ids are filled from the client and UI contexts when the new object
			// still has its default values.
			if (radicalContratMetier.IdDomaine == 0)
			{
				radicalContratMetier.IdDomaine = ClientContext.Current.DomainId;
			}

			if (radicalContratMetier.DossierId == Guid.Empty)
			{
				radicalContratMetier.DossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			}

			// Account fields are copied as entered, without any resizing to the file's account
			// length.
			radicalContratMetier.CompteContratComptable = compteContratVisuel.CompteContratComptable;
			radicalContratMetier.CompteChgeAPLoyer = compteContratVisuel.CompteChgeAPLoyer;
			radicalContratMetier.CompteChgeCALoyer = compteContratVisuel.CompteChgeCALoyer;
			radicalContratMetier.CompteChgeAssurance = compteContratVisuel.CompteChgeAssurance;
			radicalContratMetier.CompteChgeAPAssurance = compteContratVisuel.CompteChgeAPAssurance;
			radicalContratMetier.CompteChgeCAAssurance = compteContratVisuel.CompteChgeCAAssurance;
			radicalContratMetier.CompteChgePrestationAnnexe = compteContratVisuel.CompteChgePrestationAnnexe;
			radicalContratMetier.CompteChgeAPPrestationAnnexe = compteContratVisuel.CompteChgeAPPrestationAnnexe;
			radicalContratMetier.CompteChgeCAPrestationAnnexe = compteContratVisuel.CompteChgeCAPrestationAnnexe;
			radicalContratMetier.CompteFournisseur = compteContratVisuel.CompteFournisseur;

			// The characteristic object is created when missing so the fields below can be set on
			// it.
			if (radicalContratMetier.CaracteristiqueRadicalContrat == null)
			{
				radicalContratMetier.CaracteristiqueRadicalContrat = new CaracteristiqueRadicalContrat();
			}

			radicalContratMetier.CaracteristiqueRadicalContrat.Radical = compteContratVisuel.Code;
			radicalContratMetier.CaracteristiqueRadicalContrat.Libelle = compteContratVisuel.Libelle;
			// TVANonRecuperable, TypeBien and TypeContrat are read through .Value, so all three
			// must be set on the visual before a file radical is saved; Nullable<T>.Value throws
			// InvalidOperationException when empty.
			radicalContratMetier.CaracteristiqueRadicalContrat.TvaNonRecuperable = compteContratVisuel.TVANonRecuperable.Value;
			// The two TVA ids are passed as they stand, empty values included.
			radicalContratMetier.CaracteristiqueRadicalContrat.IdTva = compteContratVisuel.TVAId;
			radicalContratMetier.CaracteristiqueRadicalContrat.IdTvaARegulariser = compteContratVisuel.TVAARegulariserId;
			radicalContratMetier.CaracteristiqueRadicalContrat.TypeBien = compteContratVisuel.TypeBien.Value;
			radicalContratMetier.CaracteristiqueRadicalContrat.TypeContrat = compteContratVisuel.TypeContrat.Value;

			// The visual AnalytiqueCompteContrat becomes the radical's AnalytiqueRadicalContrat.
			radicalContratMetier.AnalytiqueRadicalContrat = compteContratVisuel.AnalytiqueCompteContrat;

			businessResult.Value = radicalContratMetier;
			return businessResult;
		}
		#endregion Valoriser Métier à partir de Visuel

		#region RadicalContratEtalon

		/// <summary>
		/// Valorise l'objet métier d'un radical contrat à partir de l'objet visuel du compte contrat correspondant.
		/// </summary>
		/// <param name="compteContratVisuel">Informations du radical contrat visuel.</param>
		/// <returns>L'objet métier valorisé du radical.</returns>
		private static RadicalContratEtalon ValoriserRadicalContratEtalonMetierAPartirCompteContratVisuel(CompteContratSaisieVisuel compteContratVisuel)
		{
			// The etalon mapping returns the object directly without a BusinessResult, and its
			// caller saves it without any prior check.
			RadicalContratEtalon radicalContratEtalonMetier = new RadicalContratEtalon();

			radicalContratEtalonMetier.Id = compteContratVisuel.Id;

			// File and domain ids are filled from the UI and client contexts when still at their
			// defaults; the order of these two steps does not matter.
			if (radicalContratEtalonMetier.DossierId == Guid.Empty)
			{
				radicalContratEtalonMetier.DossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			}

			if (radicalContratEtalonMetier.IdDomaine == 0)
			{
				radicalContratEtalonMetier.IdDomaine = ClientContext.Current.DomainId;
			}

			// The account numbers are stored exactly as entered; the resizing done on load is not
			// undone here.
			radicalContratEtalonMetier.CompteContratComptable = compteContratVisuel.CompteContratComptable;
			radicalContratEtalonMetier.CompteChgeAPLoyer = compteContratVisuel.CompteChgeAPLoyer;
			radicalContratEtalonMetier.CompteChgeCALoyer = compteContratVisuel.CompteChgeCALoyer;
			radicalContratEtalonMetier.CompteChgeAssurance = compteContratVisuel.CompteChgeAssurance;
			radicalContratEtalonMetier.CompteChgeAPAssurance = compteContratVisuel.CompteChgeAPAssurance;
			radicalContratEtalonMetier.CompteChgeCAAssurance = compteContratVisuel.CompteChgeCAAssurance;
			radicalContratEtalonMetier.CompteChgePrestationAnnexe = compteContratVisuel.CompteChgePrestationAnnexe;
			radicalContratEtalonMetier.CompteChgeAPPrestationAnnexe = compteContratVisuel.CompteChgeAPPrestationAnnexe;
			radicalContratEtalonMetier.CompteChgeCAPrestationAnnexe = compteContratVisuel.CompteChgeCAPrestationAnnexe;
			radicalContratEtalonMetier.CompteFournisseur = compteContratVisuel.CompteFournisseur;

			// The etalon characteristic is created when missing so code, label, TVA and types can
			// be written.
			if (radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon == null)
			{
				radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon = new CaracteristiqueRadicalContratEtalon();
			}

			radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.Radical = compteContratVisuel.Code;
			radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.Libelle = compteContratVisuel.Libelle;

			// Each nullable value is applied only when set, so an empty flag or type leaves the
			// default of the new characteristic object instead of throwing.
			if (compteContratVisuel.TVANonRecuperable.HasValue)
			{
				radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TvaNonRecuperable = compteContratVisuel.TVANonRecuperable.Value;
			}

			// An empty TVA id or TVA-to-regularize id is stored as the default value of its type.
			radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.IdTva = compteContratVisuel.TVAId.GetValueOrDefault();
			radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.IdTvaARegulariser = compteContratVisuel.TVAARegulariserId.GetValueOrDefault();

			if (compteContratVisuel.TypeBien.HasValue)
			{
				radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TypeBien = compteContratVisuel.TypeBien.Value;
			}

			if (compteContratVisuel.TypeContrat.HasValue)
			{
				radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TypeContrat = compteContratVisuel.TypeContrat.Value;
			}

			// The analytic data is kept under AnalytiqueRadicalContratEtalon.
			radicalContratEtalonMetier.AnalytiqueRadicalContratEtalon = compteContratVisuel.AnalytiqueCompteContrat;

			// The object is returned as is; the save call supplies the outcome.
			return radicalContratEtalonMetier;
		}

		#endregion RadicalContratEtalon

		#region RadicalContratStandard

		/// <summary>
		/// Valorise l'objet métier d'un radical contrat à partir de l'objet visuel du compte contrat correspondant.
		/// </summary>
		/// <param name="compteContratVisuel">Informations du radical contrat visuel.</param>
		/// <param name="contexte">Context utilisé pour récupérer les données du context de dossier courant</param>
		/// <returns>L'objet métier valorisé du radical.</returns>
		private static RadicalContratStandard ValoriserRadicalContratStandardMetierAPartirCompteContratVisuel(CompteContratSaisieVisuel compteContratVisuel, IObjectProvider contexte)
		{
			// A standard radical carries no TVA, analytic or non-recoverable flag; only the
			// account fields, the asset and contract types and the file type of the current file
			// are saved.
			RadicalContratStandard radicalContratStandardMetier = new RadicalContratStandard()
			{
				Id = compteContratVisuel.Id,
				Radical = compteContratVisuel.Code,
				Libelle = compteContratVisuel.Libelle,
				TypeDossierCode = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
				CompteContratComptable = compteContratVisuel.CompteContratComptable,
				CompteChgeAssurance = compteContratVisuel.CompteChgeAssurance,
				CompteChgeCAAssurance = compteContratVisuel.CompteChgeCAAssurance,
				CompteChgeAPAssurance = compteContratVisuel.CompteChgeAPAssurance,
				CompteChgePrestationAnnexe = compteContratVisuel.CompteChgePrestationAnnexe,
				CompteChgeCAPrestationAnnexe = compteContratVisuel.CompteChgeCAPrestationAnnexe,
				CompteChgeAPPrestationAnnexe = compteContratVisuel.CompteChgeAPPrestationAnnexe,
				CompteChgeCALoyer = compteContratVisuel.CompteChgeCALoyer,
				CompteChgeAPLoyer = compteContratVisuel.CompteChgeAPLoyer,
				CompteFournisseur = compteContratVisuel.CompteFournisseur,
			};

			// Asset and contract types are applied only when set; otherwise the new object keeps
			// its defaults.
			if (compteContratVisuel.TypeBien.HasValue)
			{
				radicalContratStandardMetier.TypeBien = compteContratVisuel.TypeBien.Value;
			}

			if (compteContratVisuel.TypeContrat.HasValue)
			{
				radicalContratStandardMetier.TypeContrat = compteContratVisuel.TypeContrat.Value;
			}

			// Returned without a result wrapper; the save call reports any outcome.
			return radicalContratStandardMetier;
		}

		#endregion RadicalContratStandard

		#endregion RadicalContrat

		#endregion Valorisation

		#region Adaptations

		#region CompteContrat

		#region Adaptation objets métiers en objets visuels

		/// <summary>
		/// Adapte les informations d'un compte contrat métier en informations de compte contrat visuel.
		/// </summary>
		/// <param name="compteContratMetier">Informations du compte contrat métier.</param>
		/// <returns>L'objet visuel adapté correspondant à l'objet métier.</returns>
		private static CompteContratSaisieVisuel ValoriserCompteContratVisuelAPartirCompteContratMetier(CompteContrat compteContratMetier)
		{
			// Every contract account from the service is tagged CompteContrat level and Dossier
			// provenance, which the global save and delete use to route it back to
			// ICompteContratService. CaracteristiqueCompteContrat must be present on the business
			// object, since its fields are read directly.
			CompteContratSaisieVisuel compteContratVisuel = new CompteContratSaisieVisuel()
			{
				Id = compteContratMetier.Id,
				NiveauCompte = EnumNiveauCompte.CompteContrat,
				Provenance = Lanlavik.Compta.Common.EnumProvenance.Dossier,
				CompteContratComptable = compteContratMetier.CompteContratComptable,
				CompteChgePrestationAnnexe = compteContratMetier.CompteChgePrestationAnnexe,
				CompteChgeCAPrestationAnnexe = compteContratMetier.CompteChgeCAPrestationAnnexe,
				CompteChgeAPPrestationAnnexe = compteContratMetier.CompteChgeAPPrestationAnnexe,
				CompteChgeAssurance = compteContratMetier.CompteChgeAssurance,
				CompteChgeCAAssurance = compteContratMetier.CompteChgeCAAssurance,
				CompteChgeAPAssurance = compteContratMetier.CompteChgeAPAssurance,
				CompteChgeCALoyer = compteContratMetier.CompteChgeCALoyer,
				CompteChgeAPLoyer = compteContratMetier.CompteChgeAPLoyer,
				CompteFournisseur = compteContratMetier.CompteFournisseur,
				Code = compteContratMetier.CaracteristiqueCompteContrat.Compte,
				Libelle = compteContratMetier.CaracteristiqueCompteContrat.Libelle,
				TVANonRecuperable = compteContratMetier.CaracteristiqueCompteContrat.TvaNonRecuperable,
				TVAId = compteContratMetier.CaracteristiqueCompteContrat.IdTva,
				TVAARegulariserId = compteContratMetier.CaracteristiqueCompteContrat.IdTvaARegulariser,
				TypeBien = compteContratMetier.CaracteristiqueCompteContrat.TypeBien,
				TypeContrat = compteContratMetier.CaracteristiqueCompteContrat.TypeContrat,
				AnalytiqueCompteContrat = compteContratMetier.AnalytiqueCompteContrat
			};

			// The returned visual keeps the service's account numbers without resizing.
			return compteContratVisuel;
		}

		/// <summary>
		/// Adapte une liste d'informations de comptes contrats métier en une liste d'informations de comptes contrats visuel.
		/// </summary>
		/// <param name="comptesContratMetier">Liste d'informations des comptes contrats métier.</param>
		/// <returns>La liste des objets visuels adaptés correspondant à la liste des objets métiers.</returns>
		private static List<CompteContratSaisieVisuel> ValoriserComptesContratVisuelAPartirComptesContratMetier(List<CompteContrat> comptesContratMetier)
		{
			// A null input list yields an empty list and null entries are skipped, so the output
			// can be shorter: three accounts with one null give two visual rows.
			List<CompteContratSaisieVisuel> listeCompteContratSaisieVisuel = new List<CompteContratSaisieVisuel>();

			if (comptesContratMetier != null)
			{
				foreach (CompteContrat compteContratMetier in comptesContratMetier.Where(c => c != null))
				{
					// Each row is converted on its own; order follows the service list.
					listeCompteContratSaisieVisuel.Add(ValoriserCompteContratVisuelAPartirCompteContratMetier(compteContratMetier));
				}
			}

			// Never null, even when the service returned nothing.
			return listeCompteContratSaisieVisuel;
		}

		#endregion Adaptation objets métiers en objets visuels

		#endregion CompteContrat

		#region RadicalContrat

		#region Adaptation objets métiers en objets visuels

		/// <summary>
        /// Adapte les informations d'un radical contrat métier en informations de compte contrat visuel.
        /// </summary>
        /// <param name="radicalContratMetier">Informations du radical contrat métier.</param>
        /// <returns>L'objet visuel adapté correspondant à l'objet métier.</returns>
        private static CompteContratSaisieVisuel ValoriserCompteContratVisuelAPartirRadicalContratMetier(RadicalContrat radicalContratMetier)
		{
			// File radicals are tagged RadicalContrat level with Dossier provenance, so a later
			// save goes to EnregistrerRadicalContratDossier and a delete to
			// SupprimerRadicalContratDossier. CaracteristiqueRadicalContrat must be present, since
			// it is read directly.
			CompteContratSaisieVisuel radicalContratVisuel = new CompteContratSaisieVisuel()
			{
				Id = radicalContratMetier.Id,
				NiveauCompte = EnumNiveauCompte.RadicalContrat,
				Provenance = Lanlavik.Compta.Common.EnumProvenance.Dossier,
				CompteContratComptable = radicalContratMetier.CompteContratComptable,
				CompteChgePrestationAnnexe = radicalContratMetier.CompteChgePrestationAnnexe,
				CompteChgeCAPrestationAnnexe = radicalContratMetier.CompteChgeCAPrestationAnnexe,
				CompteChgeAPPrestationAnnexe = radicalContratMetier.CompteChgeAPPrestationAnnexe,
				CompteChgeAssurance = radicalContratMetier.CompteChgeAssurance,
				CompteChgeCAAssurance = radicalContratMetier.CompteChgeCAAssurance,
				CompteChgeAPAssurance = radicalContratMetier.CompteChgeAPAssurance,
				CompteChgeCALoyer = radicalContratMetier.CompteChgeCALoyer,
				CompteChgeAPLoyer = radicalContratMetier.CompteChgeAPLoyer,
				CompteFournisseur = radicalContratMetier.CompteFournisseur,
				Code = radicalContratMetier.CaracteristiqueRadicalContrat.Radical,
				Libelle = radicalContratMetier.CaracteristiqueRadicalContrat.Libelle,
				TypeBien = radicalContratMetier.CaracteristiqueRadicalContrat.TypeBien,
				TypeContrat = radicalContratMetier.CaracteristiqueRadicalContrat.TypeContrat,
				TVANonRecuperable = radicalContratMetier.CaracteristiqueRadicalContrat.TvaNonRecuperable,
				TVAId = radicalContratMetier.CaracteristiqueRadicalContrat.IdTva,
				TVAARegulariserId = radicalContratMetier.CaracteristiqueRadicalContrat.IdTvaARegulariser,
				AnalytiqueCompteContrat = radicalContratMetier.AnalytiqueRadicalContrat
			};

			// Account numbers stay as stored in the file, without resizing.
			return radicalContratVisuel;
		}

		/// <summary>
		/// Adapte une liste d'informations de comptes contrats métier en une liste d'informations de radicaux contrats visuel.
		/// </summary>
		/// <param name="radicauxContratMetier">Liste d'informations des radicaux contrats métier.</param>
		/// <returns>La liste des objets visuels adaptés correspondant à la liste des objets métiers.</returns>
		private static List<CompteContratSaisieVisuel> ValoriserComptesContratVisuelAPartirRadicauxContratMetier(List<RadicalContrat> radicauxContratMetier)
		{
			// A null list gives an empty result and null radicals are dropped, as for contract
			// accounts.
			List<CompteContratSaisieVisuel> listeCompteContratSaisieVisuel = new List<CompteContratSaisieVisuel>();

			if (radicauxContratMetier != null)
			{
				foreach (RadicalContrat radicalContratMetier in radicauxContratMetier.Where(r => r != null))
				{
					listeCompteContratSaisieVisuel.Add(ValoriserCompteContratVisuelAPartirRadicalContratMetier(radicalContratMetier));
				}
			}

			// Never null; empty when nothing was loaded.
			return listeCompteContratSaisieVisuel;
		}

		#region RadicalContratEtalon

		/// <summary>
		/// Adapte les informations d'un radical contrat étalon métier en informations de compte contrat visuel.
		/// </summary>
		/// <param name="radicalContratEtalonMetier">Informations du radical contrat métier.</param>
        /// <param name="contexte">Context utilisé pour récupérer les données du context de dossier courant</param>
        /// <param name="br">Business result utilisé au cas où on trouve la TVA ou TVA à RG voulue</param>
        /// <returns>L'objet visuel adapté correspondant à l'objet métier.</returns>
        private static CompteContratSaisieVisuel ValoriserCompteContratVisuelAPartirRadicalContratEtalonMetier(RadicalContratEtalon radicalContratEtalonMetier, IObjectProvider contexte , out BusinessResult br)
		{
			// br starts empty and collects the two TVA lookups; the visual is returned in every
			// case, with a TVA id left unset when its lookup failed or found nothing.
			br = new BusinessResult();
			CompteContratSaisieVisuel compteContratVisuel = new CompteContratSaisieVisuel();
			compteContratVisuel.Id = radicalContratEtalonMetier.Id;
			compteContratVisuel.NiveauCompte = EnumNiveauCompte.RadicalContrat;
			// Etalon provenance sends a later save or delete to IRadicalContratEtalonService.
			compteContratVisuel.Provenance = Lanlavik.Compta.Common.EnumProvenance.Etalon;
			// Each account number goes through MettreAJourLongueurCompte with the current file's
			// TailleNumeroCompte so that etalon numbers are shown at the account length of the
			// file being edited; ContextDossierCourant is fetched from the provider again for
			// every field.
			compteContratVisuel.CompteContratComptable = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratEtalonMetier.CompteContratComptable,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteContratComptable = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(
				radicalContratEtalonMetier.CompteContratComptable, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteChgePrestationAnnexe = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(
				radicalContratEtalonMetier.CompteChgePrestationAnnexe, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteChgeCAPrestationAnnexe = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(
				radicalContratEtalonMetier.CompteChgeCAPrestationAnnexe, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteChgeAPPrestationAnnexe = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(
				radicalContratEtalonMetier.CompteChgeAPPrestationAnnexe, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteChgeAssurance = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratEtalonMetier.CompteChgeAssurance,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteChgeCAAssurance = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratEtalonMetier.CompteChgeCAAssurance,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteChgeAPAssurance = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratEtalonMetier.CompteChgeAPAssurance,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteChgeCALoyer = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratEtalonMetier.CompteChgeCALoyer,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteChgeAPLoyer = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratEtalonMetier.CompteChgeAPLoyer,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			compteContratVisuel.CompteFournisseur = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratEtalonMetier.CompteFournisseur,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			// Code and label come from the etalon characteristic, not from the radical object
			// itself.
			compteContratVisuel.Code = radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.Radical;
			compteContratVisuel.Libelle = radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.Libelle;
			compteContratVisuel.TypeBien = radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TypeBien;
			compteContratVisuel.TypeContrat = radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TypeContrat;
            // The flag is copied directly; the TVA ids are not copied but resolved below.
            compteContratVisuel.TVANonRecuperable = radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TvaNonRecuperable;

            // The etalon holds its TVA as a reference that has to be resolved in the current file:
            // ChargerTVA is called with the current file id and that reference, and the found
            // TVA's Id becomes TVAId. An empty reference leaves TVAId unset.
            if(!EnumerableHelper.IsNullOrEmpty(radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TVA))
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> brTVA =
                contexte.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TVA);
                br.Merge(brTVA);
                // The test reads the merged br, not brTVA alone, so any failure already in br also
                // blocks the assignment; a successful lookup that finds nothing leaves TVAId unset
                // without any error.
                if(br.IsSuccess && brTVA.Value!=null)
                {
                    compteContratVisuel.TVAId=brTVA.Value.Id;
                }
            }

            // Same lookup for the TVA to regularize. Because br already holds the first lookup, a
            // failed first lookup also keeps TVAARegulariserId unset even when this second lookup
            // succeeds.
            if (!EnumerableHelper.IsNullOrEmpty(radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TvaARegulariser))
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> brTVA =
                contexte.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, radicalContratEtalonMetier.CaracteristiqueRadicalContratEtalon.TvaARegulariser);
                br.Merge(brTVA);
                if (br.IsSuccess && brTVA.Value != null)
                {
                    compteContratVisuel.TVAARegulariserId = brTVA.Value.Id;
                }
            }

			// The analytic data is taken from the etalon as is.
			compteContratVisuel.AnalytiqueCompteContrat = radicalContratEtalonMetier.AnalytiqueRadicalContratEtalon;
			return compteContratVisuel;
		}

		/// <summary>
		/// Adapte une liste d'informations de comptes contrats métier en une liste d'informations de radicaux contrats visuel.
		/// </summary>
		/// <param name="radicauxContratEtalonMetier">Liste d'informations des radicaux contrats étalon métier.</param>
        /// <param name="contexte">Context utilisé pour récupérer les données du context de dossier courant</param>
        /// <param name="br">Business result utilisé au cas où on trouve une TVA ou TVA à RG voulue</param>
        /// <returns>La liste des objets visuels adaptés correspondant à la liste des objets métiers.</returns>
        private static List<CompteContratSaisieVisuel> ValoriserComptesContratVisuelAPartirRadicauxContratEtalonMetier(List<RadicalContratEtalon> radicauxContratEtalonMetier, IObjectProvider contexte, out BusinessResult br)
		{
            // br gathers the per-row TVA results; the loop stops at the first row whose lookups
            // leave br in failure.
            br = new BusinessResult();
			List<CompteContratSaisieVisuel> listeCompteContratSaisieVisuel = new List<CompteContratSaisieVisuel>();

			if (radicauxContratEtalonMetier != null)
			{
				// A null list gives an empty result and null entries are skipped before any lookup
				// runs.
				foreach (RadicalContratEtalon radicalContratEtalonMetier in radicauxContratEtalonMetier.Where(r => r != null))
				{
                    BusinessResult brValoriserRadicalContratEtalon;
					// The visual is added before its result is checked, so a failing row is still
					// in the list: with rows A, B, C where B's TVA lookup fails, the list holds A
					// and B and br carries the failure.
					listeCompteContratSaisieVisuel.Add(ValoriserCompteContratVisuelAPartirRadicalContratEtalonMetier(radicalContratEtalonMetier, contexte, out brValoriserRadicalContratEtalon));
                    br.Merge(brValoriserRadicalContratEtalon);
                    if(!br.IsSuccess)
                    {
                        // Rows after the failing one are not converted, so no further TVA lookups
                        // are made.
                        break;
                    }
				}
			}

			// The caller must check br as well as the list, since a partial list can come back
			// with a failure.
			return listeCompteContratSaisieVisuel;
		}

		#endregion RadicalContratEtalon

		#region RadicalContratStandard

		/// <summary>
		/// Adapte les informations d'un radical contrat standard métier en informations de compte contrat visuel.
		/// </summary>
		/// <param name="radicalContratStandardMetier">Informations du radical contrat métier.</param>
        /// <param name="contexte">Context utilisé pour récupérer les données du context de dossier courant</param>
        /// <returns>L'objet visuel adapté correspondant à l'objet métier.</returns>
        private static CompteContratSaisieVisuel ValoriserCompteContratVisuelAPartirRadicalContratStandardMetier(RadicalContratStandard radicalContratStandardMetier,IObjectProvider contexte)
		{
			// Standard radicals are tagged Lanlavik provenance, which routes saves and deletes to
			// IRadicalContratStandardService. Account numbers are resized to the file's
			// TailleNumeroCompte. They carry no TVA or analytic data, so the visual gets an empty
			// analytic list, TVANonRecuperable set to false and no TVA ids.
			CompteContratSaisieVisuel compteContratVisuel = new CompteContratSaisieVisuel()
			{
				Id = radicalContratStandardMetier.Id,
				NiveauCompte = EnumNiveauCompte.RadicalContrat,
				Provenance = Lanlavik.Compta.Common.EnumProvenance.Lanlavik,
				Code = radicalContratStandardMetier.Radical,
				Libelle = radicalContratStandardMetier.Libelle,
				CompteContratComptable = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteContratComptable,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteChgeAssurance = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteChgeAssurance,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteChgeCAAssurance = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteChgeCAAssurance,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteChgeAPAssurance = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteChgeAPAssurance,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteChgeCALoyer = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteChgeCALoyer,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteChgeAPLoyer = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteChgeAPLoyer,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteChgePrestationAnnexe = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteChgePrestationAnnexe,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteChgeCAPrestationAnnexe = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteChgeCAPrestationAnnexe,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteChgeAPPrestationAnnexe = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteChgeAPPrestationAnnexe,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				CompteFournisseur = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(radicalContratStandardMetier.CompteFournisseur,
					contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte),
				AnalytiqueCompteContrat = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ParamSaisieAffectation>(),
				TVANonRecuperable = false,
				TypeBien = radicalContratStandardMetier.TypeBien,
				TypeContrat = radicalContratStandardMetier.TypeContrat
			};
			// Types are copied directly from the standard radical.
			return compteContratVisuel;
		}

		/// <summary>
		/// Adapte une liste d'informations de comptes contrats métier en une liste d'informations de radicaux contrats visuel.
		/// </summary>
		/// <param name="radicauxContratStandardMetier">Liste d'informations des radicaux contrats métier.</param>
        /// <param name="contexte">Context utilisé pour récupérer les données du context de dossier courant</param>
        /// <returns>La liste des objets visuels adaptés correspondant à la liste des objets métiers.</returns>
        private static List<CompteContratSaisieVisuel> ValoriserComptesContratVisuelAPartirRadicauxContratStandardMetier(List<RadicalContratStandard> radicauxContratStandardMetier, IObjectProvider contexte)
		{
			// A null list gives an empty result and null radicals are skipped; contexte is passed
			// on only for the account length.
			List<CompteContratSaisieVisuel> listeCompteContratSaisieVisuel = new List<CompteContratSaisieVisuel>();

			if (radicauxContratStandardMetier != null)
			{
				foreach (RadicalContratStandard radicalContratStandardMetier in radicauxContratStandardMetier.Where(r => r != null))
				{
					listeCompteContratSaisieVisuel.Add(ValoriserCompteContratVisuelAPartirRadicalContratStandardMetier(radicalContratStandardMetier, contexte));
				}
			}

			// Never null; may be empty.
			return listeCompteContratSaisieVisuel;
		}

		#endregion RadicalContratStandard

		#endregion Adaptation objets métiers en objets visuels

		#endregion RadicalContrat

		#region CompteContrat

		#region Charger Liste

		/// <summary>
		/// Loads the file's contract accounts at Base extent for the dossier of the default UI
		/// context, letting the service drop accounts whose file type differs from the current
		/// TypeDossier; retoucheEffectuee reports whether it removed any.
		/// </summary>
		public static List<CompteContratSaisieVisuel> ChargerListeCompteContrat(IObjectProvider contexte, out BusinessResult br)
		{
			bool retoucheEffectuee;
			List<CompteContrat> compteContratList = ServiceProviderHelper<ICompteContratService>.Instance.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier(
				EnumCriteresEtendueCompteContrat.Base,
				UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
				out retoucheEffectuee,
				out br);

			// On violations the caller gets null, not an empty list, and br explains why.
			if (BusinessResultHelperCompta.HasViolations(br))
			{
				return null;
			}

			// Vider cache si METRA AA en suite à la retouche 
			if (retoucheEffectuee)
			{
				// The contract account cache is dropped so that data providers reload the list
				// without the removed accounts.
				CacheHelper.ClearAllCache(CompteContratDataProvider.CptContratCacheDescription);
			}

			// Conversion tags every row as CompteContrat level with Dossier provenance.
			return ValoriserComptesContratVisuelAPartirComptesContratMetier(compteContratList);
		}

		#endregion Charger Liste

		#region Enregistrer

		/// <summary>
		/// Builds the business object, saves it at Complete extent and merges the save outcome into
		/// the mapping result, which becomes br. No cache is cleared after a contract account save.
		/// </summary>
		private static void EnregistrerCompteContrat(CompteContratSaisieVisuel compteContrat, out BusinessResult br)
		{
			BusinessResult<CompteContrat> businessResult = ValoriserCompteContratMetierAPartirCompteContratVisuel(compteContrat);

			// The save runs only when mapping succeeded with a value; otherwise br is the mapping
			// result alone.
			if (businessResult.IsSuccess && businessResult.Value != null)
			{
				BusinessResult brEnregistrement;
				ServiceProviderHelper<ICompteContratService>.Instance.EnregistrerCompteContrat(businessResult.Value, EnumCriteresEtendueCompteContrat.Complete, out brEnregistrement);
				// Merging into the mapping result gives the caller one result covering both steps.
				businessResult.Merge(brEnregistrement);
			}

			br = businessResult;
		}

		#endregion Enregistrer

		#region Supprimer

		private static void SupprimerCompteContrat(CompteContratSaisieVisuel compteContrat, out BusinessResult br)
		{
			// Deletion needs only the Id and the dossier of the default UI context; the other
			// visual fields are not used.
			ServiceProviderHelper<ICompteContratService>.Instance.SupprimerCompteContrat(compteContrat.Id, UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, out br);
		}

		#endregion Supprimer

		#endregion CompteContrat

		#region RadicalContrat

		#region RadicalContratDossier

		#region Charger Liste

		/// <summary>
		/// Loads file radicals at Base extent for the default UI dossier, letting the service drop
		/// radicals of the wrong file type; retoucheEffectuee reports whether it removed any.
		/// </summary>
		public static List<CompteContratSaisieVisuel> ChargerListeRadicalContratDossier(IObjectProvider contexte, out BusinessResult br)
		{
			bool retoucheEffectuee;
			List<RadicalContrat> radicalContratList = ServiceProviderHelper<IRadicalContratService>.Instance.ChargerListeRadicalContratAvecSuppressionRadicauxMauvaisTypeDossier(
				EnumCriteresEtendueRadicalContrat.Base,
				UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
				out retoucheEffectuee,
				out br);
			// Any non-success result returns null before the cache is touched or rows are
			// converted.
			if (!BusinessResultHelperCompta.IsSuccess(br))
			{
				return null;
			}
			// Vider cache si METRA AA en suite à la retouche 
			if (retoucheEffectuee)
			{
				// Dropping the file radical cache makes data providers reload the list after the
				// service removed radicals.
				CacheHelper.ClearAllCache(RadicalContratDossierDataProvider.RadicalContratDossierCacheDescription);
			}
			// Rows come back tagged RadicalContrat level with Dossier provenance.
			return ValoriserComptesContratVisuelAPartirRadicauxContratMetier(radicalContratList);
		}

		#endregion Charger Liste

		#region Enregistrer

		private static void EnregistrerRadicalContratDossier(CompteContratSaisieVisuel compteContrat, out BusinessResult br)
		{
			// The mapping reads three nullable values through .Value, so missing types or flag
			// throw here rather than returning a failure.
			BusinessResult<RadicalContrat> businessResult = ValoriserRadicalContratMetierAPartirCompteContratVisuel(compteContrat);
			if (businessResult.IsSuccess && businessResult.Value != null)
			{
				BusinessResult brEnregistrementRadicalContrat;
				// Saved at Complete extent; the save outcome is merged into the mapping result.
				ServiceProviderHelper<IRadicalContratService>.Instance.EnregistrerRadicalContrat(businessResult.Value, EnumCriteresEtendueRadicalContrat.Complete, out brEnregistrementRadicalContrat);
				businessResult.Merge(brEnregistrementRadicalContrat);
				// The file radical cache is cleared right after the save call, whatever its
				// outcome, so the next read goes back to the service.
				CacheHelper.ClearAllCache(RadicalContratDossierDataProvider.RadicalContratDossierCacheDescription);
			}
			br = businessResult;
		}

		#endregion Enregistrer

		#region Supprimer

		private static void SupprimerRadicalContratDossier(CompteContratSaisieVisuel compteContrat, out BusinessResult br)
		{
			// Deletes by Id in the default UI dossier, then clears the file radical cache
			// regardless of br.
			ServiceProviderHelper<IRadicalContratService>.Instance.SupprimerRadicalContrat(compteContrat.Id, UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, out br);
			CacheHelper.ClearAllCache(RadicalContratDossierDataProvider.RadicalContratDossierCacheDescription);
		}

		#endregion Supprimer

		#endregion RadicalContratDossier

		#region RadicalContratEtalon

		#region Charger Liste

		public static List<CompteContratSaisieVisuel> ChargerListeRadicalContratEtalon(IObjectProvider contexte, out BusinessResult br)
		{
            br = new BusinessResult();
            // When the current file is itself an etalon, its own id and domain are used; otherwise
            // the etalon linked to the file through IdEtalonEmpruntContrat and
            // DomaineEtalonEmpruntContrat.
            bool estDossierEtalon = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon;
			// A missing linked etalon id becomes the default Guid through GetValueOrDefault and is
			// passed on as is; the domain stays nullable.
			Guid dossierId = estDossierEtalon ? contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id : contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault();
			int? dossierDomaineId = estDossierEtalon ? contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DomaineId : contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat;			
			bool retoucheEffectuee;
			BusinessResult brChargementRadicalContratEtalon;
            // The service loads at Base extent and removes radicals of the wrong file type,
            // reporting that through retoucheEffectuee.
            List<RadicalContratEtalon> radicalContratEtalonList = ServiceProviderHelper<IRadicalContratEtalonService>.Instance.ChargerListeRadicalContratEtalonAvecSuppressionRadicauxMauvaisTypeDossier(
				EnumCriteresEtendueRadicalContratEtalon.Base,
				dossierDomaineId,
				dossierId,
				out retoucheEffectuee,
				out brChargementRadicalContratEtalon);
            // The load result is merged into the fresh br so that later TVA results add to it.
            br.Merge(brChargementRadicalContratEtalon);
            // Conversion runs only after a successful load; its TVA results are merged into the
            // same br, so a list can come back together with a failure.
            if (br.IsSuccess)
            {
                if (retoucheEffectuee)
                {
                    CacheHelper.ClearAllCache(RadicalContratDossierDataProvider.RadicalContratDossierCacheDescription);
                }
                BusinessResult brValoriserRadicalContratEtalon;
                // Conversion resizes account numbers and resolves TVA references against the
                // current file, and may stop early on a failed lookup.
                List<CompteContratSaisieVisuel> comptesContratVisuel = ValoriserComptesContratVisuelAPartirRadicauxContratEtalonMetier(radicalContratEtalonList, contexte, out brValoriserRadicalContratEtalon);
                br.Merge(brValoriserRadicalContratEtalon);
                return comptesContratVisuel;
            }
            else
            {
                // On a failed load the caller gets null and br holds the load error.
                return null;
            }
			
		}

		#endregion Charger Liste

		#region Enregistrer

		/// <summary>
		/// The etalon mapping has no result to check, so the save always runs, and the etalon cache
		/// is cleared afterwards whatever br says.
		/// </summary>
		private static void EnregistrerRadicalContratEtalon(CompteContratSaisieVisuel compteContrat, out BusinessResult br)
		{
			// Nullable types and flag are applied only when set, so this mapping does not throw on
			// empty values.
			RadicalContratEtalon radicalContratEtalon = ValoriserRadicalContratEtalonMetierAPartirCompteContratVisuel(compteContrat);
			// Saved at Complete extent; br is the service result alone.
			ServiceProviderHelper<IRadicalContratEtalonService>.Instance.EnregistrerRadicalContratEtalon(radicalContratEtalon, EnumCriteresEtendueRadicalContratEtalon.Complete, out br);
			CacheHelper.ClearAllCache(RadicalContratEtalonDataProvider.RadicalContratEtalonCacheDescription);
		}

		#endregion Enregistrer

		#region Supprimer

		private static void SupprimerRadicalContratEtalon(CompteContratSaisieVisuel compteContrat, out BusinessResult br)
		{
			// Deletes by Id in the default UI dossier, then clears the etalon cache regardless of
			// br.
			ServiceProviderHelper<IRadicalContratEtalonService>.Instance.SupprimerRadicalContratEtalon(compteContrat.Id, UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, out br);
			CacheHelper.ClearAllCache(RadicalContratEtalonDataProvider.RadicalContratEtalonCacheDescription);
		}

		#endregion Supprimer

		#endregion RadicalContratEtalon

		#region RadicalContratStandard

		#region Charger Liste

		/// <summary>
        /// Remplie dans un dictionnaire les numéro et libellé des comptes standard
        /// </summary>
        /// <param name="dictionnaireComptesStandards">Dictionnaire à remplir</param>
        /// <param name="numeroCompte">Numéro du compte</param>
        /// <param name="libelleCompte">Libellé du compte</param>
        /// <param name="contexte">Context utilisé pour récupérer les données du context de dossier courant</param>
        private static void RemplirDictionnaireComptesStandard(ref Dictionary<string, string> dictionnaireComptesStandards, string numeroCompte, string libelleCompte, IObjectProvider contexte)
		{
			// The number is resized first, so the key is the number as displayed in this file.
			// Entries with an empty number after resizing or an empty label are ignored.
			numeroCompte = ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(numeroCompte,
				contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
			if (string.IsNullOrEmpty(numeroCompte) || string.IsNullOrEmpty(libelleCompte))
			{
				return;
			}
			// For a number already present, the first label wins: if two radicals use one supplier
			// account with labels X and Y, X is kept.
			if (!dictionnaireComptesStandards.ContainsKey(numeroCompte))
			{
				dictionnaireComptesStandards.Add(numeroCompte, libelleCompte);
			}
		}

		public static List<CompteContratSaisieVisuel> ChargerListeRadicalContratStandard(IObjectProvider contexte, out Dictionary<string, string> dictionnaireComptesStandard, out BusinessResult br)
		{
			dictionnaireComptesStandard = new Dictionary<string, string>();
			// Standard radicals are loaded for the current file type; alongside them a
			// number-to-label map is built from every account they reference, ten per radical.
			List<RadicalContratStandard> listeRadicalContratStandard = ServiceProviderHelper<IRadicalContratStandardService>.Instance.ChargerListeRadicalContratStandard(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, out br);

			foreach (RadicalContratStandard radicalContratStandardMetier in listeRadicalContratStandard)
			{
				// The call order sets which label wins for shared numbers: within a radical, the
				// contract account comes first and the supplier account last, and earlier radicals
				// win over later ones.
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteContratComptable, radicalContratStandardMetier.LibelleCompteContratComptable, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteChgeAssurance, radicalContratStandardMetier.LibelleCompteChgeAssurance, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteChgeAPAssurance, radicalContratStandardMetier.LibelleCompteChgeAPAssurance, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteChgeCAAssurance, radicalContratStandardMetier.LibelleCompteChgeCAAssurance, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteChgePrestationAnnexe, radicalContratStandardMetier.LibelleCompteChgePrestationAnnexe, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteChgeAPPrestationAnnexe, radicalContratStandardMetier.LibelleCompteChgeAPPrestationAnnexe, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteChgeCAPrestationAnnexe, radicalContratStandardMetier.LibelleCompteChgeCAPrestationAnnexe, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteChgeAPLoyer, radicalContratStandardMetier.LibelleCompteChgeAPLoyer, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteChgeCALoyer, radicalContratStandardMetier.LibelleCompteChgeCALoyer, contexte);
				RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard, radicalContratStandardMetier.CompteFournisseur, radicalContratStandardMetier.LibelleCompteFournisseur, contexte);
			}

			// Conversion resizes the same account numbers again for the visual rows and drops null
			// radicals.
			return ValoriserComptesContratVisuelAPartirRadicauxContratStandardMetier(listeRadicalContratStandard, contexte);
		}

		#endregion Charger Liste

		#region Enregistrer

		private static void EnregistrerRadicalContratStandard(CompteContratSaisieVisuel compteContrat, IObjectProvider contexte, out BusinessResult br)
		{
			// The standard mapping needs contexte to store the current file type on the radical.
			RadicalContratStandard radicalContratEtalon = ValoriserRadicalContratStandardMetierAPartirCompteContratVisuel(compteContrat, contexte);
			// br is the service result only; there is no mapping result to merge.
			ServiceProviderHelper<IRadicalContratStandardService>.Instance.EnregistrerRadicalContratStandard(radicalContratEtalon, out br);
			// Vider le cache après l'enregistrement
			CacheHelper.ClearAllCache(RadicalContratStandardDataProvider.RadicalContratStandardCacheDescription);
		}

		#endregion Enregistrer

		#region Supprimer

		private static void SupprimerRadicalContratStandard(CompteContratSaisieVisuel compteContrat, out BusinessResult br)
		{
			// Deletes by Id only, without a dossier id, then clears the standard cache regardless
			// of br.
			ServiceProviderHelper<IRadicalContratStandardService>.Instance.SupprimerRadicalContratStandard(compteContrat.Id, out br);
			CacheHelper.ClearAllCache(RadicalContratStandardDataProvider.RadicalContratStandardCacheDescription);
		}

		#endregion Supprimer

		#endregion RadicalContratStandard

		#endregion RadicalContrat

		#region Globaux

		#region Enregistrer

		/// <summary>
		/// Enregistre une information de compte contrat visuel dans le proviseur de la couche métier en fonction du niveau du compte du compte contrat et de la provenance.
		/// </summary>
		/// <param name="compteContrat">Information de compte contrat visuel à enregistrer.</param>
		/// <param name="contexte">Object provider.</param>
		/// <param name="br">Du résultat métier</param>
		public static void EnregistrerCompteContratGlobal(CompteContratSaisieVisuel compteContrat, IObjectProvider contexte, out BusinessResult br)
		{
			// A null visual saves nothing and yields an empty result; br is assigned on every path
			// because it is an out parameter.
			if (compteContrat == null)
			{
                br = new BusinessResult();
				return;
			}

			// NiveauCompte picks the level, then Provenance picks which of the three radical
			// stores owns the row; both were set when the row was loaded. A row from
			// ChargerListeRadicalContratEtalon has RadicalContrat and Etalon and goes to
			// EnregistrerRadicalContratEtalon.
			switch (compteContrat.NiveauCompte)
			{
				case EnumNiveauCompte.CompteContrat:
					EnregistrerCompteContrat(compteContrat, out br);

					break;
				case EnumNiveauCompte.RadicalContrat:
					switch (compteContrat.Provenance)
					{
						case Lanlavik.Compta.Common.EnumProvenance.Lanlavik:
							// Only the standard save needs contexte, to read the current file
							// type.
							EnregistrerRadicalContratStandard(compteContrat, contexte, out br);

							break;
						case Lanlavik.Compta.Common.EnumProvenance.Etalon:
							EnregistrerRadicalContratEtalon(compteContrat, out br);

							break;
						case Lanlavik.Compta.Common.EnumProvenance.Dossier:
							// File radicals are mapped through .Value on their types and flag, so
							// these must be filled before saving.
							EnregistrerRadicalContratDossier(compteContrat, out br);

							break;
                        // An unhandled provenance saves nothing and returns an empty result.
                        default:
                            br = new BusinessResult();
                            break;
					}

					break;
                default:
                    // An unhandled level saves nothing and returns an empty result.
                    br = new BusinessResult();
                    break;
			}
		}

		#endregion Enregistrer

		#region Supprimer

		/// <summary>
		/// Supprime une information de compte contrat visuel dans le proviseur de la couche métier en fonction du niveau du compte du compte contrat et de la provenance.
		/// </summary>
		/// <param name="compteContrat">Information de compte contrat visuel à supprimer.</param>
		public static void SupprimerCompteContratGlobal(CompteContratSaisieVisuel compteContrat, out BusinessResult br)
		{
            // br starts null; when neither the level nor the provenance matches a case, nothing is
            // deleted and br stays null.
            br = null;
			// Routing mirrors the global save; compteContrat must not be null here, since
			// NiveauCompte is read at once.
			switch (compteContrat.NiveauCompte)
			{
				case EnumNiveauCompte.CompteContrat:
					SupprimerCompteContrat(compteContrat, out br);

					break;
				case EnumNiveauCompte.RadicalContrat:
					switch (compteContrat.Provenance)
					{
						case Lanlavik.Compta.Common.EnumProvenance.Lanlavik:
							// The standard delete takes no contexte and passes no dossier id.
							SupprimerRadicalContratStandard(compteContrat, out br);

							break;
						case Lanlavik.Compta.Common.EnumProvenance.Etalon:
							SupprimerRadicalContratEtalon(compteContrat, out br);

							break;
						case Lanlavik.Compta.Common.EnumProvenance.Dossier:
							// File radical deletion also clears the file radical cache.
							SupprimerRadicalContratDossier(compteContrat, out br);

							break;
					}

					break;
			}
		}

		#endregion Supprimer

		#endregion Globaux

		#endregion Adaptations
	}
}
