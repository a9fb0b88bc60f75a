/*
 * Publishes a dossier to Tortalia Live in three gated stages and returns what the caller needs to
 * share it. First the dossier is migrated through the migration manager obtained from the
 * enterprise provider. Then its file is sent by the injected sender. Finally the enterprise's
 * SIREN, a Tortalia Live token and that token's local expiry date are gathered. Every stage merges
 * into one BusinessResult and runs only while that result still reports success. Token decoding
 * and the current-dossier path come from PiloteEchangeTortaliaLiveBase; the three injected
 * collaborators are null-checked in the constructor.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Pilote des échanges en envoi avec Tortalia Live
    /// </summary>
    public class PiloteEnvoiTortaliaLive : PiloteEchangeTortaliaLiveBase, IPiloteEnvoiTortaliaLive
    {
        #region Champs privés

        private readonly IEnvoyeurFichierPlateformeTortaliaLive _envoyeurFichierPlateforme;
        private readonly IFournisseurTokenTortaliaLive _fournisseurToken;
        private readonly IFournisseurEntrepriseTortaliaLive _fournisseurEntreprise;

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Wraps the sender's boolean answer in a plain BusinessResult so the caller only has to
        /// test IsSuccess.
        /// </summary>
        private BusinessResult EnvoyerFichier(string codeDossier)
        {
            BusinessResult resultat = new BusinessResult();

            BusinessResult<bool> resultatEnvoi = _envoyeurFichierPlateforme.Envoyer(codeDossier, ObtenirCheminDossierCourant(codeDossier));
            resultat.Merge(resultatEnvoi);

            // A send that reports no error but returns false is still turned into an explicit
            // "file not sent" error carrying the dossier code; without this, Envoyer would go on
            // to request a token for a dossier that never reached the platform.
            if (resultat.IsSuccess && !resultatEnvoi.Value)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteEnvoiFichierErreurs.FichierNonEnvoye", codeDossier);
            }

            return resultat;
        }

        private BusinessResult<ResultatPublicationTortaliaLive> ObtenirResultatPublication(int domaineId, System.Guid dossierId, string codeDossier)
        {
            // Value is created up front so Siren and CodeDossier can be filled in before the token
            // steps; if a later step fails, Envoyer discards this partially filled object.
            BusinessResult<ResultatPublicationTortaliaLive> resultat = new BusinessResult<ResultatPublicationTortaliaLive>() { Value = new ResultatPublicationTortaliaLive() };

            BusinessResult<CFGIP.General.Tiers.Entreprise> resultatEntreprise = _fournisseurEntreprise.FournirEntreprise(dossierId);
            resultat.Merge(resultatEntreprise);

            // A null enterprise with no error stops silently: the result stays successful but
            // Siren, token and expiry are left unset.
            if (resultat.IsSuccess && resultatEntreprise.Value != null)
            {
                resultat.Value.Siren = resultatEntreprise.Value.Siren;
                resultat.Value.CodeDossier = codeDossier;

                // The token request uses the dossier label found in the enterprise's accounting
                // information, so the enterprise must be loaded before the token can be asked for.
                BusinessResult<string> resultatToken = ObtenirToken(domaineId, dossierId, codeDossier, resultatEntreprise.Value.Description.InformationsComptables.LibelleDossierTortalia);
                resultat.Merge(resultatToken);

                if (resultat.IsSuccess && resultatToken.Value != null)
                {
                    resultat.Value.Token = resultatToken.Value;

                    BusinessResult<System.DateTime> resultatDatePeremption = ObtenirDatePeremptionToken(domaineId, resultat.Value.Token);
                    resultat.Merge(resultatDatePeremption);

                    if (resultat.IsSuccess)
                    {
                        resultat.Value.DatePeremption = resultatDatePeremption.Value;
                    }
                }
            }

            return resultat;
        }

        private BusinessResult<string> ObtenirToken(int domaineId, System.Guid dossierId, string codeDossier, string libelleDossier)
        {
            BusinessResult<string> resultat = _fournisseurToken.FournirTokenTortaliaLive(domaineId, dossierId, codeDossier, libelleDossier);

            // A provider that succeeds but returns a null or empty token is treated as a failure,
            // which keeps an unusable token out of the publication result.
            if (resultat.IsSuccess && resultat.Value.IsNullOrEmpty())
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteEnvoiFichierErreurs.TokenNonGenere");
            }

            return resultat;
        }

        private BusinessResult<System.DateTime> ObtenirDatePeremptionToken(int domaineId, string token)
        {
            BusinessResult<System.DateTime> resultat = new BusinessResult<System.DateTime>();

            // LireToken from the base class decodes the token string; only its DatePeremption is
            // used here.
            BusinessResult<TokenTortaliaLive> resultatLecture = LireToken(domaineId, token);
            resultat.Merge(resultatLecture);

            if (resultat.IsSuccess && resultatLecture.Value != null)
            {
                // A token without an expiry date is rejected, because the publication result would
                // otherwise carry DateTime's default value as its expiry.
                if (resultatLecture.Value.DatePeremption.HasValue)
                {
                    // le token fournit une date de type UTC, il faut la convertir en locale pour pouvoir afficher la bonne date/heur de péremption à l'utilisateur
                    resultat.Value = resultatLecture.Value.DatePeremption.Value.ToLocalTime();
                }
                else
                {
                    resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteEnvoiFichierErreurs.DatePeremptionInexistante");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Runs the GEF-to-PFD migration before any file is sent, so the file that goes out
        /// reflects the migrated dossier.
        /// </summary>
        private BusinessResult TraitementAvantEnvoi(System.Guid dossierId)
        {
            BusinessResult resultat = new BusinessResult();
            try
            {
                IGestionnaireMigrationGEF gestionnaireMigrationGEF = _fournisseurEntreprise.FournisseurGestionnaireMigrationGEF();
                resultat.Merge(gestionnaireMigrationGEF.MigrerDossierVersPFD(dossierId));
                // Warnings raised by the migration are dropped here, so only migration errors can
                // reach the caller of Envoyer.
                resultat.ClearWarnings();
            }
            catch
            {
                // Any exception thrown while getting the migration manager or while migrating
                // becomes a single generic error, so Envoyer returns a failed result instead of
                // throwing.
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteEnvoiFichierErreurs.ErreurMigrationGefPfd");
            }

            return resultat;
        }

        #endregion

        #region IPiloteEnvoiTortaliaLive Members

        /// <inheritdoc cref="IPiloteEnvoiTortaliaLive"/>
        public BusinessResult<ResultatPublicationTortaliaLive> Envoyer(int domaineId, System.Guid dossierId, string codeDossier)
        {
            BusinessResult<ResultatPublicationTortaliaLive> resultat = new BusinessResult<ResultatPublicationTortaliaLive>();

            resultat.Merge(TraitementAvantEnvoi(dossierId));

            if (resultat.IsSuccess)
            {
                resultat.Merge(EnvoyerFichier(codeDossier));

                if (resultat.IsSuccess)
                {
                    BusinessResult<ResultatPublicationTortaliaLive> resultatPublication = ObtenirResultatPublication(domaineId, dossierId, codeDossier);
                    resultat.Merge(resultatPublication);
                    if (resultat.IsSuccess)
                    {
                        // Value is assigned only when all three stages succeed; on any failure the
                        // returned result holds the accumulated errors and no publication data.
                        resultat.Value = resultatPublication.Value;
                    }
                }
            }

            return resultat;

        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public PiloteEnvoiTortaliaLive(IEnvoyeurFichierPlateformeTortaliaLive envoyeurFichierPlateforme, IFournisseurTokenTortaliaLive fournisseurToken, IFournisseurEntrepriseTortaliaLive fournisseurEntreprise, ILecteurTokenTortaliaLive lecteurTokenTortaliaLive, string repertoireTravail)
            : base(lecteurTokenTortaliaLive, repertoireTravail)
        {
            // All three collaborators are required; the token reader and working directory are
            // passed to the base constructor.
            Requires.NotNull(envoyeurFichierPlateforme, nameof(envoyeurFichierPlateforme));
            Requires.NotNull(fournisseurToken, nameof(fournisseurToken));
            Requires.NotNull(fournisseurEntreprise, nameof(fournisseurEntreprise));

            _envoyeurFichierPlateforme = envoyeurFichierPlateforme;
            _fournisseurToken = fournisseurToken;
            _fournisseurEntreprise = fournisseurEntreprise;
        }

        #endregion

    }

}
