/*
 * Defines the ParamsClotureCptAN exchange table as a DtDebutExo/DtFinExo pair plus a string Compte
 * column, each built as a new DataColumn on every read.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeParamsClotureCptAN
    {
        public virtual string NomTable { get { return "ParamsClotureCptAN"; } }

        public virtual string NomConteneur { get { return "ParamsClotureCptAN"; } }

        public virtual string NomEntite { get { return "EntiteParamsClotureCptAN"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }

        public virtual DataColumn Compte { get { return new DataColumn("Compte", typeof(string)); } }
    }
}
