/*
 * Describes the GEEtatFormeCriteres table: its name, six typed columns and a five-column primary
 * key. It has the same layout as the condition table, with Criteres as the value column. The role
 * overrides map perimeter, state code, state type and version number onto the columns the base
 * descriptor expects.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEEtatFormeCriteres : DescriptionTableGEEtatVersion
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEEtatFormeCriteres"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Reading the property twice gives two distinct DataColumn objects with the same name and
        /// type. Nothing is cached between calls.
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

        public virtual DataColumn Criteres
        {
            get { return new DataColumn("Criteres", typeof(string)); }
        }
        #endregion

        /// <summary>
        /// Returns a fresh column each call, so reference equality with a column taken earlier from
        /// DonnerListeChamp never holds. Compare by ColumnName instead.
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
                Criteres
            };
        }

        /// <summary>
        /// Criteres is the only column outside the key. A row is identified by perimeter, state
        /// type, state code, version number and form id.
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
