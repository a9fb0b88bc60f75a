using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public class TransfPSDossierUI
    {
        #region Proprietes
        
		#region ListeInformationDossierLocal
		/// <summary>
		/// Informations sur les dossiers en local
		/// </summary>
        public List<InformationDossierLocal> ListeInformationDossierLocal
        {
			// The three lists are not initialized and stay null until assigned.
			get;
			set;
		}
		#endregion
		#region ListeInformationDossierServeur
		/// <summary>
		/// Informations sur les dossiers sur le serveur
		/// </summary>
        public List<InformationDossierServeur> ListeInformationDossierServeur
        {
			get;
			set;
		}
		#endregion
		#region ListeInformationDossierWT
        public List<InformationDossierWT> ListeInformationDossierWT
        {
			get;
			set;
		}

        #endregion
        #endregion
    }
}
