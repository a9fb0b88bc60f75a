/*
 * Describes the columns of the TVA table of an exchange, together with the table and entity names.
 * Each property builds a new DataColumn with its name and CLR type every time it is read, so two
 * reads never share an instance. This matters because a DataColumn can belong to only one
 * DataTable at a time. All members are virtual, so a derived class can change a name or a type.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Colonnes de la table des codes TVA d'un échange, la clé est le code.
    /// </summary>
    public class EchangeTVA
    {
        public virtual string NomTable { get { return "TVA"; } }
        public virtual string NomEntite { get { return "EntiteTVA"; } }

        /// <summary>
        /// Identifier columns differ in type. TypeCodeTVAId, ClasseTvaId and FaitGenerateurTvaId
        /// are Int32, but TypeTauxTVACodeId is a String, so its values are read as text.
        /// </summary>
        public virtual DataColumn TypeCodeTVAId { get { return new DataColumn("TypeCodeTVAId", typeof(System.Int32)); } }
        public virtual DataColumn TypeTauxTVACodeId { get { return new DataColumn("TypeTauxTVACodeId", typeof(System.String)); } }
        public virtual DataColumn ClasseTvaId { get { return new DataColumn("ClasseTvaId", typeof(System.Int32)); } }
        public virtual DataColumn Code { get { return new DataColumn("Code", typeof(System.String)); } }
        public virtual DataColumn DtDeb { get { return new DataColumn("DtDeb", typeof(System.DateTime)); } }
        public virtual DataColumn DtFin { get { return new DataColumn("DtFin", typeof(System.DateTime)); } }
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
        public virtual DataColumn EstProrata { get { return new DataColumn("EstProrata", typeof(System.Boolean)); } }
        public virtual DataColumn FaitGenerateurTvaId { get { return new DataColumn("FaitGenerateurTvaId", typeof(System.Int32)); } }
        public virtual DataColumn TypeOperationTVACode { get { return new DataColumn("TypeOperationTVACode", typeof(System.String)); } }
        public virtual DataColumn TVAAutoLiquidationCode { get { return new DataColumn("TVAAutoLiquidationCode", typeof(System.String)); } }
    }
}
