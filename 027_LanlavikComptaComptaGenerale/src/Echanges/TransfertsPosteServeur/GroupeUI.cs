/*
 * Holds a group code and label; Code carries the [Key] attribute, and both strings start null.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
	public class GroupeUI
	{
		#region Proprietes

		#region Code
		[Key()]		
		public string Code
        {
			get;
            set;
        }
        #endregion
		#region Libelle
		
		public string Libelle
        {
			get;
            set;
        }
        #endregion

        #endregion // Proprietes
	}
}
