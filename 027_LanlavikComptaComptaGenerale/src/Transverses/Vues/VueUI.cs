using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Vue enregistrée d'une fenêtre : code, créateur, dossier, et si elle est commune,
    /// collaborative ou la vue par défaut.
    /// </summary>
    public class VueUI
    {
        [Key]
        public Guid Id { get; set; }

        public string Code { get; set; }

        public string Libelle { get; set; }

        public string Commentaire { get; set; }

        public string CodeFenetre { get; set; }

        public string LoginCreateur { get; set; }

        public Guid? DossierId { get; set; }

        public string CodeDossier { get; set; }

        public bool EstCommune { get; set; }

        public bool EstCollaboratif { get; set; }

        public bool EstDefaut { get; set; }

        public bool EstDefautCollaboratif { get; set; }
    }
}
