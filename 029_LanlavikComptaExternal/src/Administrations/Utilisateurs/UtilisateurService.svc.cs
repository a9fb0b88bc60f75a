/*
 * Deletes the accounting-side preferences of one user or of a list of users. Both methods copy the
 * external context and merge the internal UtilisateurService outcome as errors. When there is
 * nothing to delete they skip the service call entirely and return a result with no errors.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Compta.External.Administrations.Dossiers;
using Lanlavik.Compta.External.Administrations.Security;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Utilisateurs
{
    /// <summary>
    /// Service permettant d'accéder aux utilisateurs de l'application - V1.0
    /// </summary>
    /// <remarks>
    /// Attention, les méthodes de ce service n'utilisent plus la notion de profils et de fonctionnalités utilisateurs.
    /// </remarks>
    [ServiceSecurityBehavior(typeof(ServiceAccessDecisionMaker))]
    public class UtilisateurServiceV1 : ServiceBase, IUtilisateurServiceV1
    {
        /// <inherited/>
        public SimpleBusinessResultV2 SupprimerUtilisateurCompta(ExternalContextV1 contexte, Guid identifiant)
        {
            var br = new SimpleBusinessResultV2();
            ServiceContext.Current.CopyFromExternalContext(contexte);

            // Guid.Empty is treated as no user, and the method returns without calling the
            // service.
            if (!GuidHelper.IsEqual(identifiant, Guid.Empty))
            {
                br.Merge(new UtilisateurService().SupprimerPreferencesUtilisateur(identifiant), COSimpleBusinessResultV2.Erreur);
            }

            return br;
        }

        /// <inherited/>
        public SimpleBusinessResultV2 SupprimerUtilisateursCompta(ExternalContextV1 contexte, List<Guid> identifiants)
        {
            var br = new SimpleBusinessResultV2();
            ServiceContext.Current.CopyFromExternalContext(contexte);

            // The batch delete only runs when HasElement reports that the list has entries;
            // otherwise nothing is deleted and no error is added.
            if (identifiants.HasElement())
            {
                br.Merge(new UtilisateurService().SupprimerPreferencesUtilisateurs(identifiants), COSimpleBusinessResultV2.Erreur);
            }

            return br;
        }
    }
}
