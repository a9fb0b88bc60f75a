using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe des paramètre de la modale "AdministrerEcranDevForm"
    /// </summary>
	public class ParamAdministrerEcranDevForm
	{
        /// <summary>
        /// Liste des écrans ayant été sélectionnés pour le développement.
        /// </summary>
		public IEnumerable<ParamEcran> listeParamEcranDev { get; set; }

        /// <summary>
        /// Action de retour de la modale 
        /// A agir sur la liste des écrans. ( En base)
        /// </summary>
        public Action<IEnumerable<ParamEcran>, IEnumerable<ParamEcran>, IEnumerable<Guid>> ActionRetour { get; set; }
	}
}
