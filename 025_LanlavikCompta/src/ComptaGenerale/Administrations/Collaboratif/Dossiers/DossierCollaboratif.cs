/*
 * Holds a folder's collaborative settings as a plain mutable object with public get/set properties
 * and no logic. The Nullable members let an unset value stay distinct from a default such as zero
 * or false.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers
{
    public class DossierCollaboratif
    {
        public Guid Id { get; set; }

        public Guid EntrepriseId { get; set; }

        public String Code { get; set; }

        public String Libelle { get; set; }

        public Nullable<int> DomaineEtalonCaisseId { get; set; }

        public Nullable<Guid> DossierEtalonCaisseId { get; set; }

        public int LongueurCompte { get; set; }

        public Nullable<Guid> ExerciceTravailId { get; set; }

        public Nullable<Guid> ExerciceParDefautId { get; set; }

        public String CodeRadicalFournisseur { get; set; }

        public Nullable<DateTime> DateRevisionCollaboratif { get; set; }

        public Nullable<Boolean> EstNonAssujetti { get; set; }

        public Nullable<int> ModeTenueComptabiliteId { get; set; }

        public Boolean EstEtalon { get; set; }

        /// <summary>
        /// The list starts null unless a caller assigns one, so code reading it must check for null
        /// before iterating.
        /// </summary>
        public List<String> ListeCodeModuleActif { get; set; }

        public Boolean EstGestionDevise { get; set; }
    }
}
