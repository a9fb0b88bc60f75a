/*
 * Event data for a menu change: an optional menu id plus a tree list.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class MenuModifieEventArgs : EventArgs
	{
		public Guid? MenuId { get; set; }

		public List<ParamArbre> ListeArbre { get; set; }
	}
}
