/*
 * Plain settable data holder implementing IGedInterop: an identifier, GED source and viewer, title
 * prefix, exercice number, directory and a document container.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public class GedPieceJointeImport : IGedInterop
	{
		public Guid Identifiant { get; set; }
		public string GEDProvenance { get; set; }
		public string ViewerId { get; set; }
		public string PreTitre { get; set; }
		public int GEDExercice { get; set; }
		public string Repertoire { get; set; }
		public GedInteropEntityCollectionContainer Documents { get; set; }
	}
}
