/*
 * Parameter object for the period tuple administration screen: the period instances, a read-only
 * flag, a callback receiving three lists back, and a callback receiving an optional application
 * date.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ParamAdministrerPeriodeNupleForm	
	{	
		public IList<UIInstanceNuplePeriode> ListeInstanceNuplePeriode { get; set; } 	
		public bool EstModeConsultation { get; set; }   
		public Action<IList<UIInstanceNuplePeriode>,IList<UIInstanceNuplePeriode>,IList<UIInstanceNuplePeriode>> MethodeRetour { get; set; }  
		public Action<DateTime?> MethodeSelectionDateApplication { get; set; }	
		public ParamAdministrerPeriodeNupleForm() { }
	}	
}	
