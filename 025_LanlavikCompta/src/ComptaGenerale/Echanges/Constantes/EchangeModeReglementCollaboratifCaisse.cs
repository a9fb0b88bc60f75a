/*
 * Describes the ModeReglementCollaboratifCaisse table, with ModeReglementCaisse as its container,
 * and five columns built anew on each read. It has no Id column of its own.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeModeReglementCollaboratifCaisse
    {
        #region table, entitÈ

        public virtual string NomTable
        {
            get { return "ModeReglementCollaboratifCaisse"; }
        }
        public virtual string NomConteneur
        {
            get { return "ModeReglementCaisse"; }
        }
        public virtual string NomEntite
        {
            get { return "EntiteModeReglementCaisse"; }
        }

        #endregion

        #region colonne

        /// <summary>
        /// These columns come with DataColumn defaults, so Unique is false and AllowDBNull is true
        /// until a caller changes them, and no key is declared on the two Guid columns.
        /// </summary>
        public virtual DataColumn ModeReglementId
        {
            get { return new DataColumn("ModeReglementId", typeof(System.Guid)); }
        }
        public virtual DataColumn CaisseId
        {
            get { return new DataColumn("CaisseId", typeof(System.Guid)); }
        }
        public virtual DataColumn CodeCompte
        {
            get { return new DataColumn("CodeCompte", typeof(string)); }
        }
        public virtual DataColumn EstActif
        {
            get { return new DataColumn("EstActif", typeof(bool)); }
        }
        /// <summary>
        /// Ordre holds an int, while the other classes here name their order column NoOrdre.
        /// </summary>
        public virtual DataColumn Ordre
        {
            get { return new DataColumn("Ordre", typeof(int)); }
        }
        #endregion
    }
}
