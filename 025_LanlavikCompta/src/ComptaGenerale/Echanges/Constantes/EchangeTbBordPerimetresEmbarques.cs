/*
 * Describes the TbBordPerimetresEmbarques table under the TbBord container, with a Guid Id, domain
 * and dossier columns and three data columns, each getter building a new DataColumn.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeTbBordPerimetresEmbarques
    {
        #region table, entitÈ

        public virtual string NomTable
        {
            get { return "TbBordPerimetresEmbarques"; }
        }
        /// <summary>
        /// This class stops at the table and container names and gives no entity name.
        /// </summary>
        public virtual string NomConteneur
        {
            get { return "TbBord"; }
        }

        #endregion

        #region données métier / identifiant

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(System.Guid)); }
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
        /// TypePerimetreId is a short, the only Int16 column in these classes, so any value put in
        /// must fit between -32768 and 32767.
        /// </summary>
        public virtual DataColumn TypePerimetreId
        {
            get { return new DataColumn("TypePerimetreId", typeof(short)); }
        }
        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(string)); }
        }
        public virtual DataColumn Suffixe
        {
            get { return new DataColumn("Suffixe", typeof(string)); }
        }

        #endregion
    }
}
