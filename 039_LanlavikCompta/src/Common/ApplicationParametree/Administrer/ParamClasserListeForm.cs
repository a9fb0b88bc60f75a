/*
 * Parameter object for the list-classing screen: menu category contents, a callback returning an
 * optional Guid, a parent-editing flag and a category id.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class ParamClasserListeForm	
	{	
		public List<ContenuMenuCategorie> listeContenuMenuCategorieParam { get; set; }
		public Action<Guid?> ActionRetour { get; set; }
		public bool ModuleParentEnCoursDeModif { get; set; }
	public Guid? IdProcessusCategorie { get; set; }


		public ParamClasserListeForm() { }

	}	
}	
