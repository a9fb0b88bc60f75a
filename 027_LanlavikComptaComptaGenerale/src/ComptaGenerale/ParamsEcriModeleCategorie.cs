using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale
{
	/// <summary>
	/// Classe permettant de récupérer les paramétres de l'écran ParamsEcriModeleCategorie.
	/// </summary>
	public class ParamsEcriModeleCategorie
	{
        /// <summary>
        /// Gets or sets the dossierid.
        /// </summary>
        /// <value>
        /// The dossierid.
        /// </value>
		public Guid DossierId { get; set; }
	}
}
