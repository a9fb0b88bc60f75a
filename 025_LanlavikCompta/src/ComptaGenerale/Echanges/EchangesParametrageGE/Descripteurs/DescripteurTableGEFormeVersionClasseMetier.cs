/*
 * Describes the GEFormeVersionClasseMetier table, which lists string class names attached to a
 * form version, each with two iteration flags. It derives from DescriptionTableGEFormeVersion and
 * supplies the form code, perimeter, form type and version number role columns. Its key adds a
 * Guid Id to the version key, so a version can list several rows.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEFormeVersionClasseMetier : DescriptionTableGEFormeVersion
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEFormeVersionClasseMetier"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Each getter returns a newly created DataColumn.
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get { return new DataColumn("PerimetreId", typeof(Guid)); }
        }

        public virtual DataColumn TypeFormeId
        {
            get { return new DataColumn("TypeFormeId", typeof(short)); }
        }

        public virtual DataColumn GEFormeCode
        {
            get { return new DataColumn("GEFormeCode", typeof(string)); }
        }

        public virtual DataColumn NoVersion
        {
            get { return new DataColumn("NoVersion", typeof(string)); }
        }

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        public virtual DataColumn ClasseMetier
        {
            get { return new DataColumn("ClasseMetier", typeof(string)); }
        }

        /// <summary>
        /// EstIterable and EstIterableMultiPeriode are bool columns stored on each row. They are
        /// not part of the key.
        /// </summary>
        public virtual DataColumn EstIterable
        {
            get { return new DataColumn("EstIterable", typeof(bool)); }
        }

        public virtual DataColumn EstIterableMultiPeriode
        {
            get { return new DataColumn("EstIterableMultiPeriode", typeof(bool)); }
        }
        #endregion

        public override DataColumn DonnerColonneCodeForme()
        {
            return GEFormeCode;
        }

        public override DataColumn DonnerColonnePerimetreId()
        {
            return PerimetreId;
        }

        public override DataColumn DonnerColonneTypeForme()
        {
            return TypeFormeId;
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
                TypeFormeId,
                GEFormeCode,
                NoVersion,
                Id,
                ClasseMetier,
                EstIterable,
                EstIterableMultiPeriode
            };
        }

        /// <summary>
        /// Because the key uses Id rather than ClasseMetier, two rows of one version can carry the
        /// same class name, provided their Id values differ.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeFormeId,
                GEFormeCode,
                NoVersion,
                Id
            };
        }
        #endregion
    }
}
