using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Classe permettant d'envoyer les mail avec des paramètres de configuration et des contenus spécifiés.
    /// </summary>
    public class EnvoyeurMailManager
    {
        /// <summary>
        /// Champs permettant de stocker le fournisseur de paramètre d'envoi de mail.
        /// </summary>
        private readonly IFournisseurParametrageNotificationMail _fournisseurParametrage;

        /// <summary>
        /// Champs permettant de stocker le fournisseur de contenu du mail.
        /// </summary>
        private readonly IFournisseurContenuMail _contenuMail;
        /// <summary>
        /// Envoi un email à partir du contenu et des paramètres spécifiés.
        /// </summary>
        /// <param name="typeFormatMail">The type format mail.</param>
        /// <param name="listeDestinataire">The liste destinataire.</param>
        public BusinessResult Envoyer(TypeFormatCorpsEmail typeFormatMail, IEnumerable<string> listeDestinataire)
        {
            // An empty result is returned without sending anything when the recipient list is
            // null.
            var resultat = new BusinessResult();

            if (listeDestinataire != null)
            {
                // A new EnvoyeurMail is built on each call from the stored configuration provider.
                EnvoyeurMail envoyeurMail = new EnvoyeurMail(_fournisseurParametrage);
                // Any format other than Text or HTML sends nothing and returns the empty result.
                switch (typeFormatMail)
                {
                    case TypeFormatCorpsEmail.TexteBrut:
                        // Subject and body are read from the content provider on every send. The
                        // last argument is passed as null.
                        resultat.Merge(envoyeurMail.Envoyer(_contenuMail.DonnerSujet(), _contenuMail.DonnerCorps(), listeDestinataire, null));
                        break;
                    case TypeFormatCorpsEmail.HTML:
                        resultat.Merge(envoyeurMail.EnvoyerHtml(_contenuMail.DonnerSujet(), _contenuMail.DonnerCorps(), listeDestinataire, null));
                        break;
                }

            }

            return resultat;
        }

        /// <summary>
        /// Constructeur d'EnvoyeurMail. Prend un paramètre de configuration et un contenu d'email.
        /// </summary>
        /// <param name="fournisseurParametrage">The fournisseur parametrage.</param>
        /// <param name="contenuMail">The contenu mail.</param>
        public EnvoyeurMailManager(IFournisseurParametrageNotificationMail fournisseurParametrage, IFournisseurContenuMail contenuMail)
        {
            // Both providers are required, because Envoyer uses them without checking for null.
            Requires.NotNull(fournisseurParametrage, "fournisseurParametrage");
            Requires.NotNull(contenuMail, "contenuMail");
            _fournisseurParametrage = fournisseurParametrage;
            _contenuMail = contenuMail;
        }
    }
}
