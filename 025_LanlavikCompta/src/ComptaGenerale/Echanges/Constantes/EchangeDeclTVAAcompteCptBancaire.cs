/*
 * Describes the exchange layout for rows linking a VAT deposit to bank accounts. Three string
 * properties give the table, container and entity names. Each column property builds a new typed
 * DataColumn on every read. Guid columns tie a row to its dossier, declaration, deposit and bank
 * account, and Prc is a decimal.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeDeclTVAAcompteCptBancaire
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "DeclTVAAcompteCptBancaire"; }
        }

        public virtual string NomConteneur
        {
            get { return "DeclTVAAcompteCptBancaire"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVAAcompteCptBancaire"; }
        }

        #endregion

        #region Colonnes de EchangeDeclTVAAcompteCptBancaire

        /// <summary>
        /// A DataColumn can belong to only one DataTable, so a fresh instance on each read lets a
        /// caller add it to any table without detaching it first.
        /// </summary>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }
        public virtual DataColumn DeclTVAId
        {
            get { return new DataColumn("DeclTVAId", typeof(Guid)); }
        }
        public virtual DataColumn DeclTVAAcompteId
        {
            get { return new DataColumn("DeclTVAAcompteId", typeof(Guid)); }
        }
        public virtual DataColumn CompteBancaireId
        {
            get { return new DataColumn("CompteBancaireId", typeof(Guid)); }
        }
        public virtual DataColumn Prc
        {
            get { return new DataColumn("Prc", typeof(decimal)); }
        }

        #endregion
    }
}
