/*
 * Event data for the dependent document viewer: the domain, folder, entity, optional period,
 * association type and calling module that its handler copies into the shared context.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne
{
	public class VisualisationDocEnLigneDependantEventArgs : EventArgs
	{
		public int DomaineId { get; set; }

		public Guid DossierId { get; set; }

		public Guid EntiteId { get; set; }

		public Guid? PeriodeId { get; set; }

		public TypeAssociationDocument TypeAssociation { get; set; }

		public GEDModuleAppelant ModuleAppelant { get; set; }
	}
}
