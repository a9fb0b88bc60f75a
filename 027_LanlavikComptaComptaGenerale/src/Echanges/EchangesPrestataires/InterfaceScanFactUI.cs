/*
 * Holds one fiscal-year identifier, one journal identifier and four export flags, all plain
 * auto-properties.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class InterfaceScanFactUI
    {
        #region Proprietes

        #region ExerciceId
        /// <summary>
        /// Non-nullable, so an unset value reads as Guid.Empty, which is how a missing year or
        /// journal must be detected.
        /// </summary>
        public Guid ExerciceId
        {
            get;
            set;
        }
        #endregion
        #region JournalId
        public Guid JournalId
        {
            get;
            set;
        }
        #endregion

        #region ExporterCompteTVAJournaux
        /// <summary>
        /// The four Exporter flags are independent and start false.
        /// </summary>
        public bool ExporterCompteTVAJournaux
        {
            get;
            set;
        }
        #endregion

        #region ExporterAutresDonneesCPT
        public bool ExporterAutresDonneesCPT
        {
            get;
            set;
        }
        #endregion

        #region ExporterAnalytique
        public bool ExporterAnalytique
        {
            get;
            set;
        }
        #endregion

        #region ExporterEcriture
        public bool ExporterEcriture
        {
            get;
            set;
        }
        #endregion
        #endregion

    }
}
