/*
 * Describes the ParamsCloture exchange table: a DtDebutExo/DtFinExo pair, a series of boolean
 * option columns, two result figures and four journal code strings. Every virtual getter
 * constructs a new DataColumn on each read, so the returned column is unattached and can be added
 * to any DataTable. Besides the booleans and strings, the only other types are the double result
 * columns.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeParamsCloture
    {
        public virtual string NomTable { get { return "ParamsCloture"; } }

        public virtual string NomConteneur { get { return "ParamsCloture"; } }

        public virtual string NomEntite { get { return "EntiteParamsCloture"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }

        /// <summary>
        /// Each of these "Est" columns is a plain bool; the type alone does not stop a DataRow from
        /// holding DBNull in them.
        /// </summary>
        public virtual DataColumn EstReportAN { get { return new DataColumn("EstReportAN", typeof(bool)); } }

        public virtual DataColumn EstReportQtes { get { return new DataColumn("EstReportQtes", typeof(bool)); } }

        public virtual DataColumn EstDetailMvtNonLettres { get { return new DataColumn("EstDetailMvtNonLettres", typeof(bool)); } }

        public virtual DataColumn EstDetailMvtNonPointes { get { return new DataColumn("EstDetailMvtNonPointes", typeof(bool)); } }

        public virtual DataColumn EstSupprCptesNonUtilises { get { return new DataColumn("EstSupprCptesNonUtilises", typeof(bool)); } }

        public virtual DataColumn EstSupprActisNonUtilisees { get { return new DataColumn("EstSupprActisNonUtilisees", typeof(bool)); } }

        public virtual DataColumn EstPassageExtournes { get { return new DataColumn("EstPassageExtournes", typeof(bool)); } }

        public virtual DataColumn EstReportValeursQteAna { get { return new DataColumn("EstReportValeursQteAna", typeof(bool)); } }

        public virtual DataColumn EstReportRepartAna { get { return new DataColumn("EstReportRepartAna", typeof(bool)); } }

        public virtual DataColumn EstReportVEC { get { return new DataColumn("EstReportVEC", typeof(bool)); } }

        public virtual DataColumn EstRecopieParamStocks { get { return new DataColumn("EstRecopieParamStocks", typeof(bool)); } }

        /// <summary>
        /// ResultFisc and ResultGest are typed double, unlike the decimal amount columns of the
        /// other exchange classes, so values read from them come back as double.
        /// </summary>
        public virtual DataColumn ResultFisc { get { return new DataColumn("ResultFisc", typeof(double)); } }

        public virtual DataColumn ResultGest { get { return new DataColumn("ResultGest", typeof(double)); } }

        public virtual DataColumn EstAffectationResult { get { return new DataColumn("EstAffectationResult", typeof(bool)); } }

        /// <summary>
        /// The four journal columns hold string codes.
        /// </summary>
        public virtual DataColumn CodeJnlAN { get { return new DataColumn("CodeJnlAN", typeof(string)); } }

        public virtual DataColumn CodeJnlResultMixte { get { return new DataColumn("CodeJnlResultMixte", typeof(string)); } }

        public virtual DataColumn CodeJnlResultFiscal { get { return new DataColumn("CodeJnlResultFiscal", typeof(string)); } }

        public virtual DataColumn CodeJnlResultGest { get { return new DataColumn("CodeJnlResultGest", typeof(string)); } }
    }
}
