/*
 * Adds the step position to a module's progress: the 1-based index and the total count, as
 * ImportManager builds them. For the second of three modules at 40 percent, IndexEtapeCourante is
 * 2, NombreEtapes 3 and Pourcentage 40. PourcentageTotal supplies the 100 used as the progress
 * maximum.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public class ImportProgressionsEventArgs : ImportProgressionEventArgs
	{
		// attributs

		int _indexEtapeCourante;
		int _nombreEtapes;

		// accesseurs

		public static int PourcentageTotal
		{
			get { return 100; }
		}

		public int IndexEtapeCourante
		{
			get { return _indexEtapeCourante; }
		}

		public int NombreEtapes
		{
			get { return _nombreEtapes; }
		}

		// constructeurs
		public ImportProgressionsEventArgs(ImportModule importModule, int indexEtapeCourante, int nombreEtapes)
			: base(importModule, 0)
		{
			_indexEtapeCourante = indexEtapeCourante;
			_nombreEtapes = nombreEtapes;
		}

		public ImportProgressionsEventArgs(ImportModule importModule, int indexEtapeCourante, int nombreEtapes, int pourcentage)
			: this(importModule, indexEtapeCourante, nombreEtapes)
		{
			this.Pourcentage = pourcentage;
		}
	}
}
