/*
 * Builds a recursive tree: each node carries its own list of child nodes of the same type, plus a
 * list of ParamVersionEtat.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class NoeudArbreEtatUI
    {
        public string CodeEtat {get;set;}
        public string Libelle { get; set; }
        public Guid PerimetreId { get; set; }
        public TypeEtat TypeNoeud { get; set; }

        /// <summary>
        /// Holds the child nodes; it is null until assigned, so code walking the tree must check it
        /// before iterating.
        /// </summary>
        public List<NoeudArbreEtatUI> ListeNoeudEnfant { get; set; }
        public List<ParamVersionEtat> ListeVersion { get; set; }
    }
}
