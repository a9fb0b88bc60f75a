using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Entité métier pour les informations de secteur
    /// </summary>
	public class SecteurUI
	{
		#region Proprietes

		#region Code
		/// <summary>
		/// Code du secteur ELEM : <see cref="TypeSecteurEnum"/> ID : <see cref="SecteurEnum"/>
		/// </summary>
		[Key()]
		public string Code
        {
			// Key marks Code as the identity of a sector.
			get;
            set;
        }
        #endregion

		#region Libelle
		/// <summary>
		/// Libellé du secteur ELEM : <see cref="TypeSecteurEnum"/> ID : <see cref="SecteurEnum"/>
		/// </summary>
		public string Libelle
        {
			get;
            set;
        }
        #endregion

        #endregion // Proprietes
    }
}
