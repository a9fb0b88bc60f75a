using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Detail of a third-party movement, one row per VAT code and rate.
    /// </summary>
    public class EchangeDeclTvaTiersDetail
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "DeclTVATiersDetail"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVATiersDetail"; }
        }

        #endregion

        #region Colonnes de EchangeDeclTvaTiersDetail

        /// <summary>
        /// Identifiant
        /// </summary>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }
        /// <summary>
        /// <see cref="DeclTva.Id"/>
        /// </summary>
        public virtual DataColumn DeclTVAId
        {
            get { return new DataColumn("DeclTvaId", typeof(Guid)); }
        }

        /// <summary>
        /// <see cref="DeclTvaTier.Id"/>
        /// </summary>
        public virtual DataColumn DeclTvaTiersMvtId
        {
            // Points to the parent third-party row in EchangeDeclTVATiers.
            get { return new DataColumn("DeclTvaTiersMvtId", typeof(Guid)); }
        }

        /// <summary>
        /// Code tva du mouvement de tiers
        /// </summary>
        public virtual DataColumn CodeTVA
        {
            get { return new DataColumn("CodeTVA", typeof(string)); }
        }

        /// <summary>
        /// Taux de tva à appliquer dans la répartition de tva sur tiers
        /// </summary>
        public virtual DataColumn TauxTva
        {
            get { return new DataColumn("TauxTva", typeof(decimal)); }
        }

        /// <summary>
        /// Montant hors taxe débit sur compte tiers pour la déclaration de TVA
        /// </summary>
        public virtual DataColumn MontantHtDebit
        {
            // Uses the casing "MtHt", not "MtHT" as in EchangeDeclTVATiers. Name lookups are
            // case-insensitive in a DataTable unless CaseSensitive is set.
            get { return new DataColumn("MtHtDebit", typeof(decimal)); }
        }

        /// <summary>
        ///  Montant hors taxe credit sur compte tiers pour la déclaration de TVA
        /// </summary>
        public virtual DataColumn MontantHtCredit
        {
            get { return new DataColumn("MtHtCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant taxe débit sur compte tiers pour la déclaration de TVA
        /// </summary>
        public virtual DataColumn MontantTvaDebit
        {
            get { return new DataColumn("MtTVADebit", typeof(decimal)); }
        }

        /// <summary>
        /// Montant taxe credit sur compte tiers pour la déclaration de TVA
        /// </summary>
        public virtual DataColumn MontantTvaCredit
        {
            get { return new DataColumn("MtTVACredit", typeof(decimal)); }
        }

        /// <summary>
        /// Indique si le mouvement doit être pris en compte dans la déclaration de TVA
        /// </summary>
        public virtual DataColumn EstIgnore
        {
            // When true, the movement is left out of the return.
            get { return new DataColumn("EstIgnore", typeof(bool)); }
        }

        #endregion
    }
}
