using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Classe de paramètres de la fenêtre permettant de déplacer une branche dans l'arbre
    /// </summary>
	public class ParamDeplacerBrancheForm
	{
        /// <summary>
        /// Identifiant de l'arbre
        /// </summary>
        public Guid ArbreId { get; set; }
        /// <summary>
        /// Branche traitée
        /// </summary>
        public ParamBranche Branche { get; set; }

        /// <summary>
        /// Indique si la branche est dans un groupe de menu
        /// </summary>
        public bool BrancheEstDansGroupe { get; set; }

        /// <summary>
        /// Action Métier du déplacement
        /// </summary>
        public Action ActionDeplacement { get; set; }

        /// <summary>
        /// Liste des branches dans lequell on peut déplacer la branche.
        /// </summary>
        public List<ParamBranche> ListeParamBrancheCiblePossible { get; set; }


    }
}
