/*
 * Holds a location's code, label and message as three plain strings; listing set before get
 * changes nothing about how the properties behave.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public class EmplacementDossierUI
    {
        #region Proprietes

        #region Code
        public string Code
        {
            set;
            get;
        }
		#endregion		
		
		#region Libelle
		public string Libelle
        {
            set;
            get;
        }
		#endregion		
		
		#region Message
		public string Message
        {
            set;
            get;
        }
		#endregion

		#endregion // Proprietes
    }
}
