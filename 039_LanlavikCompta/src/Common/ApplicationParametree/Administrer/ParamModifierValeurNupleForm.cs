/*
 * Parameter object carrying the selected Nuple and its perimeter label.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ParamModifierValeurNupleForm	
	{	
		public Nuple NupleSelectionne { get; set; }
		public string PerimetreLibelle { get; set; }
	}	
}	
