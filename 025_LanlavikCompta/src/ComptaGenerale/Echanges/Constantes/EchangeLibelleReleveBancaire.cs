/*
 * Describes the LibelleReleveBancaire table, whose name, container and entity name repeat the same
 * stem, and four columns built anew on each read, with no Guid key of its own.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeLibelleReleveBancaire
    {
        #region table, entité

        public virtual String NomTable
        {
            get { return "LibelleReleveBancaire"; }
        }
        public virtual String NomConteneur
        {
            get { return "LibelleReleveBancaire"; }
        }
        public virtual String NomEntite
        {
            get { return "EntiteLibelleReleveBancaire"; }
        }

        #endregion

        #region colonne

        /// <summary>
        /// This column name is the same text EchangeMouvementReleve stores through its
        /// OperationReleveId property.
        /// </summary>
        public virtual DataColumn OperationReleveBancaireId
        {
            get { return new DataColumn("OperationReleveBancaireId", typeof(Guid)); }
        }
        /// <summary>
        /// NoOrdre is an int, so ordering on it is numeric, not textual.
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            get { return new DataColumn("NoOrdre", typeof(int)); }
        }
        public virtual DataColumn QualifiantLibelleReleveCode
        {
            get { return new DataColumn("QualifiantLibelleReleveCode", typeof(string)); }
        }
        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(String)); }
        }

        #endregion
    }
}
