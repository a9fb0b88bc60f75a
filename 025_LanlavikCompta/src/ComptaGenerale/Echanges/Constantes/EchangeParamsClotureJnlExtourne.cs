/*
 * Defines the ParamsClotureJnlExtourne exchange table as a DtDebutExo/DtFinExo pair plus a string
 * Journal column, with every getter returning a newly constructed DataColumn.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeParamsClotureJnlExtourne
    {
        public virtual string NomTable { get { return "ParamsClotureJnlExtourne"; } }

        public virtual string NomConteneur { get { return "ParamsClotureJnlExtourne"; } }

        public virtual string NomEntite { get { return "EntiteParamsClotureJnlExtourne"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }

        public virtual DataColumn Journal { get { return new DataColumn("Journal", typeof(string)); } }
    }
}
