/*
 * Describes the layout of VAT declaration summary rows, with only a table name and an entity name
 * and no container name. The columns are an Id, Guid links to the declaration and to a declaration
 * code, a decimal rate, then twenty decimal amounts. The amounts form five groups of four:
 * movement, unpaid, previous unpaid, previous recap and recap. Each group holds VAT debit, VAT
 * credit, HT debit and HT credit, and every getter builds a new DataColumn when read.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeDeclTVASynthese
    {
        public virtual string NomTable
        {
            get { return "DeclTVASynthese"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDeclTVASynthese"; }
        }

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// The property is named DeclTVAId but the column it builds is spelled DeclTvaId, so code
        /// that finds columns by name must use the column string.
        /// </summary>
        public virtual DataColumn DeclTVAId
        {
            get { return new DataColumn("DeclTvaId", typeof(Guid)); }
        }

        public virtual DataColumn DeclTvaCodeId
        {
            get { return new DataColumn("DeclTvaCodeId", typeof(Guid)); }
        }

        public virtual DataColumn TauxTva
        {
            get { return new DataColumn("TauxTva", typeof(decimal)); }
        }

        /// <summary>
        /// From here on the property names spell out Montant while the column names use the Mt
        /// prefix with upper-case TVA or HT. For example, MontantTvaMvtDebit builds MtTVAMvtDebit.
        /// </summary>
        public virtual DataColumn MontantTvaMvtDebit
        {
            get { return new DataColumn("MtTVAMvtDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantTvaMvtCredit
        {
            get { return new DataColumn("MtTVAMvtCredit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtMvtDebit
        {
            get { return new DataColumn("MtHTMvtDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtMvtCredit
        {
            get { return new DataColumn("MtHTMvtCredit", typeof(decimal)); }
        }

        /// <summary>
        /// Each later group repeats this four-column pattern and inserts its tag after TVA or HT.
        /// Here the tag is NonRegle, as in MtTVANonRegleDebit.
        /// </summary>
        public virtual DataColumn MontantTvaNonRegleDebit
        {
            get { return new DataColumn("MtTVANonRegleDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantTvaNonRegleCredit
        {
            get { return new DataColumn("MtTVANonRegleCredit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtNonRegleDebit
        {
            get { return new DataColumn("MtHTNonRegleDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtNonRegleCredit
        {
            get { return new DataColumn("MtHTNonRegleCredit", typeof(decimal)); }
        }

        public virtual DataColumn MontantTvaNonReglePrecDebit
        {
            get { return new DataColumn("MtTVANonReglePrecDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantTvaNonReglePrecCredit
        {
            get { return new DataColumn("MtTVANonReglePrecCredit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtNonReglePrecDebit
        {
            get { return new DataColumn("MtHTNonReglePrecDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtNonReglePrecCredit
        {
            get { return new DataColumn("MtHTNonReglePrecCredit", typeof(decimal)); }
        }

        /// <summary>
        /// The previous-recap columns differ from the recap columns below only by the Prec tag. For
        /// example, MtTVARecapPrecDebit is paired with MtTVARecapDebit, so the two strings must
        /// stay distinct.
        /// </summary>
        public virtual DataColumn MontantTvaRecapPrecDebit
        {
            get { return new DataColumn("MtTVARecapPrecDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantTvaRecapPrecCredit
        {
            get { return new DataColumn("MtTVARecapPrecCredit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtRecapPrecDebit
        {
            get { return new DataColumn("MtHTRecapPrecDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtRecapPrecCredit
        {
            get { return new DataColumn("MtHTRecapPrecCredit", typeof(decimal)); }
        }

        public virtual DataColumn MontantTvaRecapDebit
        {
            get { return new DataColumn("MtTVARecapDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantTvaRecapCredit
        {
            get { return new DataColumn("MtTVARecapCredit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtRecapDebit
        {
            get { return new DataColumn("MtHTRecapDebit", typeof(decimal)); }
        }

        public virtual DataColumn MontantHtRecapCredit
        {
            get { return new DataColumn("MtHTRecapCredit", typeof(decimal)); }
        }
    }
}
