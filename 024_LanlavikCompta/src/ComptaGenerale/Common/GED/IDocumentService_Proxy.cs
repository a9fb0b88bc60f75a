using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
	/// <summary>
	/// Takes the channel plumbing from SingleChannelProxyBase (CallMethod, the before/after hooks
	/// and OnExceptionCall are all inherited). This class only turns typed arguments into the
	/// ordered parameter list the channel receives and casts the reply back to the interface's
	/// return type.
	/// </summary>
	public class IDocumentService_Proxy : SingleChannelProxyBase, IDocumentService, IServiceBase
	{
		/// <summary>
		/// The caller, service provider and client context are handed unchanged to the base
		/// constructor; the proxy declares no fields of its own.
		/// </summary>
		public IDocumentService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// One of two methods with an out parameter. The flag travels as a parameter marked Out and
		/// is read back from that parameter object after the call, because a C# out argument cannot
		/// be passed by reference through the object-based CallMethod.
		/// </summary>
		public virtual BusinessResult<List<string>> AssocierListeDocumentPrListeEcriture(Guid dossierId, Guid exerciceId, List<string> listeFichier, IEnumerable<Journal> listeJournal, out bool documentEstAffecte)
		{
			// The same name literal is passed to BeforeCall, CallMethod and AfterCall. Renaming
			// the operation means changing all three, or they will no longer name the same
			// operation.
			BeforeCall("AssocierListeDocumentPrListeEcriture");
			try
			{
				// The loop header has no exit condition. The loop ends only by returning a result
				// or by rethrowing, so termination depends on OnExceptionCall eventually returning
				// false. count is 0 on the first attempt and rises by one per retry.
				for (int count = 0;;count++)
					try
					{
						// Assigned before the Out parameter object is built from it, because C#
						// forbids reading an out parameter before assignment. Each retry also
						// resets it to false.
						documentEstAffecte = false;
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_exerciceId = new SingleChannelCallParameter(exerciceId, typeof(Guid));
						var par_listeFichier = new SingleChannelCallParameter(listeFichier, typeof(List<string>));
						// Tagged as IEnumerable<Journal> rather than the argument's runtime type,
						// so the declared interface type is sent whatever concrete collection the
						// caller passes.
						var par_listeJournal = new SingleChannelCallParameter(listeJournal, typeof(IEnumerable<Journal>));
						var par_documentEstAffecte = new SingleChannelCallParameter(documentEstAffecte, typeof(bool), SingleChannelCallParameterModifier.Out);
						// The parameter objects carry no names, so their order here is the only
						// link to the interface signature: dossier, exercise, files, journals,
						// then the out flag.
						object result = CallMethod(typeof(IDocumentService), "AssocierListeDocumentPrListeEcriture", par_dossierId, par_exerciceId, par_listeFichier, par_listeJournal, par_documentEstAffecte);
						// Read back only after CallMethod returns. An exception from this unboxing
						// cast is caught below like a channel failure and goes through the same
						// retry decision.
						documentEstAffecte = (bool) par_documentEstAffecte.Value;
						return (BusinessResult<List<string>>) result;
					}
					catch (Exception e)
					{
						// OnExceptionCall receives the zero-based attempt number, for example 0 on
						// the first failure and 2 on the third, so it can cap retries. Returning
						// true starts a fresh attempt with newly built parameters. Returning false
						// rethrows the original exception, and the bare throw keeps its stack
						// trace.
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("AssocierListeDocumentPrListeEcriture");
			}
		}

		/// <summary>
		/// Same out-flag handling as the journal variant, with the journal list dropped from both
		/// the signature and the parameter list, so four parameters are sent instead of five.
		/// </summary>
		public virtual BusinessResult<List<string>> AssocierListeDocumentSansJournalPrListeEcriture(Guid dossierId, Guid exerciceId, List<string> listeFichier, out bool documentEstAffecte)
		{
			BeforeCall("AssocierListeDocumentSansJournalPrListeEcriture");
			try
			{
				for (int count = 0;;count++)
					try
					{
						// Same pre-assignment rule as the journal variant: the Out parameter
						// object below is built from this value.
						documentEstAffecte = false;
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_exerciceId = new SingleChannelCallParameter(exerciceId, typeof(Guid));
						var par_listeFichier = new SingleChannelCallParameter(listeFichier, typeof(List<string>));
						var par_documentEstAffecte = new SingleChannelCallParameter(documentEstAffecte, typeof(bool), SingleChannelCallParameterModifier.Out);
						object result = CallMethod(typeof(IDocumentService), "AssocierListeDocumentSansJournalPrListeEcriture", par_dossierId, par_exerciceId, par_listeFichier, par_documentEstAffecte);
						// The flag and the result always come from the same attempt, because both
						// are read after the single CallMethod call of that iteration.
						documentEstAffecte = (bool) par_documentEstAffecte.Value;
						return (BusinessResult<List<string>>) result;
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("AssocierListeDocumentSansJournalPrListeEcriture");
			}
		}

		/// <summary>
		/// Returns file names as strings. ChargerListeDocumentAssocie takes the same four kinds of
		/// arguments but returns Document objects instead.
		/// </summary>
		public virtual BusinessResult<List<string>> ChargerListeFichierAssocie(Guid dossierId, Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument origineDocument)
		{
			BeforeCall("ChargerListeFichierAssocie");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_identifiantEntite = new SingleChannelCallParameter(identifiantEntite, typeof(Guid));
						// Tagged Guid? explicitly because a null periodeId boxes to a null
						// reference, so its type could not be recovered from the value alone.
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid?));
						var par_origineDocument = new SingleChannelCallParameter(origineDocument, typeof(TypeAssociationDocument));
						return (BusinessResult<List<string>>) CallMethod(typeof(IDocumentService), "ChargerListeFichierAssocie", par_dossierId, par_identifiantEntite, par_periodeId, par_origineDocument);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ChargerListeFichierAssocie");
			}
		}

		/// <summary>
		/// Existence check keyed like the two loaders around it. The bool comes wrapped in
		/// BusinessResult, so callers read it from the result rather than receiving a bare bool.
		/// </summary>
		public virtual BusinessResult<bool> ExisteDocumentAssocie(Guid dossierId, Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociationDocument)
		{
			BeforeCall("ExisteDocumentAssocie");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_identifiantEntite = new SingleChannelCallParameter(identifiantEntite, typeof(Guid));
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid?));
						var par_typeAssociationDocument = new SingleChannelCallParameter(typeAssociationDocument, typeof(TypeAssociationDocument));
						return (BusinessResult<bool>) CallMethod(typeof(IDocumentService), "ExisteDocumentAssocie", par_dossierId, par_identifiantEntite, par_periodeId, par_typeAssociationDocument);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ExisteDocumentAssocie");
			}
		}

		public virtual BusinessResult<List<Document>> ChargerListeDocumentAssocie(Guid dossierId, Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociationDocument)
		{
			BeforeCall("ChargerListeDocumentAssocie");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_identifiantEntite = new SingleChannelCallParameter(identifiantEntite, typeof(Guid));
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid?));
						var par_typeAssociationDocument = new SingleChannelCallParameter(typeAssociationDocument, typeof(TypeAssociationDocument));
						return (BusinessResult<List<Document>>) CallMethod(typeof(IDocumentService), "ChargerListeDocumentAssocie", par_dossierId, par_identifiantEntite, par_periodeId, par_typeAssociationDocument);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ChargerListeDocumentAssocie");
			}
		}

		/// <summary>
		/// Seven arguments, sent in declaration order. The two trailing flags are both bool, so
		/// swapping them in the CallMethod argument list would still compile and cast, but would
		/// send each value in the other's position.
		/// </summary>
		public virtual BusinessResult<List<Document>> EnregistrerAssociationDocument(Guid dossierId, Guid entiteId, Guid? periodeId, TypeAssociationDocument typeAssociation, List<Document> listeDocument, bool estEnregLienDemande, bool estAjoutSansSuppression)
		{
			BeforeCall("EnregistrerAssociationDocument");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_entiteId = new SingleChannelCallParameter(entiteId, typeof(Guid));
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid?));
						var par_typeAssociation = new SingleChannelCallParameter(typeAssociation, typeof(TypeAssociationDocument));
						var par_listeDocument = new SingleChannelCallParameter(listeDocument, typeof(List<Document>));
						var par_estEnregLienDemande = new SingleChannelCallParameter(estEnregLienDemande, typeof(bool));
						var par_estAjoutSansSuppression = new SingleChannelCallParameter(estAjoutSansSuppression, typeof(bool));
						return (BusinessResult<List<Document>>) CallMethod(typeof(IDocumentService), "EnregistrerAssociationDocument", par_dossierId, par_entiteId, par_periodeId, par_typeAssociation, par_listeDocument, par_estEnregLienDemande, par_estAjoutSansSuppression);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("EnregistrerAssociationDocument");
			}
		}

		/// <summary>
		/// Unlike EnregistrerAssociationDocument, periodeId here is a non-nullable Guid. Documents
		/// are referenced by an id list, and the association type is placed last rather than
		/// fourth.
		/// </summary>
		public virtual BusinessResult<List<Document>> EnregistrerAssociationDocumentBannette(Guid dossierId, Guid entiteId, Guid periodeId, List<Guid> listeDocumentBannetteId, TypeAssociationDocument typeAssociation)
		{
			BeforeCall("EnregistrerAssociationDocumentBannette");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_entiteId = new SingleChannelCallParameter(entiteId, typeof(Guid));
						// Tagged typeof(Guid), not Guid?, matching this method's non-nullable
						// period parameter.
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid));
						var par_listeDocumentBannetteId = new SingleChannelCallParameter(listeDocumentBannetteId, typeof(List<Guid>));
						var par_typeAssociation = new SingleChannelCallParameter(typeAssociation, typeof(TypeAssociationDocument));
						return (BusinessResult<List<Document>>) CallMethod(typeof(IDocumentService), "EnregistrerAssociationDocumentBannette", par_dossierId, par_entiteId, par_periodeId, par_listeDocumentBannetteId, par_typeAssociation);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("EnregistrerAssociationDocumentBannette");
			}
		}

		/// <summary>
		/// Keyed only by dossier and exercise, with no entity, period or association type, so two
		/// parameters are sent.
		/// </summary>
		public virtual BusinessResult<List<string>> ListerDocumentsComptaGeneralePourExercice(Guid dossierId, Guid exerciceId)
		{
			BeforeCall("ListerDocumentsComptaGeneralePourExercice");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_exerciceId = new SingleChannelCallParameter(exerciceId, typeof(Guid));
						return (BusinessResult<List<string>>) CallMethod(typeof(IDocumentService), "ListerDocumentsComptaGeneralePourExercice", par_dossierId, par_exerciceId);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ListerDocumentsComptaGeneralePourExercice");
			}
		}

		/// <summary>
		/// Returns the non-generic BusinessResult, which carries no payload. domaineId is an int
		/// sent ahead of the dossier id.
		/// </summary>
		public virtual BusinessResult DetacherDocument(int domaineId, Guid dossierId, Guid documentId, TypeAssociationDocument typeAssociationDocument, Guid entiteId)
		{
			BeforeCall("DetacherDocument");
			try
			{
				for (int count = 0;;count++)
					try
					{
						// Tagged typeof(int). The only other int parameter in this proxy is the
						// same domaineId in SupprimerListeDocumentSiAucuneAssociationEntite.
						var par_domaineId = new SingleChannelCallParameter(domaineId, typeof(int));
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_documentId = new SingleChannelCallParameter(documentId, typeof(Guid));
						var par_typeAssociationDocument = new SingleChannelCallParameter(typeAssociationDocument, typeof(TypeAssociationDocument));
						var par_entiteId = new SingleChannelCallParameter(entiteId, typeof(Guid));
						return (BusinessResult) CallMethod(typeof(IDocumentService), "DetacherDocument", par_domaineId, par_dossierId, par_documentId, par_typeAssociationDocument, par_entiteId);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("DetacherDocument");
			}
		}

		/// <summary>
		/// The only call with a single argument, keyed by a string reference rather than a Guid.
		/// The explicit typeof(string) keeps the parameter typed even when referenceId is null.
		/// </summary>
		public virtual BusinessResult<string> ChargerUrlDocument(string referenceId)
		{
			BeforeCall("ChargerUrlDocument");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_referenceId = new SingleChannelCallParameter(referenceId, typeof(string));
						return (BusinessResult<string>) CallMethod(typeof(IDocumentService), "ChargerUrlDocument", par_referenceId);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ChargerUrlDocument");
			}
		}

		/// <summary>
		/// Looks a document up by file name within a dossier and a non-nullable period, and returns
		/// a single Document wrapped in BusinessResult.
		/// </summary>
		public virtual BusinessResult<Document> ObtenirDocumentEnLigneParNomFichier(Guid dossierId, Guid periodeId, string nomFichier)
		{
			BeforeCall("ObtenirDocumentEnLigneParNomFichier");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid));
						var par_nomFichier = new SingleChannelCallParameter(nomFichier, typeof(string));
						return (BusinessResult<Document>) CallMethod(typeof(IDocumentService), "ObtenirDocumentEnLigneParNomFichier", par_dossierId, par_periodeId, par_nomFichier);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ObtenirDocumentEnLigneParNomFichier");
			}
		}

		/// <summary>
		/// Returns Guids wrapped in BusinessResult instead of Document objects. Arguments go in the
		/// order dossier, bannette ids, association type, entity, period, flag, which differs from
		/// the order in EnregistrerAssociationDocumentBannette.
		/// </summary>
		public virtual BusinessResult<List<Guid>> AttacherListeDocumentDepuisBannette(Guid dossierId, List<Guid> listeDocumentBannetteId, TypeAssociationDocument typeAssociationDocument, Guid entiteId, Guid periodeId, bool doitEnregistrerLienEntite)
		{
			BeforeCall("AttacherListeDocumentDepuisBannette");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_listeDocumentBannetteId = new SingleChannelCallParameter(listeDocumentBannetteId, typeof(List<Guid>));
						var par_typeAssociationDocument = new SingleChannelCallParameter(typeAssociationDocument, typeof(TypeAssociationDocument));
						var par_entiteId = new SingleChannelCallParameter(entiteId, typeof(Guid));
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid));
						var par_doitEnregistrerLienEntite = new SingleChannelCallParameter(doitEnregistrerLienEntite, typeof(bool));
						return (BusinessResult<List<Guid>>) CallMethod(typeof(IDocumentService), "AttacherListeDocumentDepuisBannette", par_dossierId, par_listeDocumentBannetteId, par_typeAssociationDocument, par_entiteId, par_periodeId, par_doitEnregistrerLienEntite);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("AttacherListeDocumentDepuisBannette");
			}
		}

		/// <summary>
		/// Fetches Document objects by an explicit id list within a dossier and period.
		/// </summary>
		public virtual BusinessResult<List<Document>> ChargerListeDocument(Guid dossierId, Guid periodeId, List<Guid> listeDocumentId)
		{
			BeforeCall("ChargerListeDocument");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid));
						var par_listeDocumentId = new SingleChannelCallParameter(listeDocumentId, typeof(List<Guid>));
						return (BusinessResult<List<Document>>) CallMethod(typeof(IDocumentService), "ChargerListeDocument", par_dossierId, par_periodeId, par_listeDocumentId);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ChargerListeDocument");
			}
		}

		/// <summary>
		/// Shares the int domaineId and the payload-less BusinessResult with DetacherDocument. The
		/// id list is forwarded as is; no filtering on remaining associations happens in the proxy.
		/// </summary>
		public virtual BusinessResult SupprimerListeDocumentSiAucuneAssociationEntite(int domaineId, Guid dossierId, List<Guid> listeDocumentId)
		{
			BeforeCall("SupprimerListeDocumentSiAucuneAssociationEntite");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_domaineId = new SingleChannelCallParameter(domaineId, typeof(int));
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_listeDocumentId = new SingleChannelCallParameter(listeDocumentId, typeof(List<Guid>));
						return (BusinessResult) CallMethod(typeof(IDocumentService), "SupprimerListeDocumentSiAucuneAssociationEntite", par_domaineId, par_dossierId, par_listeDocumentId);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("SupprimerListeDocumentSiAucuneAssociationEntite");
			}
		}

		/// <summary>
		/// Checks by document Guid, whereas ExisteDocument below checks by string reference within
		/// the same dossier.
		/// </summary>
		public virtual BusinessResult<bool> ExisteDocumentEnBdd(Guid dossierId, Guid documentId)
		{
			BeforeCall("ExisteDocumentEnBdd");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_documentId = new SingleChannelCallParameter(documentId, typeof(Guid));
						return (BusinessResult<bool>) CallMethod(typeof(IDocumentService), "ExisteDocumentEnBdd", par_dossierId, par_documentId);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ExisteDocumentEnBdd");
			}
		}

		public virtual BusinessResult<bool> ExisteDocument(Guid dossierId, string referenceId)
		{
			BeforeCall("ExisteDocument");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_referenceId = new SingleChannelCallParameter(referenceId, typeof(string));
						return (BusinessResult<bool>) CallMethod(typeof(IDocumentService), "ExisteDocument", par_dossierId, par_referenceId);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ExisteDocument");
			}
		}

		/// <summary>
		/// The only method here whose reply is cast to a bare List&lt;Document&gt; rather than a
		/// BusinessResult, so the caller gets the list directly with no result wrapper around it.
		/// </summary>
		public virtual List<Document> ObtenirListeCompleteDocumentsAssocies(Guid dossierId, Guid entiteId, Guid periodeId, List<Guid> listeDocumentBannetteId, TypeAssociationDocument typeAssociationDocument)
		{
			BeforeCall("ObtenirListeCompleteDocumentsAssocies");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_entiteId = new SingleChannelCallParameter(entiteId, typeof(Guid));
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid));
						var par_listeDocumentBannetteId = new SingleChannelCallParameter(listeDocumentBannetteId, typeof(List<Guid>));
						var par_typeAssociationDocument = new SingleChannelCallParameter(typeAssociationDocument, typeof(TypeAssociationDocument));
						// The cast is the only difference from the other methods; CallMethod is
						// invoked the same way with the interface type, name and positional
						// parameters.
						return (List<Document>) CallMethod(typeof(IDocumentService), "ObtenirListeCompleteDocumentsAssocies", par_dossierId, par_entiteId, par_periodeId, par_listeDocumentBannetteId, par_typeAssociationDocument);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("ObtenirListeCompleteDocumentsAssocies");
			}
		}

		/// <summary>
		/// Same argument set as EnregistrerAssociationDocument, except that the two trailing flags
		/// become the single ajoutBannette flag. periodeId stays nullable and is tagged Guid?.
		/// </summary>
		public virtual BusinessResult<List<Document>> MettreAJourAssociationDocumentEntite(Guid dossierId, Guid entiteId, Guid? periodeId, TypeAssociationDocument typeAssociation, List<Document> listeDocument, bool ajoutBannette)
		{
			BeforeCall("MettreAJourAssociationDocumentEntite");
			try
			{
				for (int count = 0;;count++)
					try
					{
						var par_dossierId = new SingleChannelCallParameter(dossierId, typeof(Guid));
						var par_entiteId = new SingleChannelCallParameter(entiteId, typeof(Guid));
						var par_periodeId = new SingleChannelCallParameter(periodeId, typeof(Guid?));
						var par_typeAssociation = new SingleChannelCallParameter(typeAssociation, typeof(TypeAssociationDocument));
						var par_listeDocument = new SingleChannelCallParameter(listeDocument, typeof(List<Document>));
						var par_ajoutBannette = new SingleChannelCallParameter(ajoutBannette, typeof(bool));
						return (BusinessResult<List<Document>>) CallMethod(typeof(IDocumentService), "MettreAJourAssociationDocumentEntite", par_dossierId, par_entiteId, par_periodeId, par_typeAssociation, par_listeDocument, par_ajoutBannette);
					}
					catch (Exception e)
					{
						// A retry rebuilds all six parameter objects from the method's arguments
						// rather than reusing those of the failed attempt.
						if (OnExceptionCall(e, count))
							continue;
						else
							throw;
					}
			}
			finally
			{
				AfterCall("MettreAJourAssociationDocumentEntite");
			}
		}
	}
}
