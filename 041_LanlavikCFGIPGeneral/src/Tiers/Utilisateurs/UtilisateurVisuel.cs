/*
 * User edit model: a Utilisateur, password-change fields, a strong-password flag and a per-company
 * role tree.
 */
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    public class UtilisateurVisuel
    {
        public UtilisateurVisuel()
        {
            ListeEntreprisesRoles = new List<EntrepriseEtablissementRolesVisuel>();
        }

        public Utilisateur Utilisateur { get; set; }

        public bool EstMotDePasseModifie { get; set; }

        public string NouveauMotDePasse { get; set; }

        /// <summary>
        /// Set to an empty list by the constructor and read-only outside, so it is never null.
        /// </summary>
        public List<EntrepriseEtablissementRolesVisuel> ListeEntreprisesRoles { get; private set; }

        public bool EstGestionMotDePasseFort { get; set; }
    }
}
