using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Informations du dossier courant
    /// </summary>
    public class ExportFichierFECUI
    {
        #region Proprietes

        #region DtDebut
        /// <summary>
        /// Période de début
        /// </summary>
		public DateTime DtDebut
        {
            // No rule here keeps DtDebut on or before DtFin.
            get;
            set;
        }
        #endregion

        #region DtFin
        /// <summary>
        /// Période de fin
        /// </summary>
		public DateTime DtFin
        {
            get;
            set;
        }
        #endregion

        #region Repertoire
        /// <summary>
        /// Code du répertoire sélectionné
        /// </summary>
        public string Repertoire
        {
            get;
            set;
        }
        #endregion
        #region DossierId

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId
        {
            // Guid.Empty when not set.
            get;
            set;
        }
        #endregion

        #endregion // Proprietes

    }
}
