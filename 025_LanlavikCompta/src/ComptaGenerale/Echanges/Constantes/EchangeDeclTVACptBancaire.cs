/*
 * Describes the exchange layout for rows tying a VAT declaration to bank accounts. Constant
 * strings give the table, container and entity names. The Guid key columns are DossierId,
 * DeclTVAId and CompteBancaireId, with an int DomaineId and a decimal Prc. Every getter returns a
 * new DataColumn, so reading a property twice yields two distinct objects.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeDeclTVACptBancaire
    {
        #region Implementation des membres de IEchange

        public virtual string NomTable
        {
            get { return "DeclTVACptBancaire"; }
        }

        public virtual string NomConteneur
        {
            get { return "DeclTVACptBancaire"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVACptBancaire"; }
        }

        #endregion

        #region Colonnes de EchangeDeclTVACptBancaire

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

        public virtual DataColumn CompteBancaireId
        {
            get { return new DataColumn("CompteBancaireId", typeof(Guid)); }
        }

        /// <summary>
        /// Pourcentage du compte bancaire dans la déclaration de TVA référencée
        /// </summary>
        public virtual DataColumn Prc
        {
            // Typing Prc as decimal keeps a value such as 33.33 exact, with no binary
            // floating-point rounding.
            get { return new DataColumn("Prc", typeof(decimal)); }
        }

        #endregion
    }
}
