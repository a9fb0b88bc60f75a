using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Lecteur de token Tortalia Live
    /// </summary>
    public class LecteurTokenTortaliaLive : ILecteurTokenTortaliaLive
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="fournisseurDonneesEchange">Le fournisseur de données de l'échange dossier</param>
        /// <exception cref="ArgumentNullException">ArgumentNullException</exception>
        public LecteurTokenTortaliaLive(IFournisseurDonneesEchangePlateformeBase fournisseurDonneesEchange)
        {
            Requires.NotNull(fournisseurDonneesEchange, "fournisseurDonneesEchange");
            this._fournisseurDonneesEchange = fournisseurDonneesEchange;
        }
        #endregion

        #region Membres

        /// <summary>
        /// Le fournisseur des données de l'échange dossier
        /// </summary>
        private readonly IFournisseurDonneesEchangePlateformeBase _fournisseurDonneesEchange;

        #endregion

        #region Methodes

        /// <summary>
        /// Lire un token de connexion Tortalia Live
        /// </summary>
        /// <param name="domaineId">Identifiant de domaine de prestation</param>
        /// <param name="token">Le token à décrypter</param>
        /// <returns>Le résultat du business result</returns>
        public BusinessResult<TokenTortaliaLive> LireToken(int domaineId, string token)
        {
            // Decoding and validation of the token are left to the data provider.
            return this._fournisseurDonneesEchange.LireTokenPlateforme(domaineId, token);
        }

        #endregion
    }
}
