using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Fournisseur de token Tortalia Live
    /// </summary>
    public class FournisseurTokenTortaliaLive : IFournisseurTokenTortaliaLive
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="fournisseurDonneesEchange">Le fournisseur de données de l'échange dossier</param>
        /// <exception cref="ArgumentNullException">ArgumentNullException</exception>
        public FournisseurTokenTortaliaLive(IFournisseurDonneesEchangePlateformeEnvoie fournisseurDonneesEchange)
        {
            Requires.NotNull(fournisseurDonneesEchange, "fournisseurDonneesEchange");
            this._fournisseurDonneesEchange = fournisseurDonneesEchange;
        }
        #endregion

        #region Membres

        /// <summary>
        /// Le fournisseur des données de l'échange dossier
        /// </summary>
        private readonly IFournisseurDonneesEchangePlateformeEnvoie _fournisseurDonneesEchange;

        #endregion

        #region Methodes

        /// <summary>
        /// Fournir un token de connexion pour export du dossier en vue d'envoyer vers tortalia live
        /// </summary>
        /// <param name="domaineId">Identifiant de domaine de prestation pour export du dossier</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeDossier">Le code du dossier</param>
        /// <param name="libelleDossier">Le libellé du dossier</param>
        /// <returns>Le résultat du business result</returns>
        public BusinessResult<string> FournirTokenTortaliaLive(int domaineId, Guid dossierId, string codeDossier, string libelleDossier)
        {
            // Delegates directly to the data provider, which builds and returns the token.
            return this._fournisseurDonneesEchange.ObtenirTokenTortaliaLive(domaineId, dossierId, codeDossier, libelleDossier);
        }

        #endregion
    }
}
