using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column catalogue for entry templates: one row per template line, with journal, part number,
    /// invoice number and amounts.
    /// </summary>
    public class EchangeEcritureModele
    {
        #region Public

        /// <summary>
        /// renvoi le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            get { return "EcritureModele"; }
        }

        public virtual string NomConteneur
        {
            get { return "EcritureModele"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteEcritureModele"; }
        }

        #region Colonnes

        /// <summary>
        /// Renvoi la colonne IdEcritureModele.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne IdEcritureModele</returns>
        public virtual DataColumn IdEcritureModele
        {
            // Guid template id; EcritureModeleDescriptionId links the line to the template
            // description it belongs to.
            get { return new DataColumn("IdEcritureModele", typeof(System.Guid)); }
        }

        /// <summary>
        /// Renvoi la colonne DomaineId.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne DomaineId</returns>
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// Renvoi la colonne DossierId.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne DossierId</returns>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(System.Guid)); }
        }

        /// <summary>
        /// Renvoi la colonne EcritureModeleDescriptionId.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne EcritureModeleDescriptionId</returns>
        public virtual DataColumn EcritureModeleDescriptionId
        {
            get { return new DataColumn("EcritureModeleDescriptionId", typeof(System.Guid)); }
        }

        /// <summary>
        /// Renvoi la colonne TypeDocId.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne TypeDocId</returns>
        public virtual DataColumn TypeDocId
        {
            get { return new DataColumn("TypeDocId", typeof(int)); }
        }

        /// <summary>
        /// Renvoi la colonne MasqueSaisieEcriId.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne MasqueSaisieEcriId</returns>
        public virtual DataColumn MasqueSaisieEcriId
        {
            get { return new DataColumn("MasqueSaisieEcriId", typeof(int)); }
        }

        /// <summary>
        /// Renvoi la colonne CompteContrePartie.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne CompteContrePartie</returns>
        public virtual DataColumn CompteContrePartie
        {
            // The offset account is kept as an account number string, not as a Guid id.
            get { return new DataColumn("CompteContrePartie", typeof(System.String)); }
        }

        /// <summary>
        /// Renvoi la colonne DatePiece.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne DatePiece</returns>
        public virtual DataColumn DatePiece
        {
            get { return new DataColumn("DatePiece", typeof(System.DateTime)); }
        }
        
        /// <summary>
        /// Renvoi la colonne CodeJournal.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne CodeJournal</returns>
        public virtual DataColumn CodeJournal
        {
            get { return new DataColumn("CodeJournal", typeof(System.String)); }
        }

        /// <summary>
        /// Renvoi la colonne LibelleEcriModele.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne LibelleEcriModele</returns>
        public virtual DataColumn LibelleEcriModele
        {
            get { return new DataColumn("LibelleEcriModele", typeof(System.String)); }
        }

        /// <summary>
        /// Renvoi la colonne MontantCredit.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne MontantCredit</returns>
        public virtual DataColumn MontantCredit
        {
            // Credit and debit are separate decimal columns; a line normally fills only one of
            // them, the other staying at zero or DBNull.
            get { return new DataColumn("MontantCredit", typeof(System.Decimal)); }
        }

        /// <summary>
        /// Renvoi la colonne MontantDebit.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne MontantDebit</returns>
        public virtual DataColumn MontantDebit
        {
            get { return new DataColumn("MontantDebit", typeof(System.Decimal)); }
        }

        /// <summary>
        /// Renvoi la colonne NoPiece.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne NoPiece</returns>
        public virtual DataColumn NoPiece
        {
            // Part and invoice numbers are strings, so leading zeros and letters are kept.
            get { return new DataColumn("NoPiece", typeof(System.String)); }
        }

        /// <summary>
        /// Renvoi la colonne NoFacture.
        /// </summary>
        /// <value></value>
        /// <returns>La colonne NoFacture</returns>
        public virtual DataColumn NoFacture
        {
            get { return new DataColumn("NoFacture", typeof(System.String)); }
        }

        #endregion

        #endregion
    }
}
