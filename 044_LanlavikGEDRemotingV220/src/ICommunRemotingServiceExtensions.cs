namespace Lanlavik.GED.Remoting.V2_20
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Runtime.Remoting;

    /// <summary>
    /// Fournit des méthodes publiques d'extension liés à l'instance <see cref="ICommunRemotingService"/>
    /// </summary>
    public static class ICommunRemotingServiceExtensions
    {
        /// <summary>
        /// Méthode surchargée de lancement de l'application sans l'indication du classement
        /// </summary>
        /// <param name="remotingService">Instance de connexion à utiliser pour contacter l'applicatif de la GED.</param>
        /// <param name="remotingBR">Instance facultative permettant de recevoir le résultat distant de l'opération.</param>
        /// <returns>Retourne vrai si aucune erreur n'a été relevée, faux dans le cas contraire</returns>
        public static bool LancerApplication(this ICommunRemotingService remotingService, out RemotingBusinessResult remotingBR)
        {
            if (remotingService == null)
            {
                throw new ArgumentNullException("remotingService");
            }

            // Sending a null classement asks the service to launch without any classement.
            RemotingClassement remotingClassement = null;

            // The null check above makes a missing service fail here with ArgumentNullException
            // rather than a NullReferenceException inside the call.
            return remotingService.LancerApplication(remotingClassement, out remotingBR);
        }

        /// <summary>
        /// Méthode surchargée de chargement des domaines activés dans la Gestion Documentaire sans l'indication de la clé client
        /// </summary>
        /// <param name="remotingService">Instance de connexion à utiliser pour contacter l'applicatif de la GED.</param>
        /// <param name="remotingBR">Instance facultative permettant de recevoir le résultat distant de l'opération.</param>
        /// <returns>Ensemble des domaines activés dans la Gestion Documentaire</returns>
        public static IEnumerable<RemotingDomaine> ChargerDomaines(
            this ICommunRemotingService remotingService,
            out RemotingBusinessResult remotingBR)
        {
            if (remotingService == null)
            {
                throw new ArgumentNullException("remotingService");
            }

            // A null domain value asks the service for every active domain without a client key.
            int? nullableDomaine = null;

            return remotingService.ChargerDomaines(nullableDomaine, out remotingBR);
        }
    }
}
