/*
 * Carries the module reporting progress and its percentage, 0 when none is given. The setter is
 * protected so the derived multi-step arguments can set the percentage after chaining
 * constructors.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public class ImportProgressionEventArgs : EventArgs
	{
		// attributs

		ImportModule _importModule;
		int _pourcentage;

		// accesseurs

		public ImportModule ImportModule
		{
			get { return _importModule; }
		}

		public int Pourcentage
		{
			get { return _pourcentage; }
			protected set { _pourcentage = value; }
		}

		// constructeurs

		public ImportProgressionEventArgs(ImportModule importModule, int pourcentage)
		{
			_importModule = importModule;
			_pourcentage = pourcentage;
		}

		public ImportProgressionEventArgs(ImportModule importModule)
		{
			_importModule = importModule;
			_pourcentage = 0;
		}
	}
}
