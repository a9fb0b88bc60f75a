/*
 * Describes the GEEtatFormeCondition table as typed ADO.NET columns: its name, six columns, and
 * which of them make up the primary key. The role overrides hand the base descriptor the
 * perimeter, state code, state type and version number columns. DonnerListeChamp gives the full
 * column set and DonnerListeChampClePrimaire gives the key subset.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEEtatFormeCondition : DescriptionTableGEEtatVersion
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEEtatFormeCondition"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Each column getter builds a new DataColumn on every read. The instance returned belongs
        /// to no table yet, so it can be added to any new DataTable.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get { return new DataColumn("PerimetreId", typeof(Guid)); }
        }

        public virtual DataColumn TypeEtatId
        {
            get { return new DataColumn("TypeEtatId", typeof(short)); }
        }

        public virtual DataColumn GEEtatCode
        {
            get { return new DataColumn("GEEtatCode", typeof(string)); }
        }

        public virtual DataColumn NoVersion
        {
            get { return new DataColumn("NoVersion", typeof(string)); }
        }

        public virtual DataColumn GEEtatFormeId
        {
            get { return new DataColumn("GEEtatFormeId", typeof(Guid)); }
        }

        public virtual DataColumn Condition
        {
            get { return new DataColumn("Condition", typeof(string)); }
        }
        #endregion

        /// <summary>
        /// The column returned here is a different instance from the one placed in
        /// DonnerListeChamp's list. Matching the two must go by ColumnName, not by reference.
        /// </summary>
        public override DataColumn DonnerColonnePerimetreId()
        {
            return PerimetreId;
        }

        public override DataColumn DonnerColonneCodeEtat()
        {
            return GEEtatCode;
        }

        public override DataColumn DonnerColonneTypeEtat()
        {
            return TypeEtatId;
        }

        public override DataColumn DonnerColonneNoVersion()
        {
            return NoVersion;
        }

        public override List<DataColumn> DonnerListeChamp()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                NoVersion,
                GEEtatFormeId,
                Condition
            };
        }

        /// <summary>
        /// The key is the first five columns of DonnerListeChamp, in the same order. Only Condition
        /// is left out, so a unique key allows one condition value per form of a given state
        /// version.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                NoVersion,
                GEEtatFormeId
            };
        }
        #endregion
    }
}
