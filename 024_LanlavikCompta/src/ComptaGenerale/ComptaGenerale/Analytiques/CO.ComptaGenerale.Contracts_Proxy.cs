namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// Implement ICalculAnalytiqueStreamingService proxy class. Cf. EasyWCF help to see how to modify it.
	/// </summary>
	public class ICalculAnalytiqueStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ICalculAnalytiqueStreamingService
	{
		
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="caller">Lanlavik.ServiceModel.SingleChannelCaller class providing channel to server.</param>
		/// <param name="serviceProvider">Lanlavik.ServiceModel.ServiceProvider to check validity.</param>
		/// <param name="clientContext">Class providing context such as logged user to invoke remote methods.</param>
		public ICalculAnalytiqueStreamingService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}
		
		/// <summary>
		/// Calcule la balance analytique (RG1590) - version non paginé
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="dateDebut">Date de début</param>
		/// <param name="dateFin">Date de fin</param>
		/// <param name="situationId">Identifiant de la situation</param>
		/// <param name="situationHarmonisationId">Identifiant de la situation d'harmonisation</param>
		/// <param name="exerciceReferenceSituationHarmonisationId">Identifiant de l'exercice de référence de la situation d'harmonisation</param>
		/// <param name="listeClasseEcriture">Liste des classes d'écriture de type Définitive et/ou Révision (RG1493-3)</param>
		/// <param name="listeIntervalleCompte">Liste des intervalles de comptes</param>
		/// <param name="compteLie">Indique si la situation prend ses montants à blanc sur les comptes liés</param>
		/// <returns>Résultat métier avec la liste des comptes et affectations matchant avec soldes</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculAnalytique>> ChargerBalanceAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<System.Guid> situationId, System.Nullable<System.Guid> situationHarmonisationId, System.Nullable<System.Guid> exerciceReferenceSituationHarmonisationId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool compteLie)
		{
			// BeforeCall is outside the try. If it throws, AfterCall does not run and nothing is
			// retried. It runs once per call, however many attempts follow.
			this.BeforeCall("ChargerBalanceAnalytique");
			// exceptionCounter is local, so every call starts again at 0 and retries are never
			// shared between calls.
			int exceptionCounter = 0;
			try
			{
				// The loop has no exit condition of its own. It ends only when the call returns a
				// result or when OnExceptionCall returns false and the exception is rethrown.
				while (true)
				{
					// Building the parameters, the remote call and the cast all sit inside this
					// try. A failure at any of these steps is handled the same way, and a retry
					// rebuilds every parameter from the method arguments.
					try
					{
						// Create 'remote call parameters' for each parameter to set in/out the good values
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Every parameter uses the modifier None, and none of them is read back
						// after the call. Only the returned value brings data back.
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDateDebut = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDateFin = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The type is passed explicitly because a null Nullable<Guid> boxes to a
						// null reference, which carries no type of its own.
						Lanlavik.ServiceModel.SingleChannelCallParameter paramSituationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(situationId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramSituationHarmonisationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(situationHarmonisationId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramExerciceReferenceSituationHarmonisationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceReferenceSituationHarmonisationId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramListeClasseEcriture = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseEcriture, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramListeIntervalleCompte = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIntervalleCompte, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramCompteLie = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteLie, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The operation name is a string literal, so renaming the contract method
						// does not update it here. The array lists the parameters in the order of
						// this method's signature.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculAnalytique>> returnData = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculAnalytique>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ICalculAnalytiqueStreamingService), "ChargerBalanceAnalytique", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									paramDossierId,
									paramDateDebut,
									paramDateFin,
									paramSituationId,
									paramSituationHarmonisationId,
									paramExerciceReferenceSituationHarmonisationId,
									paramListeClasseEcriture,
									paramListeIntervalleCompte,
									paramCompteLie})));
						// Returning from inside the inner try still passes through the outer
						// finally, so AfterCall runs after returnData is obtained.
						return returnData;
					}
					catch (System.Exception exception)
					{
						// OnExceptionCall decides whether to try again. exceptionCounter is the
						// number of retries already made, so it is 0 on the first failure. The
						// cast of the CallMethod result is inside this try, so a result of the
						// wrong type also goes through this decision.
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							// Only a retry advances the counter. The loop then starts a fresh
							// attempt with the same arguments.
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							// A bare throw rethrows the exception caught from the failed attempt
							// with its original stack trace. Earlier exceptions that led to
							// retries are not kept.
							throw;
						}
					}
				}
			}
			finally
			{
				// AfterCall runs exactly once per call: after a successful return, after the final
				// rethrow, or when OnExceptionCall itself throws. For example, two failures then a
				// success give OnExceptionCall(e, 0), OnExceptionCall(e, 1) and then the return,
				// with one BeforeCall and one AfterCall around all three attempts.
				this.AfterCall("ChargerBalanceAnalytique");
			}
		}
		
		/// <summary>
		/// Calcule le compte d'exploitation analytique
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="dateDebut">Date de début</param>
		/// <param name="dateFin">Date de fin</param>
		/// <param name="situationHarmonisationId">Identifiant de la situation d'harmonisation (optionnel)</param>
		/// <param name="exerciceReferenceSituationHarmonisationId">Identifiant de l'exercice de référence de la situation d'harmonisation (optionnel)</param>
		/// <param name="listeClasseEcriture">Liste des classes d'écriture de type Définitive et/ou Révision</param>
		/// <param name="listeIntervalleCompte">Liste des intervalles de comptes</param>
		/// <param name="gererNonAffecte">Indique si les lignes non affectées doivent être prises en compte</param>
		/// <param name="compteLie">Indique si la situation prend ses montants à blanc sur les comptes liés</param>
		/// <param name="situationId">Identifiant de la situation</param>
		/// <returns>La liste des montants du compte d'exploitation analytique</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculCEA>> ChargerCompteExploitationAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<System.Guid> situationHarmonisationId, System.Nullable<System.Guid> exerciceReferenceSituationHarmonisationId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool gererNonAffecte, bool compteLie, System.Nullable<System.Guid> situationId)
		{
			this.BeforeCall("ChargerCompteExploitationAnalytique");
			// Counting restarts at 0 for each call of this method, exactly as in
			// ChargerBalanceAnalytique.
			int exceptionCounter = 0;
			try
			{
				// The loop ends only on a return or a rethrow.
				while (true)
				{
					try
					{
						// Create 'remote call parameters' for each parameter to set in/out the good values
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDateDebut = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDateFin = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// A null situationHarmonisationId or
						// exerciceReferenceSituationHarmonisationId is sent as a null value with
						// its type given explicitly.
						Lanlavik.ServiceModel.SingleChannelCallParameter paramSituationHarmonisationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(situationHarmonisationId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramExerciceReferenceSituationHarmonisationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceReferenceSituationHarmonisationId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramListeClasseEcriture = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseEcriture, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramListeIntervalleCompte = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIntervalleCompte, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramGererNonAffecte = new Lanlavik.ServiceModel.SingleChannelCallParameter(gererNonAffecte, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// compteLie and gererNonAffecte are plain bools, so they always carry a
						// value.
						Lanlavik.ServiceModel.SingleChannelCallParameter paramCompteLie = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteLie, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Here situationId comes last, both in the signature and in the array
						// below. In ChargerBalanceAnalytique it comes right after dateFin, so each
						// array must follow its own signature.
						Lanlavik.ServiceModel.SingleChannelCallParameter paramSituationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(situationId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculCEA>> returnData = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculCEA>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ICalculAnalytiqueStreamingService), "ChargerCompteExploitationAnalytique", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									paramDossierId,
									paramDateDebut,
									paramDateFin,
									paramSituationHarmonisationId,
									paramExerciceReferenceSituationHarmonisationId,
									paramListeClasseEcriture,
									paramListeIntervalleCompte,
									paramGererNonAffecte,
									paramCompteLie,
									paramSituationId})));
						// The returned BusinessResult is handed back as received, with no check on
						// its content.
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerCompteExploitationAnalytique");
			}
		}
		
		/// <summary>
		/// Calcule le grand livre analytique (RG1398) - version non paginé
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="dateDebut">Date de début</param>
		/// <param name="dateFin">Date de fin</param>
		/// <param name="listeClasseEcriture">Liste des classes d'écriture de type Définitive et/ou Révision (RG1493-3)</param>
		/// <param name="listeIntervalleCompte">Liste des intervalles de comptes</param>
		/// <param name="compteLie">Indique si la situation prend ses montants à blanc sur les comptes liés</param>
		/// <param name="situationId">Identifiant de la situation</param>
		/// <returns>Résultat métier avec la liste des comptes et affectations matchant avec soldes</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculAnalytique>> ChargerGrandLivreAnalytique(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervalleCompte, bool compteLie, System.Nullable<System.Guid> situationId)
		{
			// Same pattern as ChargerBalanceAnalytique: the hooks surround all attempts, and
			// OnExceptionCall alone decides whether to retry.
			this.BeforeCall("ChargerGrandLivreAnalytique");
			int exceptionCounter = 0;
			try
			{
				// The loop ends only on a return or a rethrow.
				while (true)
				{
					try
					{
						// Create 'remote call parameters' for each parameter to set in/out the good values
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDossierId = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDateDebut = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramDateFin = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramListeClasseEcriture = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeClasseEcriture, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramListeIntervalleCompte = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIntervalleCompte, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramCompteLie = new Lanlavik.ServiceModel.SingleChannelCallParameter(compteLie, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// A null situationId is sent as a null value with its type given
						// explicitly.
						Lanlavik.ServiceModel.SingleChannelCallParameter paramSituationId = new Lanlavik.ServiceModel.SingleChannelCallParameter(situationId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// ChargerGrandLivreAnalytique takes no harmonisation identifiers. Its
						// seven values go into the array in signature order, with situationId
						// last.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculAnalytique>> returnData = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCalculAnalytique>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ICalculAnalytiqueStreamingService), "ChargerGrandLivreAnalytique", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									paramDossierId,
									paramDateDebut,
									paramDateFin,
									paramListeClasseEcriture,
									paramListeIntervalleCompte,
									paramCompteLie,
									paramSituationId})));
						// The list inside the BusinessResult is returned as received.
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerGrandLivreAnalytique");
			}
		}
		
		/// <summary>
		/// Charge la balance analytique pour consultation
		/// </summary>
		/// <param name="filtre">Filtre utilisé</param>
		/// <returns>Balance analytique avec montants</returns>
		public virtual ConsultationBalanceAnaResultat ChargerBalanceAnalytiquePourConsultation(FiltreBalanceAna filtre)
		{
			// Same retry pattern as the other operations: one BeforeCall, any number of attempts,
			// and one AfterCall.
			this.BeforeCall("ChargerBalanceAnalytiquePourConsultation");
			int exceptionCounter = 0;
			try
			{
				// The loop ends only on a return or a rethrow.
				while (true)
				{
					try
					{
						// Create 'remote call parameters' for each parameter to set in/out the good values
						Lanlavik.ServiceModel.SingleChannelCallParameter paramFiltre = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltreBalanceAna), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// A single filter object carries every criterion, so the parameter array
						// has one entry of type FiltreBalanceAna.
						ConsultationBalanceAnaResultat returnData = ((ConsultationBalanceAnaResultat)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ICalculAnalytiqueStreamingService), "ChargerBalanceAnalytiquePourConsultation", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									paramFiltre})));
						// The ConsultationBalanceAnaResultat is returned as received, without
						// being wrapped in a BusinessResult.
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerBalanceAnalytiquePourConsultation");
			}
		}
		
		/// <summary>
		/// Charge la balance analytique avec filtre avancé
		/// </summary>
		/// <param name="filtre">Filtre utilisé</param>
		/// <returns>Flux comprenant la balance analytique avec montants</returns>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ChargerBalanceAnalytiqueAvecFiltreAvance(FiltreBalanceAnalytiqueAvance filtre)
		{
			// The name given to BeforeCall must be written again in the finally block, because
			// both are separate literals.
			this.BeforeCall("ChargerBalanceAnalytiqueAvecFiltreAvance");
			int exceptionCounter = 0;
			try
			{
				// The loop ends only on a return or a rethrow.
				while (true)
				{
					try
					{
						// Create 'remote call parameters' for each parameter to set in/out the good values
						Lanlavik.ServiceModel.SingleChannelCallParameter paramFiltre = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(FiltreBalanceAnalytiqueAvance), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// AfterCall sits in the finally block, so it runs as soon as this method
						// hands back the StreamResponse. The after-call hook therefore fires
						// before the caller has read anything from the stream.
						Lanlavik.ServiceModel.Streaming.StreamResponse returnData = ((Lanlavik.ServiceModel.Streaming.StreamResponse)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ICalculAnalytiqueStreamingService), "ChargerBalanceAnalytiqueAvecFiltreAvance", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									paramFiltre})));
						// The StreamResponse is returned as received. Reading it happens after
						// this method has already run AfterCall.
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerBalanceAnalytiqueAvecFiltreAvance");
			}
		}
	}
	/// <summary>
	/// Implement ParamAffectationServiceDynamic_ForWCF_Adapter adapter class. Cf. EasyWCF help to see how to modify it.
	/// </summary>
	public class ParamAffectationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IParamAffectationServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IParamAffectationService
	{
		
		/// <summary>
		/// Constructor allowing to configure adapter with WCF configuration file & interface configuration in section
		/// </summary>
		/// <param name="endpointConfigurationName">Name of endpoint defined in WCF configuration file</param>
		/// <param name="wcfFileConfig">Path to the WCF configuration file (If null, we're supposing that it is in the caller project folder)</param>
		/// <param name="context">Class providing context such as logged user to invoke remote methods.</param>
		/// <param name="serviceProvider">WCF System's service provider</param>
		public ParamAffectationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		/// <summary>
		/// Charge la liste des paramètres SaisieAffectation associés à un compte général
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="compteId">Identifiant du compte général</param>
		/// <param name="provenance">provenance de la repartition analytique (Reprise Analytique, Repartition Analytique)</param>
		/// <returns>Liste des paramètres SaisieAffectation</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance)
		{
			// Both overloads of ChargerListeParamSaisieAffectation pass the same name to
			// BeforeCall and AfterCall, so the hooks cannot tell the single-account form from the
			// list form.
			this.BeforeCall("ChargerListeParamSaisieAffectation");
			int exceptionCounter = 0;
			try
			{
				// The loop ends only on a return or a rethrow.
				while (true)
				{
					try
					{
						// This adapter exposes IParamAffectationService and forwards each call to
						// the _ForWCF contract through the base proxy's InnerInterface, with the
						// arguments unchanged and in the same order.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> returnData = base.InnerInterface.ChargerListeParamSaisieAffectation(domaineId, dossierId, exerciceId, compteId, provenance);
						// The inner result is returned unchanged.
						return returnData;
					}
					catch (System.Exception exception)
					{
						// On a false result, the exception from this attempt reaches the caller
						// after AfterCall has run.
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once after the last attempt, whether that attempt succeeded or failed.
				this.AfterCall("ChargerListeParamSaisieAffectation");
			}
		}
		
		/// <summary>
		/// Charge la liste des paramètres SaisieAffectation associés à une liste de comptes généraux
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="listeCompteId">Liste des identifiants des comptes généraux</param>
		/// <param name="provenance">provenance de la repartition analytique (Reprise Analytique, Repartition Analytique)</param>
		/// <returns>Liste des paramètres SaisieAffectation</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance)
		{
			this.BeforeCall("ChargerListeParamSaisieAffectation");
			int exceptionCounter = 0;
			try
			{
				while (true)
				{
					try
					{
						// listeCompteId is not checked here. A null or empty list is passed
						// through to the inner interface as given.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> returnData = base.InnerInterface.ChargerListeParamSaisieAffectation(domaineId, dossierId, exerciceId, listeCompteId, provenance);
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeParamSaisieAffectation");
			}
		}
		
		/// <summary>
		/// Enregistre la liste des paramètres Saisie Affectation associés à un compte général
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="compteId">Identifiant du compte général</param>
		/// <param name="listeParamSaisieAffectation">Liste des paramètres Saisie Affectation associés</param>
		/// <param name="provenance">provenance de la repartition analytique (Reprise Analytique, Repartition Analytique)</param>
		/// <returns>Résultat métier</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamSaisieAffectation(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, System.Collections.Generic.List<ParamSaisieAffectation> listeParamSaisieAffectation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance)
		{
			// The hook name matches the operation name of the inner interface.
			this.BeforeCall("EnregistrerListeParamSaisieAffectation");
			int exceptionCounter = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry repeats the whole save with the same arguments, including the
						// same listeParamSaisieAffectation reference.
						Lanlavik.Data.BusinessResult returnData = base.InnerInterface.EnregistrerListeParamSaisieAffectation(dossierId, exerciceId, compteId, listeParamSaisieAffectation, provenance);
						// The BusinessResult of the save is returned unchanged.
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeParamSaisieAffectation");
			}
		}
		
		/// <summary>
		/// Supprime la liste des paramètres Saisie Affectation associés à un compte général
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="compteId">Identifiant du compte général</param>
		/// <param name="provenance">provenance de la repartition analytique (Reprise Analytique, Repartition Analytique)</param>
		/// <returns>Résultat métier</returns>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeParamSaisieAffectation(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance)
		{
			// The hook name matches the operation name of the inner interface.
			this.BeforeCall("SupprimerListeParamSaisieAffectation");
			int exceptionCounter = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry repeats the delete with the same dossier, exercice, compte and
						// provenance.
						Lanlavik.Data.BusinessResult returnData = base.InnerInterface.SupprimerListeParamSaisieAffectation(dossierId, exerciceId, compteId, provenance);
						// The BusinessResult of the delete is returned unchanged.
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerListeParamSaisieAffectation");
			}
		}
	}
	
	/// <summary>
	/// Implement ParamAffectationService_Adapter adapter class. Cf. EasyWCF help to see how to modify it.
	/// </summary>
	public class ParamAffectationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IParamAffectationService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IParamAffectationServiceDynamic_ForWCF
	{
		
		/// <summary>
		/// Charge la liste des paramètres SaisieAffectation associés à un compte général
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="compteId">Identifiant du compte général</param>
		/// <param name="provenance">provenance de la repartition analytique (Reprise Analytique, Repartition Analytique)</param>
		/// <returns>Liste des paramètres SaisieAffectation</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance)
		{
			// The hook names here are the same as in the other adapter, so both directions report
			// under the same names.
			this.BeforeCall("ChargerListeParamSaisieAffectation");
			int exceptionCounter = 0;
			try
			{
				while (true)
				{
					try
					{
						// This adapter works the other way round: it exposes the _ForWCF contract
						// and forwards to an IParamAffectationService instance, wrapping each call
						// in the same hooks and retry loop.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> returnData = this.InnerInterface.ChargerListeParamSaisieAffectation(domaineId, dossierId, exerciceId, compteId, provenance);
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeParamSaisieAffectation");
			}
		}
		
		/// <summary>
		/// Charge la liste des paramètres SaisieAffectation associés à une liste de comptes généraux
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="listeCompteId">Liste des identifiants des comptes généraux</param>
		/// <param name="provenance">provenance de la repartition analytique (Reprise Analytique, Repartition Analytique)</param>
		/// <returns>Liste des paramètres SaisieAffectation</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.Guid> listeCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance)
		{
			// One BeforeCall covers every attempt of the list overload.
			this.BeforeCall("ChargerListeParamSaisieAffectation");
			int exceptionCounter = 0;
			try
			{
				while (true)
				{
					try
					{
						// As in the other adapter, the list overload passes listeCompteId
						// unchecked and shares its hook name with the single-account overload.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSaisieAffectation>> returnData = this.InnerInterface.ChargerListeParamSaisieAffectation(domaineId, dossierId, exerciceId, listeCompteId, provenance);
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeParamSaisieAffectation");
			}
		}
		
		/// <summary>
		/// Enregistre la liste des paramètres Saisie Affectation associés à un compte général
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="compteId">Identifiant du compte général</param>
		/// <param name="listeParamSaisieAffectation">Liste des paramètres Saisie Affectation associés</param>
		/// <param name="provenance">provenance de la repartition analytique (Reprise Analytique, Repartition Analytique)</param>
		/// <returns>Résultat métier</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeParamSaisieAffectation(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, System.Collections.Generic.List<ParamSaisieAffectation> listeParamSaisieAffectation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance)
		{
			// The same save is forwarded through IParamAffectationService with the arguments in
			// the same order.
			this.BeforeCall("EnregistrerListeParamSaisieAffectation");
			int exceptionCounter = 0;
			try
			{
				while (true)
				{
					try
					{
						// A save that fails and is retried is sent again in full. The retry policy
						// alone decides how many times this happens.
						Lanlavik.Data.BusinessResult returnData = this.InnerInterface.EnregistrerListeParamSaisieAffectation(dossierId, exerciceId, compteId, listeParamSaisieAffectation, provenance);
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeParamSaisieAffectation");
			}
		}
		
		/// <summary>
		/// Supprime la liste des paramètres Saisie Affectation associés à un compte général
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="exerciceId">Identifiant de l'exercice</param>
		/// <param name="compteId">Identifiant du compte général</param>
		/// <param name="provenance">provenance de la repartition analytique (Reprise Analytique, Repartition Analytique)</param>
		/// <returns>Résultat métier</returns>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeParamSaisieAffectation(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance)
		{
			// The same delete is forwarded through IParamAffectationService with the arguments in
			// the same order.
			this.BeforeCall("SupprimerListeParamSaisieAffectation");
			int exceptionCounter = 0;
			try
			{
				while (true)
				{
					try
					{
						// The delete is repeated on each retry with identical arguments.
						Lanlavik.Data.BusinessResult returnData = this.InnerInterface.SupprimerListeParamSaisieAffectation(dossierId, exerciceId, compteId, provenance);
						return returnData;
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, exceptionCounter))
						{
							exceptionCounter = exceptionCounter + 1;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once after the last attempt, whether that attempt succeeded or failed.
				this.AfterCall("SupprimerListeParamSaisieAffectation");
			}
		}
	}
}
