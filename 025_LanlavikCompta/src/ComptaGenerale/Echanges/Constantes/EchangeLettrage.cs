using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column catalogue for a matching (lettering) header. The lines it applies to are described by
    /// EchangeLettrageMouvement, which is linked back through LettrageId.
    /// </summary>
    public class EchangeLettrage
    {
        #region Public

        /// <summary>
        /// renvoi le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            get { return "Lettrage"; }
        }

        public virtual string NomConteneur
        {
            get { return "Lettrage"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteLettrage"; }
        }

        #region Colonnes

        /// <summary>
        /// Id de la table
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// Id du dossier
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// Id du domaine
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// Mode de lettrage
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ModeLettrageId
        {
            get { return new DataColumn("ModeLettrageId", typeof(int)); }
        }

        /// <summary>
        /// Code de lettrage
        /// </summary>
        public virtual DataColumn Code
        {
            // String matching code shared by every movement matched together.
            get { return new DataColumn("Code", typeof(System.String)); }
        }

        /// <summary>
        /// Date de valeur
        /// </summary>
        public virtual DataColumn DtValeur
        {
            get { return new DataColumn("DtValeur", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Date de modif
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Utilisateur qui a créé le lettrage
        /// </summary>
        public virtual DataColumn CollaCreation
        {
            get { return new DataColumn("CollaCreation", typeof(System.String)); }
        }

        /// <summary>
        /// Est ce que le lettrage est total ou partiel?
        /// </summary>
        public virtual DataColumn EstPartiel
        {
            // true for a partial match, where the matched amounts do not balance; false for a full
            // match.
            get { return new DataColumn("EstPartiel", typeof(System.Boolean)); }
        }

        #endregion

        #endregion
    }
}
