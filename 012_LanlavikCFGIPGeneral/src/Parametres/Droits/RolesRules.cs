/*
 * Builds the user-facing text shown when a role is still referenced by users or by features, and
 * merges role id lists. Both message builders work the same way: a localized header that includes
 * the role code, then one line per item up to a fixed cap (20 users, 10 features), then "..." when
 * items were left out. FusionnerRoles changes the caller's list in place and returns nothing.
 */
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// Les règles métier pour les rôles.
    /// </summary>
    public static class RolesRules
    {
        /// <summary>
        /// Each user line is "Login: Nom Prenom", taken from the user's Identification. Lines come
        /// in list order, so the caller's ordering decides which users appear when the list is cut.
        /// </summary>
        public static string MessageRolesUtiliseParUtilisateurs(string codeRole, List<Utilisateur> listeUtilisateurs)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ApplicationResources.Instance.GetString(
                    "CFGIP.Common.Parametres.Droits.SaisieRoles.RoleUtiliseParUtilisateur", codeRole));
            sb.Append(Environment.NewLine);
            // The cap is clamped down to the list size so the loop never indexes past the end. For
            // example, 7 users give 7 lines, while 25 users give the first 20 lines.
            int nbUtilisateursMax = 20;
            if (listeUtilisateurs.Count < nbUtilisateursMax)
            {
                nbUtilisateursMax = listeUtilisateurs.Count;
            }

            for (int i = 0; i < nbUtilisateursMax; i++)
            {
                sb.Append(Environment.NewLine);
                sb.Append(listeUtilisateurs[i].Identification.Login);
                sb.Append(": ");
                sb.Append(listeUtilisateurs[i].Identification.Nom);
                sb.Append(" ");
                sb.Append(listeUtilisateurs[i].Identification.Prenom);
            }

            // This is only true when users were left out. In the 25-user case, 25 > 20, so a final
            // "..." line is added. With exactly 20 users, no "..." is added.
            if (listeUtilisateurs.Count > nbUtilisateursMax)
            {
                sb.Append(Environment.NewLine);
                sb.Append("...");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Ajoute les rôles de la liste des rôles à associer à la liste des rôles courante, uniquement si ils n'y sont pas déjà.
        /// </summary>
        public static void FusionnerRoles(List<Guid> rolesCourant, List<Guid> rolesAAjouter)
        {
            // Contains also sees ids added earlier in this same loop, so an id repeated in
            // rolesAAjouter is added only once. Existing order is kept and new ids are appended at
            // the end.
            foreach (var roleAAjouter in rolesAAjouter)
            {
                if (!rolesCourant.Contains(roleAAjouter))
                {
                    rolesCourant.Add(roleAAjouter);
                }
            }
        }

        /// <summary>
        /// Génère le message correspondant aux fonctionnalités utilisant le rôle passé en paramètres.
        /// </summary>
        public static string MessageRolesUtiliseParFonctionnalites(string codeRole, List<Fonctionnalite> listeFonctionnalites)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ApplicationResources.Instance.GetString(
                    "CFGIP.Common.Parametres.Droits.SaisieRoles.RoleUtiliseParFonctionnalite", codeRole));
            sb.Append(Environment.NewLine);
            // Same clamping as for users but with a cap of 10: 4 features give 4 lines, 12 give 10
            // lines plus "...".
            int nbFonctionnaliteMax = 10;
            if (listeFonctionnalites.Count < nbFonctionnaliteMax)
            {
                nbFonctionnaliteMax = listeFonctionnalites.Count;
            }

            for (int i = 0; i < nbFonctionnaliteMax; i++)
            {
                sb.Append(Environment.NewLine);
                sb.Append(listeFonctionnalites[i].Libelle);
            }

            if (listeFonctionnalites.Count > nbFonctionnaliteMax)
            {
                sb.Append(Environment.NewLine);
                sb.Append("...");
            }

            return sb.ToString();
        }
    }
}
