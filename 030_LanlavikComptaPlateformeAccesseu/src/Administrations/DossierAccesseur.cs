/*
 * Registers and relinks a domain's folders on the platform, lists them, and asks whether a folder
 * code can be changed. Each public method first fetches a domain secret from SecretService, merges
 * that result, and calls the platform only when the secret is non-null. Outgoing folders go
 * through TransformerDossierPlateforme, so only the six mapped fields are sent. Platform results
 * are merged into a fresh result, and a value is copied across only while the merged result is
 * still a success.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.Administrations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Administrations
{
    public class DossierAccesseur : AccesseurBase
    {
        public DossierAccesseur(ContexteAccesseur contexteAccesseur)
            : base(contexteAccesseur)
        {
        }

        /// <summary>
        /// Field-for-field copy into the administration shape; a null argument throws
        /// NullReferenceException.
        /// </summary>
        private static DossierPlateformeAdministration TransformerDossierPlateforme(DossierPlateforme dossierPlateforme)
        {
            return new DossierPlateformeAdministration
            {
                CodeDossier = dossierPlateforme.CodeDossier,
                DateCreation = dossierPlateforme.DateCreation,
                DomaineId = dossierPlateforme.DomaineId,
                DossierId = dossierPlateforme.DossierId,
                CleConfiance = dossierPlateforme.CleConfiance,
                TypeDossier = dossierPlateforme.TypeDossier
            };
        }

        public BusinessResult EnregistrerDossier(DossierPlateforme dossierPlateforme, String ancienCodeDossier = null)
        {
            BusinessResult result = new BusinessResult();

            // With no previous code, the PUT addresses the folder under its current code. Passing
            // a previous code puts it in the URL while the body carries the new CodeDossier.
            if (ancienCodeDossier == null)
            {
                ancienCodeDossier = dossierPlateforme.CodeDossier;
            }

            Int32 domaineId = dossierPlateforme.DomaineId;

            // For exchange folders, the calling domain supplies the secret and identifier, but the
            // URL keeps the folder's own DomaineId. For example, a folder of domain 10 exchanged
            // by domain 20 is signed with domain 20's secret and sent to
            // .../domaines/10/dossiers/....
            if (dossierPlateforme is DossierEchangePlateforme)
            {
                domaineId = (dossierPlateforme as DossierEchangePlateforme).DomaineAppelantId;
            }

            // Utilise le secret par défaut du domaine de l'appelant de la Plateforme
            var secretResult = _contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(secretResult);

            if (secretResult.IsSuccess && secretResult.Value != null)
            {
                String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}/dossiers/{1}", dossierPlateforme.DomaineId, ancienCodeDossier);
                // The result of the PUT is merged, so its errors reach the caller; no value is
                // read back.
                result.Merge(_plateformeWebApiHelper.ExecutePut<DossierPlateformeAdministration>(url, TransformerDossierPlateforme(dossierPlateforme), Convert.ToString(domaineId), secretResult.Value));
            }

            return result;

        }

        public BusinessResult MettreAJourLien(DossierPlateforme dossierPlateforme, String ancienneCle)
        {
            BusinessResult result = new BusinessResult();

            Int32 domaineId = dossierPlateforme.DomaineId;

            // Unlike EnregistrerDossier, the folder's own domain is used both for the secret and
            // for the URL, with no exchange substitution.
            var secretResult = _contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(secretResult);

            if (secretResult.IsSuccess && secretResult.Value != null)
            {
                // The old trust key goes in the URL, and the body carries the new CleConfiance.
                String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}/dossiers/{1}/cleconfiance/{2}", dossierPlateforme.DomaineId, dossierPlateforme.CodeDossier, ancienneCle);
                result.Merge(_plateformeWebApiHelper.ExecutePost<DossierPlateformeAdministration, EmptyOut>(url, TransformerDossierPlateforme(dossierPlateforme), Convert.ToString(domaineId), secretResult.Value));
            }

            return result;
        }

        /// <summary>
        /// Indicateur de recodification de dossier
        /// </summary>
        /// <returns>True si le code dossier est recodifiable</returns>
        public BusinessResult<Boolean> EstRecodificationPossible(DossierPlateforme dossierPlateforme, String ancienCodeDossier)
        {
            BusinessResult<Boolean> result = new BusinessResult<Boolean>();
            // When no key exists for the domain, the method returns success with Value left at
            // false and makes no platform call.
            var cleExistsResult = _contexteAccesseur.SecretService.CleExiste(dossierPlateforme.DomaineId);
            result.Merge(cleExistsResult);

            if (result.IsSuccess && cleExistsResult.Value == true)
            {
                var secretResult = _contexteAccesseur.SecretService.ObtenirSecret(dossierPlateforme.DomaineId);
                result.Merge(secretResult);

                if (result.IsSuccess && secretResult.Value != null)
                {
                    // The URL combines the old code with the folder's current trust key, and the
                    // reply is read as a Boolean.
                    String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}/dossiers/{1}/{2}/recodifier", dossierPlateforme.DomaineId, ancienCodeDossier, dossierPlateforme.CleConfiance);
                    var resultPFResult = _plateformeWebApiHelper.ExecuteGet<Boolean>(url, dossierPlateforme.DomaineId.ToString(), secretResult.Value);

                    // Clear runs with DossierInexistant before the merge, so whatever it removes
                    // from the platform result never reaches the caller's result.
                    resultPFResult.Clear(COBusinessErrorKinds.Echanges.Plateforme.DossierInexistant);
                    result.Merge(resultPFResult);

                    if (result.IsSuccess)
                    {
                        // The platform's answer is copied only if nothing merged so far has
                        // failed.
                        result.Value = resultPFResult.Value;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Liste des dossiers d'un domaine connus de la plateforme.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>La liste des dossiers du domaine</returns>
        public BusinessResult<List<DossierPlateformeAdministration>> RecupererListeDossier(Int32 domaineId)
        {
            BusinessResult<List<DossierPlateformeAdministration>> result = new BusinessResult<List<DossierPlateformeAdministration>>();

            var secretResult = _contexteAccesseur.SecretService.ObtenirSecret(domaineId);
            result.Merge(secretResult);

            // If the secret is missing, Value stays null rather than becoming an empty list.
            if (secretResult.IsSuccess && secretResult.Value != null)
            {
                String url = String.Format(CultureInfo.InvariantCulture, "api/v1/admin/domaines/{0}/dossiers", domaineId);
                var resultPF = _plateformeWebApiHelper.ExecuteGet<List<DossierPlateformeAdministration>>(url, Convert.ToString(domaineId), secretResult.Value);
                result.Merge(resultPF);

                if (result.IsSuccess)
                {
                    // The list is taken as the platform returned it, with no filtering here.
                    result.Value = resultPF.Value;
                }
            }

            return result;
        }
    }
}
