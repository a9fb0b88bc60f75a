using Lanlavik.Progiciel.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification
{
    /// <summary>
    /// Contexte d'une connexion authentifiée aux services web : le contexte client de l'application et le dossier
    /// comptable web visé, s'il est connu.
    /// </summary>
    public class AuthentificationContext
    {
        private readonly ClientContext _clientContext;

        /// <summary>
        /// Construit le contexte d'authentification d'un client pour un dossier comptable web.
        /// </summary>
        public AuthentificationContext(ClientContext clientContext, Guid? accountingFileId)
        {
            _clientContext = clientContext;
            AccountingFileId = accountingFileId;
        }

        /// <summary>
        /// Contexte client de l'application (licence installée : domaine et client).
        /// </summary>
        public ClientContext ClientContext
        {
            get { return _clientContext; }
        }

        /// <summary>
        /// Identifiant du dossier comptable web (null s'il n'est pas connu).
        /// </summary>
        public Guid? AccountingFileId { get; private set; }
    }
}
