using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Accès au web-transfert selon les préférences du poste : adresse du serveur, identifiant de connexion
    /// (nom de l'entreprise) et mot de passe (clé de partage).
    /// </summary>
    public static class WebTransfertHelper
    {
        /// <summary>
        /// Accès au web-transfert paramétré dans les préférences du poste.
        /// </summary>
        public static BusinessResult<WebTransfertAccesseur> GetAccesseur()
        {
            var result = new BusinessResult<WebTransfertAccesseur>();
            BusinessResult<CO_PrefWebTransf> preferences = new ObjectContext().InstanceFor<WebTransfertPrefDataProvider>(WebTransfertPrefDataProvider.Description).ChargerSynthese();
            result.Merge(preferences);
            if (result.IsSuccess)
            {
                if (preferences.Value == null)
                {
                    result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "ComptaGenerale.Common.PreferenceForm.UrlNonValide");
                }
                else
                {
                    result.Merge(GetAccesseur(preferences.Value.UrlServeurWebTransf, preferences.Value.IdentifiantConnexion, preferences.Value.MotDePasse));
                }
            }
            return result;
        }

        /// <summary>
        /// Accès au web-transfert d'adresse donnée, pour l'entreprise et sa clé de partage.
        /// </summary>
        /// <param name="urlWebTransfert">Adresse absolue du serveur</param>
        /// <param name="nomEntreprise">Nom de l'entreprise sur le serveur</param>
        /// <param name="clePartage">Clé de partage de l'entreprise</param>
        public static BusinessResult<WebTransfertAccesseur> GetAccesseur(string urlWebTransfert, string nomEntreprise, string clePartage)
        {
            var result = new BusinessResult<WebTransfertAccesseur>();
            Uri adresse;
            if (string.IsNullOrWhiteSpace(urlWebTransfert) || !Uri.TryCreate(urlWebTransfert, UriKind.Absolute, out adresse))
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "ComptaGenerale.Common.PreferenceForm.UrlNonValide");
                return result;
            }

            result.Value = new WebTransfertAccesseur(adresse, nomEntreprise, clePartage);
            return result;
        }

        /// <summary>
        /// Indique si le web-transfert paramétré répond et reconnaît l'entreprise.
        /// </summary>
        public static BusinessResult<bool> VerifieConnexion()
        {
            var result = new BusinessResult<bool> { Value = false };
            BusinessResult<WebTransfertAccesseur> accesseur = GetAccesseur();
            result.Merge(accesseur);
            if (result.IsSuccess)
            {
                using (WebTransfertAccesseur acces = accesseur.Value)
                {
                    SimpleBusinessResultV2 authentification = acces.CheckAuthentification();
                    result.Merge(authentification.CreateFrom(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert));
                    result.Value = authentification.IsSuccess;
                }
            }
            return result;
        }
    }
}
