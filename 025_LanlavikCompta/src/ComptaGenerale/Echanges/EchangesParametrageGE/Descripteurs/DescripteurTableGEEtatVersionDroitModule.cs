/*
 * Describes the GEEtatVersionDroitModule table, which lists module codes attached to a state
 * version. It has five typed columns, all of which form the primary key. The role overrides give
 * the base descriptor the perimeter, state code, state type and version number columns.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEEtatVersionDroitModule : DescriptionTableGEEtatVersion
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEEtatVersionDroitModule"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Every column property builds a new DataColumn when read.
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

        /// <summary>
        /// CodeModule is the only column beyond the version key, and it is a string.
        /// </summary>
        public virtual DataColumn CodeModule
        {
            get { return new DataColumn("CodeModule", typeof(string)); }
        }
        #endregion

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
                CodeModule
            };
        }

        /// <inheritdoc/>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key equals the field list, so each row is one module code for one version. A
            // version can hold several module codes, but not the same code twice.
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                NoVersion,
                CodeModule
            };
        }
        #endregion
    }
}
