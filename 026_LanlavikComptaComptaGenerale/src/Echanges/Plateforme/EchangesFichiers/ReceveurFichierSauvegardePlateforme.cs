/*
 * Downloads a backup file from the platform and records its receipt. The estSauvegardeEtalon flag
 * is fixed at construction and decides two things: whether the inherited pre-run step runs, and
 * which trust key goes into the request. ReceptionFichier builds the ParamReceptionFichier, asks
 * the provider for the file, keeps the returned path and then fills in the user's display name.
 * After the transfer, NotifierSuiteFichierRecu records the receipt only when no error is recorded.
 */
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Data;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public class ReceveurFichierSauvegardePlateforme : ReceveurFichierPlateformeBase
    {
        #region Champs Privés
        private readonly bool _estSauvegardeEtalon;
        #endregion

        public ReceveurFichierSauvegardePlateforme(IFournisseurDonneesEchangePlateformeReception fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string codeDossier, string cheminRepertoireFichier, Fichier descriptionFichier, bool estSauvegardeEtalon) : base(fournisseur, contexteEchange, codeDossier, cheminRepertoireFichier, descriptionFichier)
        {
            this._estSauvegardeEtalon = estSauvegardeEtalon;
        }

        #region Méthodes Protégées
        protected override void AvantExecuterTraitement()
        {
            // s'il s'agit d'un import sauvegarde étalon pour re-synchroisation, il ne sera plus nécessaire de sauvegarder le dossier,
            // car il le sera déjà également dans le pilote SynchronisationEtalon
            if (!this._estSauvegardeEtalon)
            {
                base.AvantExecuterTraitement();
            }
        }

        protected override void Initialiser()
        {
            // Replaces the inherited initialisation without calling it, so creating the treatment
            // report is the only setup done here.
            this.CreerEtInitialiserRapportTraitement();
        }

        protected override void ReceptionFichier(INotificationProgression notifiable)
        {
            _paramReceptionFichier = ObtenirParamReceptionFichier();

            // The download is requested even if earlier steps recorded errors. The returned path
            // is stored before the merge, so it may be null when retrieval fails.
            BusinessResult<string> result = this._fournisseurDonneesReception.ObtenirFichier(_paramReceptionFichier, notifiable);
            this._cheminDepotFichierPlateforme = result.Value;
            this._businessResult.Merge(result);

            // A failed user lookup is merged into the result, but the name still falls back to
            // CodeUtilisateur. NomUtilisateur is assigned after ObtenirFichier has already been
            // called with the same parameter object.
            BusinessResult<Utilisateur> utilisateurResult = this._fournisseurDonneesReception.DonnerInfosUtilisateur(this._contexteEchange.UtilisateurId);
            this._businessResult.Merge(utilisateurResult);
            string nomUtilisateur = _contexteEchange.CodeUtilisateur;

            if (utilisateurResult.IsSuccess && utilisateurResult.Value != null)
            {
                nomUtilisateur = string.Format(CultureInfo.CurrentUICulture, "{0} {1}", utilisateurResult.Value.Identification.Nom, utilisateurResult.Value.Identification.Prenom);
            }
            _paramReceptionFichier.NomUtilisateur = nomUtilisateur;
        }

        /// <summary>
        /// Créer le paramétre de récéption de fichier avant traitement
        /// </summary>
        protected virtual ParamReceptionFichier ObtenirParamReceptionFichier()
        {
            // The target is the domain of the platform dossier the file belongs to, while
            // DomaineAppelantId is the caller's own domain.
            ParamReceptionFichier paramReceptionFichier = new ParamReceptionFichier()
            {
                CodeDossier = this._codeDossier,
                CodeUtilisateur = this._contexteEchange.CodeUtilisateur,
                DomaineAppelantId = this._contexteEchange.DomaineId,
                FichierId = this._fichierPlateforme.Id,
                NomFichier = this._fichierPlateforme.Description.Nom,
                TailleFichierAttendu = this._fichierPlateforme.Description.Taille,
                DomaineId = this._fichierPlateforme.Dossier.DomaineId
            };

            // Overwrites the platform dossier code with the local one. The same _fichierPlateforme
            // is later passed to EntregistrerSynchroFichierRecu.
            _fichierPlateforme.Dossier.CodeDossier = this._codeDossier;
            var responseDossierInfosBase = this._fournisseurDonneesReception.DonnerDossier(_codeDossier);
            _businessResult.Merge(responseDossierInfosBase);

            DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation;
            // if : dossier déjà existant
            if (responseDossierInfosBase.Value != null)
            {
                // For a local dossier that already exists, the settings are read with that
                // dossier's own domain and Id. When the settings are null, CleConfiance stays
                // unset.
                var paramPlatformIntermediationResult = this.FournisseurDonnees.DonnerDossierPlateforme(responseDossierInfosBase.Value.DomaineId, responseDossierInfosBase.Value.Id);
                _businessResult.Merge(paramPlatformIntermediationResult);
                dossierParamPlateformeIntermediation = paramPlatformIntermediationResult.Value;

                if (dossierParamPlateformeIntermediation != null)
                {
                    paramReceptionFichier.CleConfiance = this.DonnerCleConfiance(dossierParamPlateformeIntermediation);
                }
            }
            else // else : création du dossier avec sauvegarde étalon
            {
                // For an unknown dossier, a default key is built from the platform dossier's
                // domain and the local code. DossierInexistant is then cleared from both the
                // shared result and the lookup result, so a missing dossier alone does not fail
                // the run while any other errors remain.
                paramReceptionFichier.CleConfiance = DossierEtalonRules.CreerCleConfianceParDefaut(this._fichierPlateforme.Dossier.DomaineId, _codeDossier);

                // setup businessResult
                _businessResult.Clear(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant);
                responseDossierInfosBase.Clear(BusinessErrorKindsCompta.Administrations.Dossiers.DossierInexistant);
            }

            return paramReceptionFichier;
        }

        /// <summary>
        /// Retourner la cléConfiance
        /// </summary>
        protected virtual string DonnerCleConfiance(DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation)
        {
            // Returns CleConfiance for the prestataire edition or an etalon backup, and
            // CleConfiancePrestataire otherwise. For example, a client edition returns
            // CleConfiancePrestataire with the flag false and CleConfiance with the flag true. The
            // argument is not null-checked, and its only caller here checks it first.
            if (this._contexteEchange.EstVersionPrestataire || this._estSauvegardeEtalon)
            {
                return dossierParamPlateformeIntermediation.CleConfiance;
            }
            else
            {
                return dossierParamPlateformeIntermediation.CleConfiancePrestataire;
            }
        }
        #endregion

        protected override void NotifierSuiteFichierRecu(INotificationProgression notification)
        {
            // The receipt is recorded only when the run so far has no error, so a failed download
            // is not marked as received.
            if (this._businessResult.IsSuccess)
            {
                this._businessResult.Merge(this._fournisseurDonneesReception.EntregistrerSynchroFichierRecu(this._fichierPlateforme));
            }
        }
    }
}
