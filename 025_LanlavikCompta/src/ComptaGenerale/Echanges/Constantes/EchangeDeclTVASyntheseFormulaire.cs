/*
 * Describes a link table that attaches a VAT summary row to a declaration form, with a table name
 * and an entity name. Its four Guid columns identify the declaration, its code, the summary row
 * and the form. Each getter returns a new DataColumn, and the column names use DeclTva casing even
 * where the property says DeclTVAId.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeDeclTVASyntheseFormulaire
    {
        public virtual string NomTable
        {
            get { return "DeclTVASyntheseFormulaire"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVASyntheseFormulaire"; }
        }

        public virtual DataColumn DeclTVAId
        {
            get { return new DataColumn("DeclTvaId", typeof(Guid)); }
        }

        public virtual DataColumn DeclTvaCodeId
        {
            get { return new DataColumn("DeclTvaCodeId", typeof(Guid)); }
        }

        public virtual DataColumn DeclTvaSyntheseId
        {
            get { return new DataColumn("DeclTvaSyntheseId", typeof(Guid)); }
        }

        public virtual DataColumn DeclTvaFormulaireId
        {
            get { return new DataColumn("DeclTvaFormulaireId", typeof(Guid)); }
        }
    }
}
