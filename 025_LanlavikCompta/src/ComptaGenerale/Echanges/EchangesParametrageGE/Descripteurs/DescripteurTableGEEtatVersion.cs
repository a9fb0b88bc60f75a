/*
 * Describes the GEEtatVersion table, one row per version of a state. It has eleven typed columns:
 * status id, characteristic id, label, creation and modification dates, a millesime string and a
 * year count. The role overrides map perimeter, state code, state type and version number for the
 * base DescriptionTableGEEtatVersion. Its four key columns also open the keys of the condition,
 * criteria, recipient, expression and module-right descriptors here.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    public class DescripteurTableGEEtatVersion : DescriptionTableGEEtatVersion
    {
        #region Override du descripteur
        public override string Nom
        {
            get { return "GEEtatVersion"; }
        }

        #region Propriétés descriptives des colonnes
        /// <summary>
        /// Each getter returns a fresh, table-less DataColumn on each call.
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

        /// <summary>
        /// NoVersion is a string column, not a number. Any ordering of versions done on this column
        /// by the data layer is textual.
        /// </summary>
        public virtual DataColumn NoVersion
        {
            get { return new DataColumn("NoVersion", typeof(string)); }
        }

        public virtual DataColumn GEVersionStatutId
        {
            get { return new DataColumn("GEVersionStatutId", typeof(short)); }
        }

        public virtual DataColumn GEEtatCaracteristiqueId
        {
            get { return new DataColumn("GEEtatCaracteristiqueId", typeof(Guid)); }
        }

        public virtual DataColumn LibVersion
        {
            get { return new DataColumn("LibVersion", typeof(string)); }
        }

        public virtual DataColumn DtCreation
        {
            get { return new DataColumn("DtCreation", typeof(DateTime)); }
        }

        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(DateTime)); }
        }

        public virtual DataColumn Millesime
        {
            get { return new DataColumn("Millesime", typeof(string)); }
        }

        /// <summary>
        /// NbAnnee is the only int column here. Millesime, next to it, is stored as a string.
        /// </summary>
        public virtual DataColumn NbAnnee
        {
            get { return new DataColumn("NbAnnee", typeof(int)); }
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

        /// <summary>
        /// Returns a new NoVersion column each time. Callers should identify it by its name
        /// "NoVersion", not by the object reference.
        /// </summary>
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
                GEVersionStatutId,
                GEEtatCaracteristiqueId,
                LibVersion,
                DtCreation,
                DtModif,
                Millesime,
                NbAnnee
            };
        }

        /// <summary>
        /// Only the first four columns of DonnerListeChamp identify a version. The other seven are
        /// attributes of that version.
        /// </summary>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                PerimetreId,
                TypeEtatId,
                GEEtatCode,
                NoVersion
            };
        }
        #endregion
    }
}
