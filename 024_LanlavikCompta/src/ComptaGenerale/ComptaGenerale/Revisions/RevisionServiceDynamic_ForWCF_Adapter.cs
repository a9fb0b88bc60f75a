/*
 * Forwards each revision-service operation to a WCF contract through the base proxy's
 * InnerInterface, and wraps each call in the same call pattern. Each public method passes its own
 * name to BeforeCall and then loops: it calls the matching remote operation with its arguments
 * unchanged and returns the result as soon as an attempt succeeds. When an attempt throws,
 * OnExceptionCall receives the exception and a zero-based attempt counter and decides whether to
 * try again. A false answer rethrows the original exception. AfterCall with the same name runs in
 * a finally block, so it follows both success and failure, once for each public call that gets
 * past BeforeCall.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;


namespace   Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
		#region RevisionService

      /// <summary>
      /// Exposes IRevisionService over the IRevisionServiceDynamic_ForWCF contract. The base type
      /// supplies InnerInterface, BeforeCall, AfterCall and OnExceptionCall, and every operation
      /// below relies on them. Each operation is virtual, so a subclass can change how one call is
      /// handled without touching the loop in the others.
      /// </summary>
      public  class RevisionServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRevisionServiceDynamic_ForWCF>, IRevisionService, IServiceBase
{
	/// <summary>
	/// All four arguments go unchanged to the base constructor. This class declares no fields, so
	/// everything the operations use comes from what the base builds from these values.
	/// </summary>
	public RevisionServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{

	}

       /// <summary>
       /// Returns the service's BusinessResult untouched. A failure reported inside the result,
       /// rather than thrown, never reaches OnExceptionCall, so it is never retried here.
       /// </summary>
       public virtual BusinessResult<List<string>> ChargerListeDictionnaireACalculer(Guid dossierId, Guid periodeId)
        {
	        // This call sits before the try block. If BeforeCall itself throws, no attempt is made
	        // and AfterCall is not reached for this operation. Keep this literal identical to the
	        // one given to AfterCall below; editing only one of them makes the pair carry
	        // different names.
	        this.BeforeCall("ChargerListeDictionnaireACalculer");
	        // Zero-based count of failed attempts, handed to OnExceptionCall so it can tell a
	        // first failure from a later one. The first failure reports 0, the next reports 1, and
	        // so on. The count is local, so every public call starts again at zero.
	        int callIndex = 0;
	        // The try/finally encloses the whole loop rather than each attempt. This is why
	        // AfterCall runs once, however many attempts are made.
	        try
				 {
					// The loop has no exit condition of its own. It ends only through the return
					// of a successful attempt, or through the rethrow when OnExceptionCall
					// declines another try.
					while (true)
               {
                  try
				          {
										 // The arguments are forwarded in the same order and
										 // unchanged on every attempt, so a retry repeats exactly
										 // the same request.
										 return this.InnerInterface.ChargerListeDictionnaireACalculer(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      // Trace: attempt one throws, OnExceptionCall(ex, 0) returns
							      // true, callIndex becomes 1 and the loop calls the service
							      // again. If that attempt also throws and OnExceptionCall(ex, 1)
							      // returns false, the second exception propagates to the caller.
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      // A bare throw rethrows the caught exception with its
							      	      // stack trace kept, so callers see the exception raised
							      	      // by InnerInterface rather than a wrapper.
							      	      throw;
							      }
							      // Incremented only after OnExceptionCall has seen the current
							      // value, so the number passed in equals the number of earlier
							      // failed attempts.
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   // Runs whether the method returned or threw, after the last attempt and not
		    	   // after each one. An exception thrown here would replace the pending result or
		    	   // the original exception.
		    	   this.AfterCall("ChargerListeDictionnaireACalculer");
		    }
   }

       /// <summary>
       /// Uses the same wrapper as ChargerListeDictionnaireACalculer. dossierId and periodeId pass
       /// through in that order, and the attempt counter starts at zero again for this call.
       /// </summary>
       public virtual BusinessResult<List<FeuilTrvEdiInfoCle>> ChargerFeuilTrvEdiCritereAbsent(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("ChargerFeuilTrvEdiCritereAbsent");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerFeuilTrvEdiCritereAbsent(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerFeuilTrvEdiCritereAbsent");
		    }
   }

       /// <summary>
       /// The byte array comes back inside the BusinessResult exactly as InnerInterface returned
       /// it. This adapter does no decoding or other processing on it.
       /// </summary>
       public virtual BusinessResult<byte[]> ChargerClasseur(Guid dossierId, Guid periodeId, Guid brancheId)
        {
	        this.BeforeCall("ChargerClasseur");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerClasseur(dossierId, periodeId, brancheId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerClasseur");
		    }
   }

       /// <summary>
       /// Parameter order here is periodeId then dossierId, the reverse of most operations in this
       /// class. The call forwards them in that same order, so callers must supply the period
       /// first.
       /// </summary>
       public virtual BusinessResult<List<FeuilTrvDossierLookupEntite>> ChargerFeuillesPourLookup(Guid periodeId, Guid dossierId)
        {
	        this.BeforeCall("ChargerFeuillesPourLookup");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerFeuillesPourLookup(periodeId, dossierId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerFeuillesPourLookup");
		    }
   }

       /// <summary>
       /// All three identifiers, including ecritureId, are forwarded as one request. A retry after
       /// an exception asks the service again rather than reusing any earlier answer.
       /// </summary>
       public virtual BusinessResult<bool> VerifierLienEcritureEnRevision(Guid dossierId, Guid periodeId, Guid ecritureId)
        {
	        this.BeforeCall("VerifierLienEcritureEnRevision");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.VerifierLienEcritureEnRevision(dossierId, periodeId, ecritureId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("VerifierLienEcritureEnRevision");
		    }
   }

       /// <summary>
       /// estPeriodeRenseignee travels unchanged with the two identifiers. The adapter applies no
       /// logic to the flag, so the service alone decides what it does.
       /// </summary>
       public virtual BusinessResult<string> ChargerCodeProgTrvPerio(Guid dossierId, Guid periodeId, bool estPeriodeRenseignee)
        {
	        this.BeforeCall("ChargerCodeProgTrvPerio");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerCodeProgTrvPerio(dossierId, periodeId, estPeriodeRenseignee);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerCodeProgTrvPerio");
		    }
   }

       /// <summary>
       /// A list result is returned as received. An empty list inside a successful BusinessResult
       /// is a normal return and triggers no retry.
       /// </summary>
       public virtual BusinessResult<List<ProgTrvPerioBranche>> ChargerListeCycleProgTrvAssocieDossier(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("ChargerListeCycleProgTrvAssocieDossier");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerListeCycleProgTrvAssocieDossier(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerListeCycleProgTrvAssocieDossier");
		    }
   }

       /// <summary>
       /// Takes brancheId as the third argument, while the PMoins1 variant below takes a functional
       /// branch identifier instead. Both follow the same retry pattern.
       /// </summary>
       public virtual BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBranche(Guid dossierId, Guid periodeId, Guid brancheId)
        {
	        this.BeforeCall("ChargerProgTrvPerioBranche");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerProgTrvPerioBranche(dossierId, periodeId, brancheId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerProgTrvPerioBranche");
		    }
   }

       /// <summary>
       /// Takes two period identifiers, periodePId and periodePMoins1Id, and forwards both in that
       /// order. All four parameters are Guid, so a swap at the call site would still compile and
       /// would pass through this adapter unnoticed.
       /// </summary>
       public virtual BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBranchePMoins1(Guid dossierId, Guid periodePId, Guid periodePMoins1Id, Guid idFonctionnelBranche)
        {
	        this.BeforeCall("ChargerProgTrvPerioBranchePMoins1");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerProgTrvPerioBranchePMoins1(dossierId, periodePId, periodePMoins1Id, idFonctionnelBranche);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerProgTrvPerioBranchePMoins1");
		    }
   }

       /// <summary>
       /// The TypeCommentaireAttendu value is forwarded as given.
       /// EnregistrerListeCommentairePourModaleComPeriode uses the same enumeration type with the
       /// same dossier, period and functional branch keys.
       /// </summary>
       public virtual BusinessResult<List<ProgTrvPerioBrancheCommentaire>> ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(Guid dossierId, Guid periodeId, Guid idFonctionnelBranche, TypeCommentaireAttendu typeCommentaire)
        {
	        this.BeforeCall("ChargerListeCommentairePerioBrancheParIdFonctionnelBranche");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerListeCommentairePerioBrancheParIdFonctionnelBranche(dossierId, periodeId, idFonctionnelBranche, typeCommentaire);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerListeCommentairePerioBrancheParIdFonctionnelBranche");
		    }
   }

       /// <summary>
       /// idFonctionnel and estFTDemande go through unchanged alongside dossierId and periodeId.
       /// The result type matches ChargerProgTrvPerioBranche; only the key used to find it differs.
       /// </summary>
       public virtual BusinessResult<ProgTrvPerioBranche> ChargerProgTrvPerioBrancheDepuisIdFonctionnel(Guid dossierId, Guid periodeId, Guid idFonctionnel, bool estFTDemande)
        {
	        this.BeforeCall("ChargerProgTrvPerioBrancheDepuisIdFonctionnel");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerProgTrvPerioBrancheDepuisIdFonctionnel(dossierId, periodeId, idFonctionnel, estFTDemande);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerProgTrvPerioBrancheDepuisIdFonctionnel");
		    }
   }

       /// <summary>
       /// The only operation here whose sole parameter is a Guid. The int? result can carry null
       /// inside a successful BusinessResult, and the adapter passes that on without treating it as
       /// a failure.
       /// </summary>
       public virtual BusinessResult<int?> ChargerNiveauAccesRevisionUtilisateur(Guid idColla)
        {
	        this.BeforeCall("ChargerNiveauAccesRevisionUtilisateur");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerNiveauAccesRevisionUtilisateur(idColla);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerNiveauAccesRevisionUtilisateur");
		    }
   }

       /// <summary>
       /// A false value inside the result is an answer from the service, not an error, so it is
       /// returned at once. Only a thrown exception reaches the retry decision.
       /// </summary>
       public virtual BusinessResult<bool> VerifierExistenceProgTrvPerio(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("VerifierExistenceProgTrvPerio");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.VerifierExistenceProgTrvPerio(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("VerifierExistenceProgTrvPerio");
		    }
   }

       /// <summary>
       /// compteId sits between dossierId and periodeId in this signature, and typeVisa is an enum
       /// value passed as given. All four are forwarded in declaration order.
       /// </summary>
       public virtual BusinessResult<CptPerioVisa> ChargerCptPerioVisa(Guid dossierId, Guid compteId, Guid periodeId, TypeVisa typeVisa)
        {
	        this.BeforeCall("ChargerCptPerioVisa");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerCptPerioVisa(dossierId, compteId, periodeId, typeVisa);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerCptPerioVisa");
		    }
   }

       /// <summary>
       /// Takes the same three keys as ChargerCptPerioVisa but no visa type, and returns a list.
       /// ChargerDicoListeCptPerioVisa further down takes only the dossier and period and returns a
       /// dictionary keyed by Guid instead.
       /// </summary>
       public virtual BusinessResult<List<CptPerioVisa>> ChargerListeCptPerioVisa(Guid dossierId, Guid compteId, Guid periodeId)
        {
	        this.BeforeCall("ChargerListeCptPerioVisa");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerListeCptPerioVisa(dossierId, compteId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerListeCptPerioVisa");
		    }
   }

       /// <summary>
       /// Returns a single ProgTrvPerio for the dossier and period. EnregistrerAssocPrgTrv later
       /// accepts the same type as its input.
       /// </summary>
       public virtual BusinessResult<ProgTrvPerio> ChargerProgTrvPerioCycle(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("ChargerProgTrvPerioCycle");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerProgTrvPerioCycle(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerProgTrvPerioCycle");
		    }
   }

       /// <summary>
       /// idTechnique goes in and a Guid? comes back. A null value inside the result is handed to
       /// the caller unchanged.
       /// </summary>
       public virtual BusinessResult<Guid?> DonnerIdFonctionnelBranchePerioConsultation(Guid dossierId, Guid periodeId, Guid idTechnique)
        {
	        this.BeforeCall("DonnerIdFonctionnelBranchePerioConsultation");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.DonnerIdFonctionnelBranchePerioConsultation(dossierId, periodeId, idTechnique);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("DonnerIdFonctionnelBranchePerioConsultation");
		    }
   }

       /// <summary>
       /// dossierEnTest and perimetreUtilisateurCourant are forwarded as given, with no dossier or
       /// period identifier involved. The list holds the same VersionPrgTrvAsso type that
       /// ChargerVersionPrgTrvAssocie returns singly.
       /// </summary>
       public virtual BusinessResult<List<VersionPrgTrvAsso>> ChargerProgTrvAssociables(bool dossierEnTest, Guid perimetreUtilisateurCourant)
        {
	        this.BeforeCall("ChargerProgTrvAssociables");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerProgTrvAssociables(dossierEnTest, perimetreUtilisateurCourant);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerProgTrvAssociables");
		    }
   }

       /// <summary>
       /// domaineId is an int, not a Guid, and leads the argument list as it does in the other
       /// operations that take a domaineId. The result is a nullable Guid passed back as received.
       /// </summary>
       public virtual BusinessResult<Guid?> ChargerVersionPrgTrvDefaut(int domaineId, Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("ChargerVersionPrgTrvDefaut");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerVersionPrgTrvDefaut(domaineId, dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerVersionPrgTrvDefaut");
		    }
   }

       /// <summary>
       /// Returns a single VersionPrgTrvAsso for the dossier and period, passed back without
       /// inspection.
       /// </summary>
       public virtual BusinessResult<VersionPrgTrvAsso> ChargerVersionPrgTrvAssocie(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("ChargerVersionPrgTrvAssocie");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerVersionPrgTrvAssocie(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerVersionPrgTrvAssocie");
		    }
   }

       /// <summary>
       /// Has the same two-key shape as VerifierExistenceProgTrvPerio. Each is a separate remote
       /// call with its own BeforeCall and AfterCall pair, so checking both means two calls to
       /// InnerInterface.
       /// </summary>
       public virtual BusinessResult<bool> VerifierProgTrvActif(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("VerifierProgTrvActif");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.VerifierProgTrvActif(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("VerifierProgTrvActif");
		    }
   }

       /// <summary>
       /// One of the two seven-argument operations. The nullable periodeIdSituation, dtDeb and
       /// dtFin are forwarded as null when absent, and the caller's
       /// listeProgTrvPerioBrancheIntervCpt reference is sent on every attempt.
       /// </summary>
       public virtual BusinessResult<Dictionary<Guid, bool>> ProgTrvPerioBrancheIntervCptToutVise(Guid dossierId, Guid? periodeIdSituation, Guid periodeId, DateTime? dtDeb, DateTime? dtFin, int tailleNumeroCompte, List<ProgTrvPerioBrancheIntervCpt> listeProgTrvPerioBrancheIntervCpt)
        {
	        this.BeforeCall("ProgTrvPerioBrancheIntervCptToutVise");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ProgTrvPerioBrancheIntervCptToutVise(dossierId, periodeIdSituation, periodeId, dtDeb, dtFin, tailleNumeroCompte, listeProgTrvPerioBrancheIntervCpt);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ProgTrvPerioBrancheIntervCptToutVise");
		    }
   }

       /// <summary>
       /// brancheId joins the usual dossier and period pair. The returned object is whatever
       /// InnerInterface produced, with no changes.
       /// </summary>
       public virtual BusinessResult<InfosFeuilTrvConsultationAide> ChargerInfosFeuilTrvConsultationAide(Guid dossierId, Guid periodeId, Guid brancheId)
        {
	        this.BeforeCall("ChargerInfosFeuilTrvConsultationAide");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerInfosFeuilTrvConsultationAide(dossierId, periodeId, brancheId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerInfosFeuilTrvConsultationAide");
		    }
   }

       /// <summary>
       /// A two-key read. As with every read here, the retry loop may call the service more than
       /// once before a result comes back.
       /// </summary>
       public virtual BusinessResult<InfoRevisionPourBalance> ChargerInfoRevisionPourBalance(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("ChargerInfoRevisionPourBalance");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerInfoRevisionPourBalance(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerInfoRevisionPourBalance");
		    }
   }

       /// <summary>
       /// The result is a dictionary keyed by Guid, with a list of CptPerioVisa for each key. An
       /// empty list, or an empty dictionary, is returned without any special handling here.
       /// </summary>
       public virtual BusinessResult<Dictionary<Guid, List<CptPerioVisa>>> ChargerDicoListeCptPerioVisa(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("ChargerDicoListeCptPerioVisa");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ChargerDicoListeCptPerioVisa(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ChargerDicoListeCptPerioVisa");
		    }
   }

       /// <summary>
       /// A retry after an exception resends the same feuilTrv instance with libelleFeuille and
       /// estSpecifiquePeriode. The adapter does not inspect what the failed attempt did on the
       /// service side before sending again.
       /// </summary>
       public virtual BusinessResult ModifierProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBrancheFeuilTrv feuilTrv, string libelleFeuille, bool estSpecifiquePeriode)
        {
	        this.BeforeCall("ModifierProgTrvPerioBrancheFeuilTrv");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ModifierProgTrvPerioBrancheFeuilTrv(feuilTrv, libelleFeuille, estSpecifiquePeriode);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ModifierProgTrvPerioBrancheFeuilTrv");
		    }
   }

       /// <summary>
       /// The non-generic BusinessResult carries no payload. The caller learns the outcome only
       /// from the result itself, or from the exception that escapes once OnExceptionCall refuses a
       /// retry.
       /// </summary>
       public virtual BusinessResult AjouterProgTrvPerioBranche(ProgTrvPerioBranche branche)
        {
	        this.BeforeCall("AjouterProgTrvPerioBranche");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.AjouterProgTrvPerioBranche(branche);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("AjouterProgTrvPerioBranche");
		    }
   }

       /// <summary>
       /// Sends one visa per call. EnregistrerListeCptPerioVisa below sends a whole list in one
       /// remote call, so saving n visas takes one call there instead of n here.
       /// </summary>
       public virtual BusinessResult EnregistrerCptPerioVisa(CptPerioVisa visa)
        {
	        this.BeforeCall("EnregistrerCptPerioVisa");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.EnregistrerCptPerioVisa(visa);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("EnregistrerCptPerioVisa");
		    }
   }

       /// <summary>
       /// The listeVisa reference is forwarded as is on each attempt. The adapter neither copies
       /// nor checks it, so a null or empty list reaches the service unchanged.
       /// </summary>
       public virtual BusinessResult EnregistrerListeCptPerioVisa(List<CptPerioVisa> listeVisa)
        {
	        this.BeforeCall("EnregistrerListeCptPerioVisa");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.EnregistrerListeCptPerioVisa(listeVisa);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("EnregistrerListeCptPerioVisa");
		    }
   }

       /// <summary>
       /// The list of account identifiers, dossierId and periodeId travel together in one request,
       /// and the bool comes back wrapped in the BusinessResult.
       /// </summary>
       public virtual BusinessResult<bool> DeviserSupervisaListeCompte(Guid dossierId, Guid periodeId, List<Guid> listeCompteId)
        {
	        this.BeforeCall("DeviserSupervisaListeCompte");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.DeviserSupervisaListeCompte(dossierId, periodeId, listeCompteId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("DeviserSupervisaListeCompte");
		    }
   }

       /// <summary>
       /// Takes the same arguments as DeviserSupervisaListeCompte plus an OrigineVisa value at the
       /// end. The two are distinct remote operations, each with its own name in BeforeCall and
       /// AfterCall.
       /// </summary>
       public virtual BusinessResult<bool> DeviserListeCompte(Guid dossierId, Guid periodeId, List<Guid> listeCompteId, OrigineVisa origine)
        {
	        this.BeforeCall("DeviserListeCompte");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.DeviserListeCompte(dossierId, periodeId, listeCompteId, origine);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("DeviserListeCompte");
		    }
   }

       /// <summary>
       /// etatAttenduVisa is nullable and passes through as null when not given. utilisateurCourant
       /// is a plain string sent with the request; this adapter does not take it from the client
       /// context.
       /// </summary>
       public virtual BusinessResult EnregistrerVisaCptCentraNonMvt(Guid dossierId, Guid periodeId, TypeVisa typeVisa, EtatVisa? etatAttenduVisa, string utilisateurCourant)
        {
	        this.BeforeCall("EnregistrerVisaCptCentraNonMvt");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.EnregistrerVisaCptCentraNonMvt(dossierId, periodeId, typeVisa, etatAttenduVisa, utilisateurCourant);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("EnregistrerVisaCptCentraNonMvt");
		    }
   }

       /// <summary>
       /// Writes a ProgTrvPerio object. SupprimerAssocPrgTrv further down takes the domain, dossier
       /// and period identifiers instead of an object.
       /// </summary>
       public virtual BusinessResult EnregistrerAssocPrgTrv(ProgTrvPerio prgTrvPerio)
        {
	        this.BeforeCall("EnregistrerAssocPrgTrv");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.EnregistrerAssocPrgTrv(prgTrvPerio);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("EnregistrerAssocPrgTrv");
		    }
   }

       /// <summary>
       /// The whole list of responses travels in one request. If an attempt throws and
       /// OnExceptionCall allows another, the full list is sent again.
       /// </summary>
       public virtual BusinessResult EnregistrerListeProgTrvPerioBrancheReponse(List<ProgTrvPerioBrancheReponse> listeReponse)
        {
	        this.BeforeCall("EnregistrerListeProgTrvPerioBrancheReponse");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.EnregistrerListeProgTrvPerioBrancheReponse(listeReponse);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("EnregistrerListeProgTrvPerioBrancheReponse");
		    }
   }

       /// <summary>
       /// The second seven-argument operation: domaineId comes first, and brancheIdFonctionnel,
       /// code, libelle and estSpecifiqueExo follow the dossier and period keys. code and libelle
       /// are forwarded as given strings, without trimming or checks.
       /// </summary>
       public virtual BusinessResult ModifierProgTrvPerioBranche(int domaineId, Guid dossierId, Guid periodeId, Guid brancheIdFonctionnel, string code, string libelle, bool estSpecifiqueExo)
        {
	        this.BeforeCall("ModifierProgTrvPerioBranche");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ModifierProgTrvPerioBranche(domaineId, dossierId, periodeId, brancheIdFonctionnel, code, libelle, estSpecifiqueExo);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ModifierProgTrvPerioBranche");
		    }
   }

       /// <summary>
       /// Takes the same four keys as ChargerListeCommentairePerioBrancheParIdFonctionnelBranche
       /// plus the list to store. A caller can therefore read comments with those four values and
       /// write them back with the same ones.
       /// </summary>
       public virtual BusinessResult EnregistrerListeCommentairePourModaleComPeriode(Guid dossierId, Guid periodeId, Guid idFonctionnelBranche, TypeCommentaireAttendu typeCommentaire, List<ProgTrvPerioBrancheCommentaire> listeCommentaireBrancheAEnregistrer)
        {
	        this.BeforeCall("EnregistrerListeCommentairePourModaleComPeriode");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.EnregistrerListeCommentairePourModaleComPeriode(dossierId, periodeId, idFonctionnelBranche, typeCommentaire, listeCommentaireBrancheAEnregistrer);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("EnregistrerListeCommentairePourModaleComPeriode");
		    }
   }

       /// <summary>
       /// A deletion keyed by domaineId, dossierId and periodeId. As with every operation here,
       /// only an exception can lead to another attempt; a failed BusinessResult cannot.
       /// </summary>
       public virtual BusinessResult SupprimerAssocPrgTrv(int domaineId, Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("SupprimerAssocPrgTrv");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.SupprimerAssocPrgTrv(domaineId, dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("SupprimerAssocPrgTrv");
		    }
   }

       /// <summary>
       /// ecritureId takes the place of periodeId as the third key here. The three values go
       /// through in declaration order.
       /// </summary>
       public virtual BusinessResult SupprimerAssocProgTrvBrancheFTEcriture(int domaineId, Guid dossierId, Guid ecritureId)
        {
	        this.BeforeCall("SupprimerAssocProgTrvBrancheFTEcriture");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.SupprimerAssocProgTrvBrancheFTEcriture(domaineId, dossierId, ecritureId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("SupprimerAssocProgTrvBrancheFTEcriture");
		    }
   }

       /// <summary>
       /// idFonctBranche is forwarded with the dossier and period keys. A false answer is returned
       /// as is and does not count as a failure.
       /// </summary>
       public virtual BusinessResult<bool> PossedeIntervalleCompte(Guid dossierId, Guid periodeId, Guid idFonctBranche)
        {
	        this.BeforeCall("PossedeIntervalleCompte");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.PossedeIntervalleCompte(dossierId, periodeId, idFonctBranche);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("PossedeIntervalleCompte");
		    }
   }

       /// <summary>
       /// Like ChargerFeuillesPourLookup, this takes periodeId before dossierId. codeFeuil is
       /// forwarded as the string given, including null.
       /// </summary>
       public virtual BusinessResult<bool> VerifierExisteCodeFeuilTrv(Guid periodeId, Guid dossierId, string codeFeuil)
        {
	        this.BeforeCall("VerifierExisteCodeFeuilTrv");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.VerifierExisteCodeFeuilTrv(periodeId, dossierId, codeFeuil);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("VerifierExisteCodeFeuilTrv");
		    }
   }

       /// <summary>
       /// All inputs travel in one ConteneurReportDossierTravail object, so adding a member to that
       /// type changes the request without changing this signature.
       /// </summary>
       public virtual BusinessResult ReporterDossierTravail(ConteneurReportDossierTravail conteneurParametreReportDossierTravail)
        {
	        this.BeforeCall("ReporterDossierTravail");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.ReporterDossierTravail(conteneurParametreReportDossierTravail);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("ReporterDossierTravail");
		    }
   }

       /// <summary>
       /// Uses the same before-call, retry-loop and after-call pattern as the rest of the class.
       /// The pattern is written out in each method rather than in a shared helper, so a change to
       /// it must be repeated in each one.
       /// </summary>
       public virtual BusinessResult<bool> AssoContientSupervisa(Guid dossierId, Guid periodeId)
        {
	        this.BeforeCall("AssoContientSupervisa");
	        int callIndex = 0;
	        try
				 {
					while (true)
               {
                  try
				          {
										 return this.InnerInterface.AssoContientSupervisa(dossierId, periodeId);
                  }
						catch (Exception exception)
                  {
							      if (!OnExceptionCall(exception, callIndex))
							      {
							      	      throw;
							      }
							      callIndex++;
                  }
               }
          }
		    finally
			    {
		    	   this.AfterCall("AssoContientSupervisa");
		    }
   }
}
        #endregion


}
