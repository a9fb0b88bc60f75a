/*
 * Forwards each IParamProgTravailService operation to the inner interface held by
 * ServiceProxyBase, and wraps every forwarded call in the same bracket-and-retry sequence. Each
 * method first calls BeforeCall with its own name. It then calls the matching inner method in a
 * loop. When that call throws, OnExceptionCall receives the exception and the number of retries
 * granted so far, and it decides whether to call again or let the exception propagate. AfterCall
 * with the same name runs in a finally block once the loop returns or throws. Arguments and
 * results pass through unchanged, and the class adds no state of its own to what the base holds.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Adapts the IParamProgTravailService contract that callers use to the
    /// IParamProgTravailServiceDynamic_ForWCF interface of the base proxy. Every method here calls
    /// an inner method with the same name and the same arguments. The methods are virtual, so a
    /// subclass can replace the wrapping for a single operation.
    /// </summary>
    public class ParamProgTravailServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IParamProgTravailServiceDynamic_ForWCF>, IParamProgTravailService
    {

	#region Constructeurs

	/// <summary>
	/// Passes the endpoint configuration name, the configuration file, the client context and the
	/// service provider straight to the base, which does all the setup. This constructor adds
	/// nothing of its own.
	/// </summary>
	public ParamProgTravailServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
	    : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{ }
	#endregion

	#region Méthodes

	// ChargerListeBrancheAvecPrecedentIdentique
	public virtual BusinessResult<List<ParamBrancheLeger>> ChargerListeBrancheAvecPrecedentIdentique(Guid perimetreId)
	{
	    // BeforeCall sits outside the try block. If it throws, the inner method is never called
	    // and AfterCall is not reached for this operation.
	    BeforeCall("ChargerListeBrancheAvecPrecedentIdentique");
	    // Counts retries already granted, not calls made. The first call runs with attempts at 0.
	    // After one failure that OnExceptionCall accepts, attempts becomes 1 before the second
	    // call.
	    Int32 attempts = 0;
	    try
	    {
		// The loop ends only by a successful return or by a rethrow. How many times it repeats is
		// decided entirely by OnExceptionCall.
		while (true)
		{
		    try
		    {
			// Returning from inside the try still runs the finally block. AfterCall therefore runs
			// after the inner call has produced its result and before the caller receives it.
			return InnerInterface.ChargerListeBrancheAvecPrecedentIdentique(perimetreId);
		    }
		    catch (Exception ex)
		    {
			// Example: the first call fails and OnExceptionCall(ex, 0) returns true, so attempts
			// becomes 1 and the call repeats. If the second call also fails and
			// OnExceptionCall(ex, 1) returns false, the bare throw rethrows that second exception
			// with its original stack trace.
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		// Runs once per public call, whether the operation succeeded at once, succeeded after
		// retries or ended with a rethrown exception.
		AfterCall("ChargerListeBrancheAvecPrecedentIdentique");
	    }
	}

	// ChargerListeNumeroVersion
	public virtual BusinessResult<List<string>> ChargerListeNumeroVersion(Guid progTravailId, Int32 progTravailDomainId)
	{
	    // Follows the same pattern as the method above. The operation name is a string literal
	    // repeated in BeforeCall and AfterCall, so renaming the method means updating both
	    // literals to keep the pair matching.
	    BeforeCall("ChargerListeNumeroVersion");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// Both identifiers go to the inner method in the order they arrive. The adapter
			// performs no checks on either value.
			return InnerInterface.ChargerListeNumeroVersion(progTravailId, progTravailDomainId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerListeNumeroVersion");
	    }
	}

	// ChargerListeVersion
	public virtual BusinessResult<List<VersionProgTravail>> ChargerListeVersion(Guid progTravailId, Int32 progTravailDomainId)
	{
	    BeforeCall("ChargerListeVersion");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// Each retry sends the same progTravailId and progTravailDomainId again. Nothing is
			// recomputed between attempts.
			return InnerInterface.ChargerListeVersion(progTravailId, progTravailDomainId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerListeVersion");
	    }
	}

	// ChargerVersion
	public virtual BusinessResult<VersionProgTravail> ChargerVersion(Guid versionId, Int32 domaineId)
	{
	    BeforeCall("ChargerVersion");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// The BusinessResult from the inner call is handed back as received. This adapter
			// never inspects it or wraps it.
			return InnerInterface.ChargerVersion(versionId, domaineId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerVersion");
	    }
	}

	// ChargerProgTravail
	public virtual BusinessResult<ProgTravailDomaine> ChargerProgTravail(Guid progTravailId, Guid perimetreId, Int32 domaineId, NiveauContenuProgTravail niveauContenu)
	{
	    BeforeCall("ChargerProgTravail");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// niveauContenu is forwarded as received. The adapter does not map or validate the
			// enumeration value.
			return InnerInterface.ChargerProgTravail(progTravailId, perimetreId, domaineId, niveauContenu);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerProgTravail");
	    }
	}

	// ChargerListeProgTravail
	public virtual BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravail(List<Guid> listePerimetreId, Guid perimetreUtilisateurId, NiveauContenuProgTravail niveauContenu)
	{
	    BeforeCall("ChargerListeProgTravail");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// The same list reference is passed on every attempt. A null or empty list is not
			// checked here, so the inner method alone decides how to handle it.
			return InnerInterface.ChargerListeProgTravail(listePerimetreId, perimetreUtilisateurId, niveauContenu);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerListeProgTravail");
	    }
	}

	// ChargerProgTrvDomaineParCodeEtPerimetre
	public virtual BusinessResult<ProgTravailDomaine> ChargerProgTrvDomaineParCodeEtPerimetre(Guid perimetreId, String progTrvCode, NiveauContenuProgTravail niveauContenu)
	{
	    BeforeCall("ChargerProgTrvDomaineParCodeEtPerimetre");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// progTrvCode goes through untouched, with no trimming or null check in this layer.
			return InnerInterface.ChargerProgTrvDomaineParCodeEtPerimetre(perimetreId, progTrvCode, niveauContenu);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerProgTrvDomaineParCodeEtPerimetre");
	    }
	}

	// ChargerListeProgTravailParPerimetreDeRatachement
	public virtual BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravailParPerimetreDeRatachement(Guid perimetreUtilisateurId, NiveauContenuProgTravail niveau)
	{
	    BeforeCall("ChargerListeProgTravailParPerimetreDeRatachement");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// Unlike ChargerListeProgTravail, this call takes only one perimeter identifier and a
			// content level. The adapter passes exactly those two.
			return InnerInterface.ChargerListeProgTravailParPerimetreDeRatachement(perimetreUtilisateurId, niveau);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerListeProgTravailParPerimetreDeRatachement");
	    }
	}

	// ChargerListeProgTravailRemplacement
	public virtual BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravailRemplacement(List<Guid> listePerimetreId, Guid idProgTravailExclu)
	{
	    BeforeCall("ChargerListeProgTravailRemplacement");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// idProgTravailExclu is forwarded alongside the perimeter list. The adapter itself
			// excludes nothing.
			return InnerInterface.ChargerListeProgTravailRemplacement(listePerimetreId, idProgTravailExclu);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerListeProgTravailRemplacement");
	    }
	}

	// ChargerListeProgTrvBranche
	public virtual BusinessResult<List<ProgTrvBranche>> ChargerListeProgTrvBranche(Guid versionId, Int32 domaineId)
	{
	    BeforeCall("ChargerListeProgTrvBranche");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// OnExceptionCall is not given the operation name here. It gets only the exception and
			// the retry count.
			return InnerInterface.ChargerListeProgTrvBranche(versionId, domaineId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerListeProgTrvBranche");
	    }
	}


	// ChargerProgTrvBranche
	public virtual BusinessResult<ProgTrvBranche> ChargerProgTrvBranche(Guid brancheId, Guid? versionId, Int32 domaineId)
	{
	    BeforeCall("ChargerProgTrvBranche");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// versionId is a nullable Guid and is forwarded as is, so a null value reaches the
			// inner method unchanged.
			return InnerInterface.ChargerProgTrvBranche(brancheId, versionId, domaineId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerProgTrvBranche");
	    }
	}

	// EnregistrerProgTravail
	public virtual BusinessResult<DateTime> EnregistrerProgTravail(ProgTravailDomaine progTravail, NiveauContenuProgTravail niveauContenu)
	{
	    BeforeCall("EnregistrerProgTravail");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// A save operation is retried by the same loop as the reads. When OnExceptionCall
			// allows it, EnregistrerProgTravail is called again with the same progTravail object
			// and content level. The DateTime in the result comes straight from the inner call.
			return InnerInterface.EnregistrerProgTravail(progTravail, niveauContenu);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("EnregistrerProgTravail");
	    }
	}

	// EnregistrerListeBranche
	public virtual BusinessResult<DateTime> EnregistrerListeBranche(List<ProgTrvBranche> listeBranche, DateTime dateInitialeModifVersion, Guid versionId, Int32 versionDomaineId)
	{
	    BeforeCall("EnregistrerListeBranche");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// dateInitialeModifVersion is sent unchanged on every attempt. The adapter does not
			// refresh it between retries.
			return InnerInterface.EnregistrerListeBranche(listeBranche, dateInitialeModifVersion, versionId, versionDomaineId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("EnregistrerListeBranche");
	    }
	}

	// CreerProgTravail
	public virtual BusinessResult CreerProgTravail(ProgTravailDomaine progTravail)
	{
	    BeforeCall("CreerProgTravail");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// Returns a plain BusinessResult with no payload, passed back as received. A retry
			// sends the same progTravail object again.
			return InnerInterface.CreerProgTravail(progTravail);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("CreerProgTravail");
	    }
	}

	// CopierProgTravailVersion
	public virtual BusinessResult CopierProgTravailVersion(InfoCopieVersionProgTravail infosCopie)
	{
	    BeforeCall("CopierProgTravailVersion");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// infosCopie carries the copy parameters in one object, which is forwarded whole on
			// each attempt.
			return InnerInterface.CopierProgTravailVersion(infosCopie);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("CopierProgTravailVersion");
	    }
	}

	// ChargerListeVersionEnProductionChevauchante
	public virtual BusinessResult<List<VersionProgTravail>> ChargerListeVersionEnProductionChevauchante(StatutVersionProgTravail statutAChanger, Int32 progTravailDomaineId, Guid progTravailId, Guid versionPerimetreId, DateTime? dateDebut, DateTime? dateFin)
	{
	    BeforeCall("ChargerListeVersionEnProductionChevauchante");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// The six arguments are forwarded in their declared order, with the status first and
			// then the domain, the identifiers and the two optional dates.
			return InnerInterface.ChargerListeVersionEnProductionChevauchante(statutAChanger, progTravailDomaineId, progTravailId, versionPerimetreId, dateDebut, dateFin);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ChargerListeVersionEnProductionChevauchante");
	    }
	}

	// PeutPasserVersionEnTest
	public virtual BusinessResult PeutPasserVersionEnTest(Int32 progTravailDomaineId, Guid progTravailId, Guid versionPerimetreId, DateTime? dateDebut, DateTime? dateFin)
	{
	    BeforeCall("PeutPasserVersionEnTest");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// A null dateDebut or dateFin is forwarded as null. No default date is substituted in
			// this layer.
			return InnerInterface.PeutPasserVersionEnTest(progTravailDomaineId, progTravailId, versionPerimetreId, dateDebut, dateFin);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("PeutPasserVersionEnTest");
	    }
	}

	// ModifierStatutVersion
	public virtual BusinessResult ModifierStatutVersion(Guid versionId, Int32 domaineId, StatutVersionProgTravail statutVersion, DateTime dateHeureModif)
	{
	    BeforeCall("ModifierStatutVersion");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// dateHeureModif comes from the caller and is not generated here. A retried call
			// therefore carries the same timestamp as the first attempt.
			return InnerInterface.ModifierStatutVersion(versionId, domaineId, statutVersion, dateHeureModif);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ModifierStatutVersion");
	    }
	}

	// ModifierStatutVersions
	public virtual BusinessResult ModifierStatutVersions(List<VersionProgTravail> versionsAModifier, DateTime dateHeureModif)
	{
	    BeforeCall("ModifierStatutVersions");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// Forwards the whole list in one call. A retry repeats the entire batch, not single
			// versions.
			return InnerInterface.ModifierStatutVersions(versionsAModifier, dateHeureModif);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("ModifierStatutVersions");
	    }
	}

	// DupliquerProgTravail
	public virtual BusinessResult DupliquerProgTravail(InfoDuplicationProgTravail infosDuplicationProgramme)
	{
	    BeforeCall("DupliquerProgTravail");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// infosDuplicationProgramme is forwarded whole. The adapter adds nothing to it.
			return InnerInterface.DupliquerProgTravail(infosDuplicationProgramme);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("DupliquerProgTravail");
	    }
	}

	// SupprimerVersion
	public virtual BusinessResult SupprimerVersion(Guid versionId, Int32 domaineId)
	{
	    BeforeCall("SupprimerVersion");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// Takes only the version and domain identifiers and forwards them in that order.
			return InnerInterface.SupprimerVersion(versionId, domaineId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("SupprimerVersion");
	    }
	}


	// SupprimerBranche
	public virtual BusinessResult<DateTime> SupprimerBranche(ProgTrvBranche branche, DateTime dateMAJVersion)
	{
	    BeforeCall("SupprimerBranche");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// The branch object and dateMAJVersion go through unchanged. The DateTime in the
			// result comes from the inner call.
			return InnerInterface.SupprimerBranche(branche, dateMAJVersion);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("SupprimerBranche");
	    }
	}

	// RecodifierIdFoncPrecedentParamBranche
	public virtual BusinessResult RecodifierIdFoncPrecedentParamBranche(Guid idTechniqueBranche, Int32 domaineId)
	{
	    BeforeCall("RecodifierIdFoncPrecedentParamBranche");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// idTechniqueBranche and domaineId are forwarded unchanged, and the inner result is
			// returned without inspection.
			return InnerInterface.RecodifierIdFoncPrecedentParamBranche(idTechniqueBranche, domaineId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("RecodifierIdFoncPrecedentParamBranche");
	    }
	}

	// SupprimerProgTravail
	public virtual BusinessResult SupprimerProgTravail(ProgTravailDomaine programme)
	{
	    BeforeCall("SupprimerProgTravail");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// The whole ProgTravailDomaine object is passed again on each attempt.
			return InnerInterface.SupprimerProgTravail(programme);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("SupprimerProgTravail");
	    }
	}

	// MAJProgTrv
	public virtual BusinessResult MAJProgTrv(Int32 domaineId, Guid dossierId, Guid periodeId, Guid versionId, Int32 domaineCourant, Boolean possedeMajAssociationExerciceImplicite)
	{
	    BeforeCall("MAJProgTrv");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// Six arguments are forwarded in declared order, including two separate Int32 domain
			// values and a Boolean flag. Because domaineId and domaineCourant share a type, the
			// compiler would not catch them being swapped.
			return InnerInterface.MAJProgTrv(domaineId, dossierId, periodeId, versionId, domaineCourant, possedeMajAssociationExerciceImplicite);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("MAJProgTrv");
	    }
	}

	// VerifierExistenceProgTravailPlusRecent
	public virtual BusinessResult<ProgTravailDomaine> VerifierExistenceProgTravailPlusRecent(Int32 activationDomaineId, Guid progTravailId, InfosProgTravail infoProgTravail, DateTime? derniereDateMAJProg)
	{
	    BeforeCall("VerifierExistenceProgTravailPlusRecent");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// derniereDateMAJProg may be null and is forwarded as null. The ProgTravailDomaine in
			// the result comes from the inner call.
			return InnerInterface.VerifierExistenceProgTravailPlusRecent(activationDomaineId, progTravailId, infoProgTravail, derniereDateMAJProg);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("VerifierExistenceProgTravailPlusRecent");
	    }
	}


	// LireDateDerniereModificationProgTravailExistant
	public virtual BusinessResult<DateTime?> LireDateDerniereModificationProgTravailExistant(Int32 activationDomaineId, Guid progTravailId, InfosProgTravail infoProgTravail)
	{
	    BeforeCall("LireDateDerniereModificationProgTravailExistant");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// The result wraps a nullable DateTime and is returned exactly as the inner call
			// produced it.
			return InnerInterface.LireDateDerniereModificationProgTravailExistant(activationDomaineId, progTravailId, infoProgTravail);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("LireDateDerniereModificationProgTravailExistant");
	    }
	}

	// RestaurerProgTrv
	public virtual BusinessResult RestaurerProgTrv(ProgTravailDomaine progTrv)
	{
	    BeforeCall("RestaurerProgTrv");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// progTrv is forwarded unchanged, under the same retry rule as every other operation.
			return InnerInterface.RestaurerProgTrv(progTrv);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("RestaurerProgTrv");
	    }
	}

	// CreerRapport
	public virtual BusinessResult CreerRapport(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport)
	{
	    BeforeCall("CreerRapport");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// The type of rapport is written fully qualified because no using directive imports
			// its namespace. It passes through like any other argument.
			return InnerInterface.CreerRapport(rapport);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("CreerRapport");
	    }
	}


	// EnregistrerActivationDomaineDuProgramme
	public virtual BusinessResult EnregistrerActivationDomaineDuProgramme(ProgTravailDomaine programme)
	{
	    BeforeCall("EnregistrerActivationDomaineDuProgramme");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// programme is passed whole to the inner method on every attempt.
			return InnerInterface.EnregistrerActivationDomaineDuProgramme(programme);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("EnregistrerActivationDomaineDuProgramme");
	    }
	}


	// EstProgTravailActifDepuisVersion
	public virtual BusinessResult<Boolean> EstProgTravailActifDepuisVersion(Guid progTrvVersionId, Guid perimetreUtilisateurId)
	{
	    BeforeCall("EstProgTravailActifDepuisVersion");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// The Boolean answer stays inside the BusinessResult. The adapter does not unwrap it
			// or act on it.
			return InnerInterface.EstProgTravailActifDepuisVersion(progTrvVersionId, perimetreUtilisateurId);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		AfterCall("EstProgTravailActifDepuisVersion");
	    }
	}


	// ChargerProgTravailDomainePrMaj
	public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ActualisationVersionDossierTravail> ChargerProgTravailDomainePrMaj(Guid perimetreId, String codeProgTravail, String noVersionProgTravail, Boolean estDossierEnTest, Lanlavik.Compta.ComptaGenerale.Periodes.Periode periode, Lanlavik.Compta.ComptaGenerale.Periodes.Periode exercicePeriodeP, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio progTrvPerio)
	{
	    BeforeCall("ChargerProgTravailDomainePrMaj");
	    Int32 attempts = 0;
	    try
	    {
		while (true)
		{
		    try
		    {
			// Seven arguments are forwarded in declared order, including two Periode values and a
			// ProgTrvPerio. Their types are written fully qualified because their namespaces are
			// not imported.
			return InnerInterface.ChargerProgTravailDomainePrMaj(perimetreId, codeProgTravail, noVersionProgTravail, estDossierEnTest, periode, exercicePeriodeP, progTrvPerio);
		    }
		    catch (Exception ex)
		    {
			if (OnExceptionCall(ex, attempts))
			    attempts++;
			else
			    throw;
		    }
		}
	    }
	    finally
	    {
		// As in every method, this also runs when the inner call throws and OnExceptionCall
		// declines a retry.
		AfterCall("ChargerProgTravailDomainePrMaj");
	    }
	}
	#endregion

    }
    
}
