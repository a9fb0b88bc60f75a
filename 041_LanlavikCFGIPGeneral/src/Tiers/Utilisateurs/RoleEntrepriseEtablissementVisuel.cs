/*
 * Display row for one role: a Guid id, a label and an active flag.
 */
using System;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    public class RoleEntrepriseEtablissementVisuel
    {
        
        public Guid Id { get; set; }

        public string Libelle { get; set; }

        public bool EstActif { get; set; }
    }
}
