/*
 * Display node with id, name, nullable active flag, a role list and child nodes of the same type.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    public class EntrepriseEtablissementRolesVisuel
    {
        public EntrepriseEtablissementRolesVisuel()
        {
            ListeRoles = new List<RoleEntrepriseEtablissementVisuel>();
        }

        
        public Guid Id { get; set; }

        public string Denomination { get; set; }

        public bool? EstActif { get; set; }

        /// <summary>
        /// Set once by the constructor and read-only outside, unlike ListeEtablissementRoles, which
        /// starts null.
        /// </summary>
        public List<RoleEntrepriseEtablissementVisuel> ListeRoles { get; private set; }

        public List<EntrepriseEtablissementRolesVisuel> ListeEtablissementRoles { get; set; }
    }
}
