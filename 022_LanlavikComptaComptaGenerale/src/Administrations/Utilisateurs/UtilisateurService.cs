namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des utilisateurs instancié par les services externes : chaque opération est passée au service
    /// <see cref="IUtilisateurService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class UtilisateurService
    {
        /// <summary>
        /// Service des utilisateurs du contexte courant.
        /// </summary>
        private static IUtilisateurService Service
        {
            get { return ServiceProviderHelper<IUtilisateurService>.Instance; }
        }

        /// <summary>
        /// Supprime les préférences de l'utilisateur.
        /// </summary>
        public BusinessResult SupprimerPreferencesUtilisateur(Guid identifiantUtilisateur)
        {
            return Service.SupprimerPreferencesUtilisateur(identifiantUtilisateur);
        }

        /// <summary>
        /// Supprime les préférences de chacun des utilisateurs ; un échec arrête la suite.
        /// </summary>
        public BusinessResult SupprimerPreferencesUtilisateurs(List<Guid> identifiantsUtilisateur)
        {
            BusinessResult result = new BusinessResult();
            foreach (Guid identifiantUtilisateur in identifiantsUtilisateur)
            {
                result.Merge(Service.SupprimerPreferencesUtilisateur(identifiantUtilisateur));
                if (!result.IsSuccess)
                {
                    break;
                }
            }

            return result;
        }
    }
}
