/*
 * Carries what a modal needs to work on one branch placed in several trees, plus a callback that
 * hands back a list of Guid identifiers.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ParamAjouterBranchePlusieursArbre
	{
		public ParamBranche ParamBrancheATraiter { get; set; }
		public Action<List<Guid>> ActionRetour { get; set; }
		public string TitreFenetre { get; set; }
		public List<ParamBrancheDansArbre> ListeParamBrancheDansArbre { get; set; }
	}
}
