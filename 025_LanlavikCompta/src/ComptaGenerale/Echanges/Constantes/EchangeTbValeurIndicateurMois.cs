/*
 * Describes the TbValeurIndicateurMois table under the TbBord container, with domain and dossier
 * columns and four data columns built anew on each read. Its entity name repeats the table name.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeTbValeurIndicateurMois
    {
        #region table, entitÈ

        public virtual string NomTable
        {
            get { return "TbValeurIndicateurMois"; }
        }
        public virtual string NomConteneur
        {
            get { return "TbBord"; }
        }
        public virtual string NomEntite
        {
            get { return "TbValeurIndicateurMois"; }
        }

        #endregion

        #region domaine métier

        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        #endregion

        #region dossier métier

        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(System.Guid)); }
        }

        #endregion

        #region colonne

        /// <summary>
        /// PerimetreIndicateurId is a Guid stored under a different name from the TbBordPerimetreId
        /// used by the other TbBord classes.
        /// </summary>
        public virtual DataColumn PerimetreIndicateurId
        {
            get { return new DataColumn("PerimetreIndicateurId", typeof(System.Guid)); }
        }
        public virtual DataColumn CodeIndicateur
        {
            get { return new DataColumn("CodeIndicateur", typeof(string)); }
        }
        /// <summary>
        /// DateDebutMois is a full DateTime, and nothing here trims it to the first of a month, so
        /// a value with a time part is kept as given.
        /// </summary>
        public virtual DataColumn DateDebutMois
        {
            get { return new DataColumn("DateDebutMois", typeof(System.DateTime)); }
        }
        /// <summary>
        /// Valeur is a decimal, so stored values keep exact decimal digits.
        /// </summary>
        public virtual DataColumn Valeur
        {
            get { return new DataColumn("Valeur", typeof(decimal)); }
        }

        #endregion
    }
}
