using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe des paramètre de la modale 'AdministrerEcranTravailForm'
    /// </summary>
	public class ParamAdministrerEcranTravailForm
	{
        /// <summary>
        /// Ecran quia servie pour peupler la modale.
        /// </summary>
		public ParamEcran paramEcranTravail { get; set; }

        /// <summary>
        /// Action de MAJ de l'écran de travail
        /// </summary>
        public Action<ParamEcran> ActionRetour { get; set; }

        /// <summary>
        /// Indique si une création d'écran est réalisé.
        /// </summary>
        public bool EstNouvelEcran { get; set; }
	}
}
