using Lanlavik.Data;
using Lanlavik.Compta.Common;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Classe de base des pôtes d'échange avec la plateforme Tortalia Live
    /// </summary>
    public abstract class PiloteEchangeTortaliaLiveBase
    {
        /// <summary>
        /// Lecteur du token Tortalia Live
        /// </summary>
        private readonly ILecteurTokenTortaliaLive _lecteurTokenTortaliaLive;

        /// <summary>
        /// Répertoire de travail bureau contenant les fichiers nécessaires pour l'échange actuel.
        /// </summary>
        protected readonly string _repertoireTravail;

        /// <summary>
        /// Obtenir le répertoire de travail du dossier en cours
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <returns>Le chemin du répertoire en cours du dossier</returns>
        protected string ObtenirCheminDossierCourant(string codeDossier)
        {
            // Each folder gets its own subdirectory of the working directory, named by its code.
            return Path.Combine(_repertoireTravail, codeDossier);
        }

        /// <summary>
        /// Lire le token pour obtenir les informations utiles au dossier sur la plateforme Tortalia Live
        /// </summary>
        /// <param name="domaineId">Domaine possesseur</param>
        /// <param name="token">Token Tortalia Live</param>
        /// <returns>Le token</returns>
        public BusinessResult<TokenTortaliaLive> LireToken(int domaineId, string token)
        {
            BusinessResult<TokenTortaliaLive> resultat = _lecteurTokenTortaliaLive.LireToken(domaineId, token);
            // A reader that succeeds but returns no token is turned into an error, so callers can
            // use Value whenever IsSuccess is true.
            if (resultat.IsSuccess && resultat.Value == null)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteEnvoiFichierErreurs.ErreurLectureToken");
            }
            return resultat;
        }

        /// <summary>
        /// Classe de base des pôtes d'échange avec la plateforme Tortalia Live
        /// </summary>
        /// <param name="lecteurTokenTortaliaLive">Lecteur du token Tortalia Live</param>
        /// <param name="repertoireTravail">Répertoire de travail bureau contenant les fichiers nécessaires pour l'échange actuel.</param>
        protected PiloteEchangeTortaliaLiveBase(ILecteurTokenTortaliaLive lecteurTokenTortaliaLive, string repertoireTravail)
        {
            // Only the token reader is checked for null; the working directory is stored as given.
            Requires.NotNull(lecteurTokenTortaliaLive, nameof(lecteurTokenTortaliaLive));
            _lecteurTokenTortaliaLive = lecteurTokenTortaliaLive;
            _repertoireTravail = repertoireTravail;
        }
    }
}
