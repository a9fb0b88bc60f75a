/*
 * Wraps a document returned by the GED remoting service, in either the V2_01 or the V2_20 form,
 * behind one abstract type so callers can read its id, name, classification, stream and properties
 * without knowing the version. Each concrete subclass sets its version in its constructor,
 * forwards every property to the wrapped remoting document, and saves through that version's
 * production remoting service. `Existe` works on the shared `Proprietes` dictionary, so it behaves
 * the same for both versions. The static `Transformer` overloads convert remoting lists, filter
 * values and property dictionaries into each version's types.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Exceptions;
using Lanlavik.Runtime.Remoting;
using Lanlavik.GED.Remoting.V2_01;
using Lanlavik.GED.Remoting.V2_20;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using GedV201 = Lanlavik.GED.Remoting.V2_01;
using GedV220 = Lanlavik.GED.Remoting.V2_20;
using DocumentGedV201 = Lanlavik.GED.Remoting.V2_01.RemotingDocument;
using DocumentGedV220= Lanlavik.GED.Remoting.V2_20.RemotingDocument;
using VersionGedEnum = Lanlavik.CFGIP.General.Tiers.GED.VersionGed;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.GEDs.Commun
{
	/// <summary>
	/// Generic over the wrapped remoting document type; the abstract members are supplied by each
	/// version's subclass, and a save returns a fresh wrapper around the document the service sends
	/// back.
	/// </summary>
	public abstract class DocumentGed<TRemotingDocument>
	{
		/// <summary>
		/// Not set by the base constructor; it keeps its default value until the derived
		/// constructor assigns it.
		/// </summary>
		protected VersionGedEnum _version;
		protected TRemotingDocument _remontigDocument;

		public abstract System.Guid Id { get; }
		public abstract string LibelleWithExtension { get; }
		public abstract string ClassementCodeDossier { get; }
		public abstract string ClassementCodeSection { get; }
		public abstract string ClassementCheminSection { get; }
		public abstract Stream Flux { get; }
		public abstract Dictionary<string, object> Proprietes { get; }

		/// <summary>
		/// Saves a file under an explicit folder and section code.
		/// </summary>
		public abstract BusinessResult<DocumentGed<TRemotingDocument>> EnregistrerDocument (string codeDossier, string codeSection, FileInfo fileInfo, Dictionary<string, object> proprietes, DocumentGedFiltreDetail filtreDetailDocument);
		/// <summary>
		/// Saves against the classification and id of the document already wrapped.
		/// </summary>
		public abstract BusinessResult<DocumentGed<TRemotingDocument>> EnregistrerDocument (FileInfo fileInfo, Dictionary<string, object> proprietes, DocumentGedFiltreDetail filtreDetailDocument);

		public VersionGedEnum Version => _version;
		public TRemotingDocument RemontigDocument => _remontigDocument;

		protected DocumentGed (TRemotingDocument remontigDocument)
		{
			_remontigDocument = remontigDocument;
		}

		/// <summary>
		/// Tells whether the document's properties satisfy every requested pair. Strict mode needs
		/// each key present with an equal value. Loose mode also accepts a key the document lacks.
		/// Example with properties {A:1}: checking {A:1, B:2} gives false in strict mode (B
		/// missing) and true in loose mode; checking {A:2} gives false in both.
		/// </summary>
		public bool Existe (Dictionary<string, object> proprieteFacultatives, bool isRechercheStricte)
		{
			// With nothing to check, any document matches.
			if (proprieteFacultatives.IsEmpty ())
			{
				return true;
			}

			bool result = false;

			// The loop stops at the first failing pair, so the result reflects only the pairs
			// checked so far.
			foreach (KeyValuePair<string, object> propriete in proprieteFacultatives)
			{
				if (isRechercheStricte)
				{
					result = Proprietes.Contains (propriete);
				}
				else
				{
					// The left side is true when no property has this key. The right side needs
					// the same key with an equal value.
					result = Proprietes.Where (prop => string.Equals (prop.Key, propriete.Key)).IsEmpty ()
						|| Proprietes.Contains (propriete);
				}

				// A single mismatch decides the whole result.
				if (!result)
				{
					break;
				}
			}

			return result;
		}
	}

	public class DocumentGed201 : DocumentGed<DocumentGedV201>
	{
		/// <summary>
		/// Shared by all instances of the class and used only to resolve the service below.
		/// </summary>
		private static ObjectContext _objectContext = new ObjectContext(null);

		/// <summary>
		/// The service is looked up through the shared context on every access.
		/// </summary>
		private static GedV201.IProductionRemotingService ProductionRemotingService => _objectContext.InstanceFor<GedV201.IProductionRemotingService> (GedV201.GEDServiceDescription.ProductionDescription);
		public override System.Guid Id => RemontigDocument.Id;
		public override string LibelleWithExtension => RemontigDocument.LibelleWithExtension ();
		public override string ClassementCodeDossier => RemontigDocument.Classement.CodeDossier;
		public override string ClassementCodeSection => RemontigDocument.Classement.CodeSection;
		public override string ClassementCheminSection => RemontigDocument.Classement.CheminSection;
		public override Stream Flux => RemontigDocument.Fichier.Flux;
		public override Dictionary<string, object> Proprietes => RemontigDocument.Proprietes;

		public DocumentGed201 (DocumentGedV201 remontigDocument) : base(remontigDocument)
		{
			_version = VersionGedEnum.V2_01;
		}

		/// <summary>
		/// Wraps each remoting document in order into a new list; an empty input gives an empty
		/// list.
		/// </summary>
		public static List<DocumentGed<DocumentGedV201>> Transformer (IEnumerable<DocumentGedV201> liste)
		{
			List<DocumentGed<DocumentGedV201>> listeRetournee = new List<DocumentGed<DocumentGedV201>>();
			foreach (DocumentGedV201 doc in liste)
			{
				listeRetournee.Add(new DocumentGed201(doc));
			}

			return listeRetournee;
		}

		/// <summary>
		/// Maps each filter value to the V2_01 value of the same name.
		/// </summary>
		public static GedV201.RemotingFiltreDetailDocument Transformer (DocumentGedFiltreDetail filtreDetailDocument)
		{
			switch (filtreDetailDocument)
			{
				case DocumentGedFiltreDetail.AvecProprietes:
					{
						return GedV201.RemotingFiltreDetailDocument.AvecProprietes;
					}
				case DocumentGedFiltreDetail.Complet:
					{
						return GedV201.RemotingFiltreDetailDocument.Complet;
					}
				case DocumentGedFiltreDetail.CompletSansFlux:
					{
						return GedV201.RemotingFiltreDetailDocument.CompletSansFlux;
					}
				// Any filter value outside the three mapped values throws instead of picking a
				// default.
				default:
					throw new EnumException (filtreDetailDocument);
			}
		}

		/// <summary>
		/// Builds a new classification from the two codes and asks the service to store the file
		/// with the given properties and detail level.
		/// </summary>
		public override BusinessResult<DocumentGed<DocumentGedV201>> EnregistrerDocument (string codeDossier, string codeSection, FileInfo fileInfo, Dictionary<string, object> proprietes, DocumentGedFiltreDetail filtreDetailDocument)
		{
			BusinessResult<DocumentGed<DocumentGedV201>> resultBusiness = new BusinessResult<DocumentGed<DocumentGedV201>>();

			GedV201.RemotingPropriete remotingPropriete = new GedV201.RemotingPropriete(proprietes);
			GedV201.RemotingClassement remotingClassement = new GedV201.RemotingClassement(codeDossier, codeSection);
			// The service reports its messages through the out result, which is merged so that its
			// failures decide success here.
			DocumentGedV201 doc = ProductionRemotingService.EnregistrerDocument (remotingClassement, fileInfo, remotingPropriete, Transformer(filtreDetailDocument), null, out RemotingBusinessResult brlistePropr);
			resultBusiness.Merge(brlistePropr);

			// On failure, Value is left unset, so callers must check IsSuccess before reading it.
			if (resultBusiness.IsSuccess)
			{
				resultBusiness.Value = new DocumentGed201(doc);
			}

			return resultBusiness;
		}

		/// <summary>
		/// Reuses the wrapped document's own classification and passes its Id, so the save targets
		/// that existing document rather than a newly classified one.
		/// </summary>
		public override BusinessResult<DocumentGed<DocumentGedV201>> EnregistrerDocument (FileInfo fileInfo, Dictionary<string, object> proprietes, DocumentGedFiltreDetail filtreDetailDocument)
		{
			BusinessResult<DocumentGed<DocumentGedV201>> resultBusiness = new BusinessResult<DocumentGed<DocumentGedV201>>();

			GedV201.RemotingPropriete remotingPropriete = new GedV201.RemotingPropriete(proprietes);
			GedV201.RemotingClassement remotingClassement = RemontigDocument.Classement;

			// The returned document replaces nothing in this wrapper; the caller receives a
			// separate wrapper around it.
			DocumentGedV201 doc = ProductionRemotingService.EnregistrerDocument (Id, remotingClassement, fileInfo, remotingPropriete, Transformer(filtreDetailDocument), null, out RemotingBusinessResult brlistePropr);
			resultBusiness.Merge(brlistePropr);

			if (resultBusiness.IsSuccess)
			{
				resultBusiness.Value = new DocumentGed201(doc);
			}

			return resultBusiness;
		}
	}

	/// <summary>
	/// Mirrors the V2_01 wrapper with the V2_20 remoting types, and adds a conversion for property
	/// dictionaries.
	/// </summary>
	public class DocumentGed220 : DocumentGed<DocumentGedV220>
	{
		private static ObjectContext _objectContext = new ObjectContext (null);

		/// <summary>
		/// Resolved through this class's own static context on each access, separate from the V2_01
		/// one.
		/// </summary>
		private static GedV220.IProductionRemotingService ProductionRemotingService => _objectContext.InstanceFor<GedV220.IProductionRemotingService> (GedV220.GEDServiceDescription.ProductionDescription);
		public override System.Guid Id => RemontigDocument.Id;
		public override string LibelleWithExtension => RemontigDocument.LibelleWithExtension ();
		public override string ClassementCodeDossier => RemontigDocument.Classement.CodeDossier;
		public override string ClassementCodeSection => RemontigDocument.Classement.CodeSection;
		public override string ClassementCheminSection => RemontigDocument.Classement.CheminSection;
		public override Stream Flux => RemontigDocument.Fichier.Flux;
		public override Dictionary<string, object> Proprietes => RemontigDocument.Proprietes;

		public DocumentGed220 (DocumentGedV220 remontigDocument) : base (remontigDocument)
		{
			_version = VersionGedEnum.V2_20;
		}

		public static List<DocumentGed<DocumentGedV220>> Transformer (IEnumerable<DocumentGedV220> liste)
		{
			List<DocumentGed<DocumentGedV220>> listeRetournee = new List<DocumentGed<DocumentGedV220>> ();
			foreach (DocumentGedV220 doc in liste)
			{
				listeRetournee.Add (new DocumentGed220 (doc));
			}

			return listeRetournee;
		}

		public static GedV220.RemotingFiltreDetailDocument Transformer (DocumentGedFiltreDetail filtreDetailDocument)
		{
			switch (filtreDetailDocument)
			{
				case DocumentGedFiltreDetail.AvecProprietes:
					{
						return GedV220.RemotingFiltreDetailDocument.AvecProprietes;
					}
				case DocumentGedFiltreDetail.Complet:
					{
						return GedV220.RemotingFiltreDetailDocument.Complet;
					}
				case DocumentGedFiltreDetail.CompletSansFlux:
					{
						return GedV220.RemotingFiltreDetailDocument.CompletSansFlux;
					}
				default:
					throw new EnumException (filtreDetailDocument);
			}
		}

		/// <summary>
		/// Copies each key/value pair into a new V2_20 property set; because the source is a
		/// dictionary, the keys passed to Add are distinct.
		/// </summary>
		public static GedV220.RemotingPropriete Transformer(Dictionary<string, object> proprietes)
		{
            GedV220.RemotingPropriete remotingPropriete = new();
			foreach (var propriete in proprietes)
			{
				remotingPropriete.Add(propriete.Key, propriete.Value);
			}

			return remotingPropriete;
		}

		/// <summary>
		/// Same flow as the V2_01 save: new classification, service call, merged result, and a
		/// wrapper only on success.
		/// </summary>
		public override BusinessResult<DocumentGed<DocumentGedV220>> EnregistrerDocument (string codeDossier, string codeSection, FileInfo fileInfo, Dictionary<string, object> proprietes, DocumentGedFiltreDetail filtreDetailDocument)
		{
			BusinessResult<DocumentGed<DocumentGedV220>> resultBusiness = new BusinessResult<DocumentGed<DocumentGedV220>>();

			GedV220.RemotingPropriete remotingPropriete = new GedV220.RemotingPropriete(proprietes);
			GedV220.RemotingClassement remotingClassement = new GedV220.RemotingClassement(codeDossier, codeSection);
			DocumentGedV220 doc = ProductionRemotingService.EnregistrerDocument (remotingClassement, fileInfo, remotingPropriete, Transformer(filtreDetailDocument), null, out RemotingBusinessResult brlistePropr);
			resultBusiness.Merge(brlistePropr);

			if (resultBusiness.IsSuccess)
			{
				resultBusiness.Value = new DocumentGed220(doc);
			}

			return resultBusiness;
		}

		/// <summary>
		/// As in V2_01, this targets the existing document through its Id and current
		/// classification.
		/// </summary>
		public override BusinessResult<DocumentGed<DocumentGedV220>> EnregistrerDocument (FileInfo fileInfo, Dictionary<string, object> proprietes, DocumentGedFiltreDetail filtreDetailDocument)
		{
			BusinessResult<DocumentGed<DocumentGedV220>> resultBusiness = new BusinessResult<DocumentGed<DocumentGedV220>>();

			GedV220.RemotingPropriete remotingPropriete = new GedV220.RemotingPropriete(proprietes);
			GedV220.RemotingClassement remotingClassement = RemontigDocument.Classement;
			DocumentGedV220 doc = ProductionRemotingService.EnregistrerDocument (Id, remotingClassement, fileInfo, remotingPropriete, Transformer(filtreDetailDocument), null, out RemotingBusinessResult brlistePropr);
			resultBusiness.Merge(brlistePropr);

			if (resultBusiness.IsSuccess)
			{
				resultBusiness.Value = new DocumentGed220(doc);
			}

			return resultBusiness;
		}
	}
}
