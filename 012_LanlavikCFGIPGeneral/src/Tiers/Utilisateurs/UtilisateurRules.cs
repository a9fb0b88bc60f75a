using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Règles qui sont propres aux utilisateurs
    /// </summary>
    public static class UtilisateurRules
    {
        /// <summary>
        /// Valider les propriétés du formulaire d'identification
        /// </summary>
        /// <param name="identification">contenu du formulaire</param>
        /// <param name="br">résultat métier</param>
        public static void ValiderIdentification(IdentificationUtilisateur identification, BusinessResult br)
        {
            // Errors are added to the caller's result, so the login and e-mail errors are reported
            // together rather than stopping at the first.
            if (string.IsNullOrEmpty(identification.Login))
            {
                br.AddError(() => identification.Login, BusinessErrorKindsCFGIP.LoginObligatoire, "CFGIP.General.Tiers.Utilisateurs.Erreurs.LoginObligatoire");
            }

            br.Merge(ValiderEmail(identification));
        }

        /// <summary>
        /// Valider l'email du formulaire d'identification
        /// </summary>
        /// <param name="identification">contenu du formulaire</param>
        /// <returns>résultat métier</returns>
        public static BusinessResult ValiderEmail(IdentificationUtilisateur identification)
        {
            BusinessResult br = new BusinessResult();
            // An empty e-mail returns at once with the mandatory-field message, so the format
            // check never runs on it.
            if (string.IsNullOrEmpty(identification.Email))
            {
                br.AddError(() => identification.Email, BusinessErrorKinds.Rule.EmailFormat, "CFGIP.General.Tiers.Utilisateurs.Erreurs.EmailObligatoire");
                return br;
            }
            // The format error text comes from the framework resources, not from the CFGIP user
            // resources used for the empty case.
            BusinessHelper.CheckEmail(identification.Email, out BusinessResult checkEmailResult);
            if (!checkEmailResult.IsSuccess)
            {
                br.AddError(() => identification.Email, BusinessErrorKinds.Rule.EmailFormat,
                    ResourceTypes.Framework,
                    "Errors.FormatEmailIncorrect");
            }
            return br;
        }

        /// <summary>
        /// Fonction qui transforme un collaborateur CFGIP en un utilisateur CFGIP qui peut être stocké
        /// </summary>
        public static Utilisateur DonnerUtilisateurDepuisCollaborateur(Collaborateur collaborateur)
        {
            // Starts the user with an empty application list rather than null.
            return DonnerUtilisateurDepuisCollaborateurEtApplications(collaborateur, new List<Lanlavik.CFGIP.Common.Application>());
        }

        /// <summary>
        /// Fonction qui transforme un collaborateur CFGIP en un utilisateur CFGIP qui peut être stocké
        /// </summary>
        public static Utilisateur DonnerUtilisateurDepuisCollaborateurEtApplications(Collaborateur collaborateur, List<Lanlavik.CFGIP.Common.Application> applications)
        {
            // Throws when the staff member has no Utilisateur; the usage name and e-mail stay null
            // when their parent objects are missing.
            return new Utilisateur()
            {
                Id = collaborateur.Utilisateur.Id,
                Identification = new IdentificationUtilisateur()
                {
                    Login = collaborateur.Code,
                    Nom = collaborateur.Description?.NomUsage,
                    Prenom = collaborateur.Prenom,
                    Email = collaborateur.Coordonnees?.Email
                },

                Applications = applications
            };
        }

        /// <summary>
        /// Vérifier si l'utilisateur existe dans la liste des utilisateurs
        /// </summary>
        /// <param name="listeUtilisateur">liste des utilisateurs</param>
        /// <param name="nomUtilisateur">nom de l'utilisateur</param>
        /// <returns>true or false</returns>
        public static bool UtilisateurExiste(List<Utilisateur> listeUtilisateur, string nomUtilisateur)
        {
            // Comparison is ordinal and case-sensitive; a user whose Identification or Login is
            // null throws here.
            return listeUtilisateur.Exists(u => u.Identification.Login.Equals(nomUtilisateur));
        }
    }
}
