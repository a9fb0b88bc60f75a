/*
 * Parameter object for duplicating tuple values between periods: general and agricultural period
 * lists, one period to exclude and whether it belongs to the agricultural plan, a callback
 * receiving values and a flag, a label and an availability flag.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ParamDupliquerListeForm	
	{	
		public List<UIInstanceNuplePeriode> ListePeriodeGeneral { get; set; }
		public List<UIInstanceNuplePeriode> ListePeriodeAgricole { get; set; }
		public UIInstanceNuplePeriode PeriodeAExclure { get; set; }
		public bool EstPlanComptaleAgricolePeriodeAExclure { get; set; }
		public System.Action<IList<UIInstanceNupleValeur>,bool > MethodeRetour { get; set; }
		public string NupleLibelle { get; set; }
		public bool PlanComptableAgricoleDisponible { get; set; }
	}	
}
