using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Droits;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Droits
{
    /// <summary>
    /// Règles de gestion des droits utilisateurs de l'application
    /// </summary>
    public static class DroitsRules
    {
        /// <summary>
        /// Module codes are compared against this value with ordinal, case-sensitive equality.
        /// </summary>
        private const string codeModuleEFacture = "EFACTURE";

        /// <summary>
        /// Permet de créer la liste des droits manquants pour la fonctionnalité.
        /// </summary>
        /// <param name="fonctionnalite">la fonctionnalité sujette à la liste.</param>
        /// <param name="rolesCourant">la liste des roles déjà ajoutés.</param>
        /// <param name="rolesAAjouter">la liste des roles à créer.</param>
        /// <returns>La liste des droits à liée à la fonctionnalité.</returns>
        public static List<Droit> CreerDroitsManquants(Fonctionnalite fonctionnalite, List<Guid> rolesCourant, List<Guid> rolesAAjouter)
        {
            var listeDroitACreer = new List<Droit>();
            foreach (Guid roleIdTest in rolesAAjouter)
            {
                // Only roles not already present get a right; a role repeated in rolesAAjouter but
                // absent from rolesCourant yields one right per occurrence.
                if (!rolesCourant.Contains(roleIdTest))
                {
                    // Each new right carries the three key fields of the feature plus the role.
                    Droit nouveauDroit = new Droit()
                    {
                        ApplicationId = fonctionnalite.ApplicationId,
                        FonctionnaliteCode = fonctionnalite.Code,
                        ModuleApplicatifCode = fonctionnalite.ModuleApplicatifCode,
                        RoleId = roleIdTest
                    };

                    listeDroitACreer.Add(nouveauDroit);
                }
            }

            return listeDroitACreer;
        }

        /// <summary>
        /// Méthode de test d'existance du module E-Facture dans la liste des modules actif.
        /// </summary>
        /// <param name="listeModuleActif">La liste des modules actifs</param>
        /// <returns>True un module est créé / false sinon</returns>
        public static bool EstModuleEFactureActif(List<ModuleApplicatif> listeModuleActif)
        {
            // Throws if the list is null or any module has a null Code; an empty list gives false.
            return listeModuleActif.Any(module => module.Code.Equals(codeModuleEFacture));
        }
    }
}
