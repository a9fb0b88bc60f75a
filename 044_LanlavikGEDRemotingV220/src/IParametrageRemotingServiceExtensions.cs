namespace Lanlavik.GED.Remoting.V2_20
{
    using System;
    using Lanlavik.Runtime.Remoting;

    /// <summary>
    /// Fournit des méthodes publiques d'extension liés à l'instance <see cref="IParametrageRemotingService"/>
    /// </summary>
    public static class IParametrageRemotingServiceExtensions
    {
        /// <summary>
        /// Méthode surchargée enregistrant un <see cref="RemotingUtilisateur"/>.
        /// </summary>
        /// <remarks>Le mot de passe transmis est en clair. Pour le crypté, utilisez la
        /// surcharge de la méthode avec l'indication de typeMotDePasse.</remarks>
        /// <param name="remotingService">Instance de connexion à utiliser pour contacter l'applicatif de la GED.</param>
        /// <param name="id">Identifiant unique à attribuer à l'utilisateur.</param>
        /// <param name="login">Login de l'utilisateur</param>
        /// <param name="mail">Adresse mail de l'utilisateur</param>
        /// <param name="motDePasse">Mot de passe de l'utilisateur</param>
        /// <param name="nom">Nom de famille de l'utilisateur</param>
        /// <param name="prenom">Prénom de l'utilisateur</param>
        /// <param name="typeAccesValeur">Valeur du type d'accès à sélectionner</param>
        /// <param name="remotingBR">Instance facultative permettant de recevoir le résultat distant de l'opération.</param>
        /// <returns>Retourne un <see cref="RemotingUtilisateur"/> représentant l'utilisateur enregistré</returns>
        public static RemotingUtilisateur EnregistrerUtilisateur(
            this IParametrageRemotingService remotingService,
            Guid id,
            string login,
            string mail,
            string motDePasse,
            string nom,
            string prenom,
            RemotingTypeAcces typeAccesValeur,
            out RemotingBusinessResult remotingBR)
        {
            // This overload always sends the password as plain text.
            RemotingTypeMotDePasse typeMotDePasse = RemotingTypeMotDePasse.Clair;

            return EnregistrerUtilisateur(remotingService, id, login, mail, motDePasse, nom, prenom, typeAccesValeur, typeMotDePasse, out remotingBR);
        }

        /// <summary>
        /// Méthode surchargée enregistrant un <see cref="RemotingUtilisateur"/>.
        /// </summary>
        /// <param name="remotingService">Instance de connexion à utiliser pour contacter l'applicatif de la GED.</param>
        /// <param name="id">Identifiant unique à attribuer à l'utilisateur.</param>
        /// <param name="login">Login de l'utilisateur</param>
        /// <param name="mail">Adresse mail de l'utilisateur</param>
        /// <param name="motDePasse">Mot de passe de l'utilisateur</param>
        /// <param name="nom">Nom de famille de l'utilisateur</param>
        /// <param name="prenom">Prénom de l'utilisateur</param>
        /// <param name="typeAccesValeur">Valeur du type d'accès à sélectionner</param>
        /// <param name="typeMotDePasseValeur">Type de mot de passe proposé : en clair ou haché.</param>
        /// <param name="remotingBR">Instance facultative permettant de recevoir le résultat distant de l'opération.</param>
        /// <returns>Retourne un <see cref="RemotingUtilisateur"/> représentant l'utilisateur enregistré</returns>
        public static RemotingUtilisateur EnregistrerUtilisateur(
            this IParametrageRemotingService remotingService,
            Guid id,
            string login,
            string mail,
            string motDePasse,
            string nom,
            string prenom,
            RemotingTypeAcces typeAccesValeur,
            RemotingTypeMotDePasse typeMotDePasseValeur,
            out RemotingBusinessResult remotingBR)
        {
            // Impersonation is always turned off by these helpers.
            bool impersonalisation = false;

            // remotingService is not checked for null here, so a null instance fails inside the
            // call itself.
            return remotingService.EnregistrerUtilisateur(id, impersonalisation, login, mail, motDePasse, nom, prenom, typeAccesValeur, typeMotDePasseValeur, out remotingBR);
        }

        /// <summary>
        /// Méthode d'aide permettant d'obtenir l'identifiant unique d'un dossier à l'aide du code
        /// </summary>
        /// <param name="service">L'instance de service de paramétrage</param>
        /// <param name="code">Code recherché</param>
        /// <param name="remotingBR">Résultat détaillé de la communication distante</param>
        /// <returns>Retourne l'identifiant unique du dossier trouvé ou null</returns>
        public static Guid? ObtenirIdDossier(this IParametrageRemotingService service, string code, out RemotingBusinessResult remotingBR)
        {
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }

            if (string.IsNullOrEmpty(code))
            {
                throw new ArgumentNullException("code");
            }

            Guid? result = null;
            var dossiers = service.ObtenirDossiers(out remotingBR);
            // When the call fails, dossiers is not read and null is returned; remotingBR lets the
            // caller tell a failure from a code that was not found.
            if (remotingBR.IsSuccess)
            {
                // Lookup is done in upper case, so the folder keys are expected to be upper case;
                // for example "abc" searches for "ABC". ToUpper uses the current culture.
                code = code.ToUpper();
                ParametrageRemotingEntity valeur = null;

                // A code that is missing gives null rather than an exception.
                if (dossiers.TryGetValue(code, out valeur))
                {
                    result = valeur.Id;
                }
            }

            return result;
        }
    }
}
