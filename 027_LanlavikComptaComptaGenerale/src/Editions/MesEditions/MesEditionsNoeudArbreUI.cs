/*
 * Models one node of an edition tree for display. Each node carries flags, an optional state, a
 * label and its own child nodes, so the tree is built recursively.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    public class MesEditionsNoeudArbreUI
    {
        public bool EstEtat { get; set; }

        public bool EstFavoriDossier { get; set; }

        public bool EstGenerable { get; set; }

        public bool EstRepriseParamEtalon { get; set; }

        public MesEditionsEtat Etat { get; set; }

        [Key]
        public Guid Id { get; set; }

        public string Libelle { get; set; }

        public int NoOrdre { get; set; }

        /// <summary>
        /// Has no initializer, so a node may hold null here rather than an empty list.
        /// </summary>
        public List<MesEditionsNoeudArbreUI> ListeNoeudEnfant { get; set; }
    }
}
