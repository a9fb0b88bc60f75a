/*
 * Receives dossier backups from Tortalia Live and installs them locally. The public entry point
 * decodes a token string with the base class's LireToken, then calls the overload that works on
 * the decoded token. That overload downloads the files into the working directory and refuses an
 * empty download. For each file it checks that no local dossier already has the same code, then
 * integrates it. After integration it refreshes the initialisation data of the dossier named in
 * the token and, when an étalon pilot was supplied, fetches the étalons for every received dossier
 * code. The code of the first received file's dossier is returned as the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Pilote des échanges en réception avec Tortalia Live
    /// </summary>
    public class PiloteReceptionTortaliaLive : PiloteEchangeTortaliaLiveBase
    {
        #region Champs privés

        private readonly IReceveurFichierPlateformeTortaliaLive _receveurFichierPlateforme;
        /// <summary>
        /// Unlike the other collaborators, this field is not readonly.
        /// </summary>
        private IIntegrateurFichierPlateformeTortaliaLive _integrateurFichierPlateforme;
        private readonly ILanceurMAJDonneesInitialisationDossier _lanceurMAJDonneesDossier;
        private readonly IFournisseurDonneesDossier _fournisseurDonneesDossier;
        /// <summary>
        /// Optional dependency: when it is null, the étalon step in TraitementApresReceptionFichier
        /// is skipped.
        /// </summary>
        private readonly PiloteReceptionEtalonTortaliaLive _piloteReceptionEtalonTortaliaLive;


        #endregion


        #region Méthodes privées
        
        private BusinessResult<List<Fichier>> RecevoirFichiers(TokenTortaliaLive token)
        {
            BusinessResult<List<Fichier>> resultat = _receveurFichierPlateforme.Recevoir(token, _repertoireTravail);

            // A null or empty file list becomes an error, so TraitementApresReceptionFichier is
            // only ever reached with at least one file.
            if (resultat.IsSuccess && resultat.Value.IsNullOrEmpty())
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteReceptionFichierErreurs.AucunFichierRecu");
            }

            return resultat;
            
        }

        /// <summary>
        /// Files are processed in list order and errors accumulate. After a file's dossier is found
        /// to exist already, the loop keeps checking the remaining files but integrates none of
        /// them. An integration failure adds a restore error, merges the integrator's own errors
        /// and stops the loop at once.
        /// </summary>
        private BusinessResult IntegrerFichiers(List<Fichier> fichiers)
        {
            BusinessResult resultat = new BusinessResult();
            foreach (Fichier fichier in fichiers)
            {
                BusinessResult resultatAvertissement = AvertirExistenceDossier(fichier.Dossier.CodeDossier);
                resultat.Merge(resultatAvertissement);

                if (resultat.IsSuccess)
                {
                    BusinessResult resultatIntegration = _integrateurFichierPlateforme.Integrer(fichier);
                    if (!resultatIntegration.IsSuccess)
                    {
                        resultat.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecRestauration, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteReceptionFichierErreurs.ErreurIntegrationSvg");
                        resultat.Merge(resultatIntegration);
                        break;
                    }
                }
            }
            return resultat;

        }

        private BusinessResult AvertirExistenceDossier(string codeDossier)
        {
            BusinessResult resultat = new BusinessResult();

            BusinessResult<System.Guid> resultatId = _fournisseurDonneesDossier.DonnerIdDossierDepuisCode(codeDossier);
            resultat.Merge(resultatId);
            // A non-empty Guid for this code means the dossier already exists locally, so
            // reception refuses to integrate a backup over it and reports the code in the error.
            if (resultat.IsSuccess && !resultatId.Value.IsEqual(System.Guid.Empty))
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteReceptionFichierErreurs.DossierDejaPresent", codeDossier);

            }

            return resultat;
        }

        private BusinessResult MettreAJourDonneesDossier(System.Guid dossierId)
        {
            return _lanceurMAJDonneesDossier.MettreAJour(dossierId);
        }

        private BusinessResult RecevoirEtalons(TokenTortaliaLive token, List<Fichier> fichiers)
        {
            // Every received dossier code is passed as a lazily evaluated sequence, together with
            // the working directory that already holds the downloaded files.
            return _piloteReceptionEtalonTortaliaLive.Recevoir(token, fichiers.Select(fichier => { return fichier.Dossier.CodeDossier; }), _repertoireTravail);
        }

        private BusinessResult<string> TraitementApresReceptionFichier(List<Fichier> listeFichier, TokenTortaliaLive token)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();

            resultat.Merge(IntegrerFichiers(listeFichier));

            if (resultat.IsSuccess)
            {
                // The dossier to refresh is looked up by the code carried in the token, not by the
                // codes of the received files, and this lookup only happens after integration has
                // succeeded.
                BusinessResult<Guid> resultatId = _fournisseurDonneesDossier.DonnerIdDossierDepuisCode(token.CodeDossier);
                resultat.Merge(resultatId);

                // If the token's code maps to no dossier (empty Guid), the data refresh, the
                // étalon reception and the returned code are all skipped, yet the result stays
                // successful with a null Value.
                if(resultat.IsSuccess && !resultatId.Value.IsNullOrEmpty())
                {
                  resultat.Merge(MettreAJourDonneesDossier(resultatId.Value));

                    if (resultat.IsSuccess && _piloteReceptionEtalonTortaliaLive != null)
                    {
                        resultat.Merge(RecevoirEtalons(token, listeFichier));
                    }

                    // Only the first file's dossier code is returned. For example, with files for
                    // dossiers A and B, the caller receives A.
                    if (resultat.IsSuccess && !listeFichier.IsNullOrEmpty() && listeFichier[0].Dossier != null)
                    {

                        resultat.Value = listeFichier[0].Dossier.CodeDossier;
                    }

                }

            }


            return resultat;
        }

        #endregion


        #region IPiloteReceptionTortaliaLive Members

        /// <inheritdoc cref="IPiloteReceptionTortaliaLive"/>
        public BusinessResult<ResultatInitialisationDossier> Recevoir(int domaineId, string token)
        {
            // This overload only decodes the string token and delegates; it copies the dossier
            // code into its own freshly created ResultatInitialisationDossier rather than
            // returning the inner result's object.
            BusinessResult<ResultatInitialisationDossier> resultat = new BusinessResult<ResultatInitialisationDossier>(){Value = new ResultatInitialisationDossier() };

            BusinessResult<TokenTortaliaLive> resultatTokenPlateforme = LireToken(domaineId, token);
            resultat.Merge(resultatTokenPlateforme);

            if (resultat.IsSuccess)
            {
                BusinessResult<ResultatInitialisationDossier> resultatReceptionTortalia = Recevoir(domaineId, resultatTokenPlateforme.Value);
                resultat.Merge(resultatReceptionTortalia);
                if (resultat.IsSuccess)
                {
                    resultat.Value.CodeDossier = resultatReceptionTortalia.Value.CodeDossier;
                }

            }

            return resultat;
        }

        /// <inheritdoc cref="IPiloteReceptionTortaliaLive"/>
        public BusinessResult<ResultatInitialisationDossier> Recevoir(int domaineId, TokenTortaliaLive token )
        {
            // The Value is pre-created so that callers always get an object, even when CodeDossier
            // is left unset on failure or when no dossier matched the token.
            BusinessResult<ResultatInitialisationDossier> resultat = new BusinessResult<ResultatInitialisationDossier>() { Value = new ResultatInitialisationDossier() };

            BusinessResult<List<Fichier>> fichiers = RecevoirFichiers(token);
            resultat.Merge(fichiers);
            if(resultat.IsSuccess)
            {
                BusinessResult<string> resultatApresReception = TraitementApresReceptionFichier(fichiers.Value, token);
                resultat.Merge(resultatApresReception);

                if(resultat.IsSuccess && resultatApresReception.Value != null)
                {
                    resultat.Value.CodeDossier = resultatApresReception.Value;
                }

            }
            return resultat;

        }

        #endregion


        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public PiloteReceptionTortaliaLive(IReceveurFichierPlateformeTortaliaLive receveurFichierPlateforme, IIntegrateurFichierPlateformeTortaliaLive integrateurFichierPlateforme, ILecteurTokenTortaliaLive lecteurTokenTortaliaLive, ILanceurMAJDonneesInitialisationDossier lanceurMAJDonneesDossier, string repertoireTravail, IFournisseurDonneesDossier fournisseurDonneesDossier, PiloteReceptionEtalonTortaliaLive piloteReceptionEtalonTortaliaLive = null)
            : base(lecteurTokenTortaliaLive, repertoireTravail)
        {
            // The étalon pilot is deliberately absent from these checks because null is a valid
            // value that disables the étalon step.
            Requires.NotNull(receveurFichierPlateforme, nameof(receveurFichierPlateforme));
            Requires.NotNull(integrateurFichierPlateforme, nameof(integrateurFichierPlateforme));
            Requires.NotNull(lanceurMAJDonneesDossier, nameof(lanceurMAJDonneesDossier));
            Requires.NotNull(fournisseurDonneesDossier, nameof(fournisseurDonneesDossier));

            _receveurFichierPlateforme = receveurFichierPlateforme;
            _integrateurFichierPlateforme = integrateurFichierPlateforme;
            _lanceurMAJDonneesDossier = lanceurMAJDonneesDossier;
            _piloteReceptionEtalonTortaliaLive = piloteReceptionEtalonTortaliaLive;
            _fournisseurDonneesDossier = fournisseurDonneesDossier;
        }

        #endregion
    }

}
