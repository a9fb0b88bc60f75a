/*
 * Gives the AnaRepartitionActi exchange layout: names for the table, container and entity, and
 * virtual getters that each create a new DataColumn per call. Because the columns are unattached,
 * a caller can add them to any DataTable.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeAnaRepartitionActi
    {
        public virtual string NomTable { get { return "AnaRepartitionActi"; } }

        /// <summary>
        /// The container name here is the same string as the table name; EchangeModeReglement is
        /// the one class shown where the two differ.
        /// </summary>
        public virtual string NomConteneur { get { return "AnaRepartitionActi"; } }

        public virtual string NomEntite { get { return "EntiteAnaRepartitionActi"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(DateTime)); } }

        public virtual DataColumn CodeAxe { get { return new DataColumn("CodeAxe", typeof(string)); } }

        public virtual DataColumn CodeAxeActi { get { return new DataColumn("CodeAxeActi", typeof(string)); } }

        public virtual DataColumn CodeActi { get { return new DataColumn("CodeActi", typeof(string)); } }

        public virtual DataColumn DecoupeActi { get { return new DataColumn("DecoupeActi", typeof(string)); } }

        /// <summary>
        /// EstReporteeExerciceSuivant is a boolean column kept next to the DtDebutExo and DtFinExo
        /// pair declared above.
        /// </summary>
        public virtual DataColumn EstReporteeExerciceSuivant { get { return new DataColumn("EstReporteeExerciceSuivant", typeof(bool)); } }

        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(string)); } }

        public virtual DataColumn Ordre { get { return new DataColumn("Ordre", typeof(int)); } }
    }
}
