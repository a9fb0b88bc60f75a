using Lanlavik.Compta.Common.ApplicationParametree.Commun;

using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Parameters of the add-branch dialog. ActionRetour receives the created branch together with
	/// a list of branches.
	/// </summary>
	public class ParamAjouterBrancheForm
	{
        /// <summary>
        /// Action de retour de la modale "Ajouter Branche
        /// </summary>
        public Action<ParamBranche, List<ParamBranche>> ActionRetour { get; set; }

        /// <summary>
        /// Contenu des informations à créer.
        /// </summary>
		public UIContenuArbre NouveauContenu { get; set; }
    }
}
