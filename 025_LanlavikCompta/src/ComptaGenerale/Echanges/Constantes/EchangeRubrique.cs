/*
 * Column layout for a Rubrique record keyed by a Guid IdFonctionnel, with a label, an int
 * TypeRubrique code and an EstSupprime flag; each property returns a new DataColumn.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeRubrique
    {
        public virtual string NomTable => "Rubrique";
        public virtual string NomConteneur => "Rubrique";
        public virtual string NomEntite => "EntiteRubrique";
        public virtual DataColumn IdFonctionnel => new DataColumn("IdFonctionnel", typeof(Guid));
        public virtual DataColumn Libelle => new DataColumn("Libelle", typeof(string));
        public virtual DataColumn EstSupprime => new DataColumn("EstSupprime", typeof(bool));
        public virtual DataColumn TypeRubrique => new DataColumn("TypeRubrique", typeof(int));
    }
}
