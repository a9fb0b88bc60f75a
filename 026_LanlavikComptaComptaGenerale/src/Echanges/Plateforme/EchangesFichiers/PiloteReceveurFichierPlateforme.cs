using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik;
using System.Globalization;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
	/// <summary>
	/// Pilote la réception des fichiers
	/// </summary>
	public class PiloteReceveurFichierPlateforme : PiloteEchangeurFichierPlateformeBase<IFournisseurDonneesEchangePlateformeReception>
	{

		/// <summary>
		/// Le chemin du répertoire de MAJ du dossier principal
		/// </summary>
		protected readonly string _cheminMaj;

		/// <summary>
		/// Constructeur du pilote pour la réception des fichiers
		/// </summary>
		/// <param name="fournisseur">Le fournisseur de donnees.</param>
		/// <param name="contexteEchange">Le contexte pour l'échangeur fichier plateforme</param>
		/// <param name="cheminDossierMaj">Le chemin du dossier de maj</param>
		/// <param name="notifiableAsync">Le notifiable asynchrone.</param>
		public PiloteReceveurFichierPlateforme(IFournisseurDonneesEchangePlateformeReception fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string cheminDossierMaj, INotifiableAsynchrone notifiableAsync) : base(fournisseur, contexteEchange, notifiableAsync)
		{
			_cheminMaj = cheminDossierMaj;
		}

		/// <summary>
		/// Rechercher les fichiers d'un dossier sur la plateforme
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier dont l'on cherche les fichiers</param>
		/// <param name="typeDeFlux">Le ou les types de flux à rechercher</param>
		/// <returns>Retourne le résultat de l'opération</returns>
		public BusinessResult<bool> RechercherFichiersSurPlateforme(Guid dossierId, params TypeFluxFichier[] typeDeFlux)
		{
			BusinessResult<bool> res = new BusinessResult<bool>();
			Wait wait = new Wait();
			// The wait message depends on whether the search runs in a provider installation or an
			// individual one.
			string messWait = _contexteEchangePlateforme.EstVersionPrestataire ? "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RechercheFichiersContextePrest" : "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.RechercheFichiersContexteIndiv";
			wait.Start(WaitDialogMode.Jauge, WaitOptions.None, messWait);
			try
			{
				BusinessResult<Dossier> dossierResult = _fournisseurDonnees.DonnerDossier(dossierId);
				res.Merge(dossierResult);
				if (dossierResult.IsSuccess && dossierResult.Value != null)
				{
					BusinessResult<ParamListeFichierDossier> paramsDossier = FichierPlateformeRules.InitialiserParamRechercheFichiersDossier(dossierResult.Value, _contexteEchangePlateforme, _fournisseurDonnees, typeDeFlux);
					res.Merge(paramsDossier);
					// Zero means no provider domain could be found, for example when the folder
					// settings were missing; the search stops with an error.
					if (paramsDossier.Value.DomaineId == 0)
					{
						res.AddError(COBusinessErrorKinds.Echanges.Plateforme.DomainePrestataireAbsent, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.ErreurPrefDomainePrestAbsent");
						return res;
					}
					BusinessResult<List<Fichier>> listeFichiersPl = _fournisseurDonnees.ObtenirListeFichierAReceptionner(paramsDossier.Value, _notifiableAsync);
					res.Merge(listeFichiersPl);
					if (listeFichiersPl.IsSuccess && listeFichiersPl.Value != null)
					{
						foreach (Fichier fichier in listeFichiersPl.Value)
						{
							_listeFichiers.Add(FabriqueFichierPlateforme.CreerFichierReception(_fournisseurDonnees, _contexteEchangePlateforme, dossierResult.Value.Code, _cheminMaj, fichier));
							// Value turns true only when at least one file was found; an empty
							// list leaves it false without an error.
							res.Value = true;
						}
						return res;
					}
				}

				return res;
			}
			finally
			{
				// The dialog is closed on every path, including the early returns.
				wait.Stop();
			}
		}

		/// <summary>
		/// Recevoir le fichier de sauvegarde en provenance de la plateforme pour le dossier étalon donné en paramétrant le moteur.
		/// </summary>
		/// <param name="codeDossierEtalon">Le code du dossier étalon dont on recoit le fichier de sauvegarde</param>
		/// <param name="repertoireReceptionFichier">Le repertoire ou le fichier sera réceptionné</param>
		/// <param name="fichierSauvegarde">Le fichier de sauvegarde</param>
		/// <returns>Le résultat de l'action</returns>
		public BusinessResult<bool> RecevoirSauvegardeEtalon(string codeDossierEtalon, string repertoireReceptionFichier, Fichier fichierSauvegarde)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();
			_notifiable.Wait.Start(WaitDialogMode.Jauge, WaitOptions.None,
				"ComptaGenerale.Administrations.Etalons.EnvoiEtalonPlateforme.PublierEtalonsPlateformeForm.WaitTitleReception");

			try
			{
				// The list holds only this backup file, and it is cleared afterwards so later
				// Executer calls do not receive it again.
				_listeFichiers.Add(FabriqueFichierPlateforme.CreerFichierReception(_fournisseurDonnees, _contexteEchangePlateforme, codeDossierEtalon, repertoireReceptionFichier, fichierSauvegarde));
				try
				{
					resultat.Value = Executer();
				}
				finally
				{
					_listeFichiers.Clear();
				}
			}
			finally
			{
				_notifiable.Wait.Stop();
			}
			return resultat;
		}

		/// <summary>
		/// Creer le paramétrage d'un fichier à partir des informations du domaine et dossier de l'étalon donné
		/// </summary>
		/// <param name="codeDossierEtalon">Le code du dossier étalon dont on recoit le fichier de sauvegarde</param>
		/// <param name="domainePrest">Le domaine prestataire</param> 
		/// <param name="dossierEtalonPerimetreId">L'id du périmètre du dossier étalon</param> 
		/// <returns>Le résultat de l'action</returns>
		public BusinessResult<ParamListeFichierEtalon> CreerParamListerEtalon(string codeDossierEtalon, int domainePrest, 
			out Guid dossierEtalonPerimetreId)
		{
			dossierEtalonPerimetreId = Guid.Empty;

			var res = new BusinessResult<ParamListeFichierEtalon>
			{
				Value = new ParamListeFichierEtalon()
			};

			var dossierResult = _fournisseurDonnees.DonnerDossier(codeDossierEtalon);
			// An unknown folder code is not an error here; it leads to the branch that builds the
			// settings from the provider domain.
			dossierResult.Clear(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant);
			res.Merge(dossierResult);
			if (!dossierResult.IsSuccess)
			{
				return res;
			}

			// The accepted range covers the whole major version up to the current minor: assembly
			// 12.3 gives 12.00.000 to 12.3.999.
			var version = Assembly.GetExecutingAssembly().GetName().Version;
			string versionMin = version.Major + ".00.000";
			string versionMax = version.Major + "." + version.Minor + ".999";


			if (dossierResult.Value != null && dossierResult.Value.DossierEtalon != null)
			{
				var perimetreResult = _fournisseurDonnees.DonnerPerimetreDossier(dossierResult.Value.Id);
				res.Merge(perimetreResult);
				if (!perimetreResult.IsSuccess)
				{
					return res;
				}
				if (perimetreResult.Value == null)
				{
					res.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.PerimetreNonTrouve", codeDossierEtalon);
					Trace.WriteLine(String.Format(CultureInfo.CurrentUICulture, "PiloteReceveurFichierPlateforme -  CreerParamListerEtalon - Le périmètre du dossier {0} n'existe pas dans la base.", codeDossierEtalon), TraceLevel.Error);
					return res;
				}

				// The perimeter id is returned only when the reference folder is found locally;
				// otherwise it stays Guid.Empty.
				dossierEtalonPerimetreId = dossierResult.Value.DossierEtalon.PerimetreId;

				var paramsDossier = FichierPlateformeRules.InitialiserParamRechercheFichiersDossier(dossierResult.Value, _contexteEchangePlateforme, _fournisseurDonnees, TypeFluxFichier.EtalonComptable);
				res.Merge(paramsDossier);

				var paramListeFichierEtalon = new ParamListeFichierEtalon
				{
					DomaineEtalonId = perimetreResult.Value.DomaineId,
					EtalonId = dossierResult.Value.Id,
					DomaineId = perimetreResult.Value.DomaineId,
					DossierId = dossierResult.Value.Id,
					CodeEtalon = codeDossierEtalon,
					EtatFichier = EtatFichier.Nouveau,
					CleConfiance = paramsDossier.Value.CleConfiance,
					CodeDossier = paramsDossier.Value.CodeDossier,
					TypeDossier = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier.EtalonPropriete,
					Historique = false,
					VersionMin = versionMin,
					VersionMax = versionMax
				};

				// Without a stored trust key, one is built from the folder's domain and code.
				if (String.IsNullOrEmpty(paramListeFichierEtalon.CleConfiance))
				{
					paramListeFichierEtalon.CleConfiance = DossierEtalonRules.CreerCleConfiance(dossierResult.Value.DomaineId, codeDossierEtalon);
				}

				res.Value = paramListeFichierEtalon;
			}
			else
			{
				// With no local reference folder, the domain and key come from the given provider
				// domain and the code alone, and EtalonId and DossierId stay unset.
				var paramListeFichierEtalon = new ParamListeFichierEtalon
				{
					DomaineEtalonId = domainePrest,
					DomaineId = domainePrest,
					CodeEtalon= codeDossierEtalon,
					EtatFichier = EtatFichier.Nouveau,
					CleConfiance = DossierEtalonRules.CreerCleConfiance(domainePrest, codeDossierEtalon),
					CodeDossier = codeDossierEtalon,
					TypeDossier = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier.EtalonPropriete,
					Historique = false,
					VersionMin = versionMin,
					VersionMax = versionMax
				};
				res.Value = paramListeFichierEtalon;
			}
			
			return res;
		}
	}
}
