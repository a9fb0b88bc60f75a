/*
 * Describes the ModeReglementCollaboratif table with a Guid Id, a separate Guid IdFonctionnel and
 * four data columns, each getter returning a new DataColumn.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeModeReglementCollaboratif
    {
        #region table, entitÈ

        public virtual string NomTable
        {
            get { return "ModeReglementCollaboratif"; }
        }
        /// <summary>
        /// The container and entity names use the shorter ModeReglement stem rather than the table
        /// name, so code must take each one from its own property.
        /// </summary>
        public virtual string NomConteneur
        {
            get { return "ModeReglement"; }
        }
        public virtual string NomEntite
        {
            get { return "EntiteModeReglement"; }
        }

        #endregion

        #region données métier / identifiant

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(System.Guid)); }
        }
        #endregion

        #region colonne

        public virtual DataColumn TypeReglementId
        {
            get { return new DataColumn("TypeReglementId", typeof(int)); }
        }
        /// <summary>
        /// CurrencyId is stored as a string, not a number, so its values compare as text.
        /// </summary>
        public virtual DataColumn CurrencyId
        {
            get { return new DataColumn("CurrencyId", typeof(string)); }
        }
        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(string)); }
        }
        public virtual DataColumn NbReglement
        {
            get { return new DataColumn("NbReglement", typeof(bool)); }
        }
        public virtual DataColumn IdFonctionnel
        {
            get { return new DataColumn("IdFonctionnel", typeof(System.Guid)); }
        }
        #endregion
    }
}
