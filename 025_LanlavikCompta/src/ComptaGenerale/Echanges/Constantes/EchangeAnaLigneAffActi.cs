/*
 * Defines the exchange layout of the AnaLigneAffActi table as a table name, an entity name and one
 * property per column, each returning a typed DataColumn. Every getter builds a new DataColumn on
 * each read. The result is therefore never attached to a table, and a caller can add it to any
 * DataTable. Two reads of the same property in this class never return the same object, so callers
 * must compare columns by name, not by reference. All members are virtual, so a derived class can
 * replace a name or a type.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeAnaLigneAffActi
    {
        public virtual string NomTable { get { return "AnaLigneAffActi"; } }

        public virtual string NomEntite { get { return "EntiteAnaLigneAffActi"; } }

        public virtual DataColumn CodeAxe { get { return new DataColumn("CodeAxe", typeof(string)); } }

        public virtual DataColumn Ordre { get { return new DataColumn("Ordre", typeof(int)); } }

        public virtual DataColumn CodeAxeRepart { get { return new DataColumn("CodeAxeRepart", typeof(string)); } }

        public virtual DataColumn CodeActiAxeRepart { get { return new DataColumn("CodeActiAxeRepart", typeof(string)); } }

        public virtual DataColumn CodeActiRepart { get { return new DataColumn("CodeActiRepart", typeof(string)); } }

        public virtual DataColumn CodeActiDecoupeRepart { get { return new DataColumn("CodeActiDecoupeRepart", typeof(string)); } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(DateTime)); } }

        public virtual DataColumn CodeActi { get { return new DataColumn("CodeActi", typeof(string)); } }

        public virtual DataColumn CodeDecoupe { get { return new DataColumn("CodeDecoupe", typeof(string)); } }

        public virtual DataColumn CodeQte { get { return new DataColumn("CodeQte", typeof(string)); } }

        /// <summary>
        /// Prc is typed decimal, so percentage values stay exact in base 10 instead of becoming
        /// binary approximations.
        /// </summary>
        public virtual DataColumn Prc { get { return new DataColumn("Prc", typeof(decimal)); } }

        public virtual DataColumn RadActivite { get { return new DataColumn("RadActivite", typeof(string)); } }

        public virtual DataColumn RadDecoupe { get { return new DataColumn("RadDecoupe", typeof(string)); } }

        public virtual DataColumn EstRepartitionProrata { get { return new DataColumn("EstRepartitionProrata", typeof(bool)); } }

        public virtual DataColumn DtModif { get { return new DataColumn("DtModif", typeof(DateTime)); } }
    }
}
