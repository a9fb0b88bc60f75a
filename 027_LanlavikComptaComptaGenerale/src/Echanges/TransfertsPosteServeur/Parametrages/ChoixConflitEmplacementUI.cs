/*
 * Records a Dossier, a Poste and a Serveur value as strings, along with the ModeResolutionConflit
 * chosen; ModeResolution starts at the enum's value 0.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public class ChoixConflitEmplacementUI
    {
        #region Proprietes

        #region Dossier
        public string Dossier
        {
            get;
            set;
        }
		#endregion

		#region Poste
		public string Poste
		{
			get;
			set;
		}
		#endregion

		#region Serveur
		public string Serveur
		{
			get;
			set;
		}
		#endregion

		#region ModeResolution
		public ModeResolutionConflit ModeResolution
		{
			get;
			set;
		}
		#endregion

		#endregion // Proprietes
	}
}
