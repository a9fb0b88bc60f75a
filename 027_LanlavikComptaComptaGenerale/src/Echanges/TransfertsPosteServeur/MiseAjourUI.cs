using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Entité métier pour les mises à jour de plan comptable
    /// </summary>
	public class MiseAjourUI
	{
		#region Proprietes

		#region Id
		/// <summary>
		/// Identifiant de la mise à jour
		/// </summary>
		[Key()]
		public string Id
        {
			// Key marks Id as the identity of an update entry.
			get;
            set;
        }
        #endregion
		#region MiseaJour
		/// <summary>
		/// Mise à jour du plan comptable
		/// </summary>
		public MiseAJour MiseaJour
        {
			get;
            set;
        }
        #endregion
		#region HistoriqueMiseAJour
		/// <summary>
		/// Historique des mises à jour
		/// </summary>
		public List<HistoMiseAJour> HistoriqueMiseAJour
        {
			// Not initialized; null until assigned.
			get;
            set;
        }
        #endregion

        #endregion // Proprietes
    }
}
