/*
 * Describes the dossier table of a Cynebex exchange: its table and container names, which are both
 * "Dossiers", its entity name, and three text fields numbered 1 to 3. As in the other
 * descriptions, each getter returns new objects and every member is virtual.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Table du dossier
    /// </summary>
    public class EchangeCynebexDossier
    {
        #region Fields

        public virtual string NomTable
        {
            get
            {
                return "Dossiers";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Dossiers";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteDossiers";
            }
        }

        /// <summary>
        /// Code du dossier
        /// </summary>
        public virtual DescriptionChampCynebex CodeDossier
        {
            get
            {
                // The code field is column 1 and the label is column 2. Each DataColumn is created
                // on every read, so it can be added to a fresh DataTable without clashing with an
                // earlier one.
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("CodeDossier", typeof(string)),
                    NumeroColonne = 1
                };
            }
        }

        /// <summary>
        /// Libellé du dossier
        /// </summary>
        public virtual DescriptionChampCynebex LibelleDossier
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("LibelleDossier", typeof(string)),
                    NumeroColonne = 2
                };
            }
        }

        /// <summary>
        /// Type du dossier
        /// </summary>
        public virtual DescriptionChampCynebex TypeDossier
        {
            get
            {
                return new DescriptionChampCynebex
                {
                    InfosChamp = new DataColumn("TypeDossier", typeof(string)),
                    NumeroColonne = 3
                };
            }
        }

        #endregion
    }
}
