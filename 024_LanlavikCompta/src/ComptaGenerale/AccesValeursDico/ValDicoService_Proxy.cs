/*
 * Bridges the dictionary-values service contract in both directions. The first class implements
 * IValDicoService by forwarding each call to the IValDicoServiceDynamic_ForWCF held by its proxy
 * base. The second class implements IValDicoServiceDynamic_ForWCF by forwarding each call to an
 * IValDicoService held by its stub base. Every method follows the same sequence: it calls
 * BeforeCall with the operation name, then loops over calls to the inner interface with the
 * caller's arguments unchanged, and calls AfterCall in a finally block. When the inner call
 * throws, OnExceptionCall receives the exception and the count of earlier failures; true repeats
 * the call and false rethrows.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{

   /// <summary>
   /// WCF adapter that connects a service invocation to an actual "proxied" service through the injected interface
   /// </summary>
    public class ValDicoServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService
    {

		/// <summary>
		/// Initializes a new instance of the ValDicoServiceDynamic_ForWCF_Adapter class.
		/// </summary>
		public ValDicoServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}



        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dictionnaire>> LireValeursDictionnaires(System.Collections.Generic.List<Dictionnaire> listeDicos, CriteresValeurs criteres, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire contenuDico, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable contenuVariable)
        {
			// BeforeCall sits outside the try, so if it throws, the AfterCall in the finally below
			// does not run. Both hooks receive the same literal operation name.
			BeforeCall("LireValeursDictionnaires");
			// Counts failed attempts for this single invocation. It starts at 0, so the first
			// failure is reported to OnExceptionCall as 0, the second as 1, and so on.
			Int32 cptAppels = 0;
			try
			{
				// The loop has no bound of its own. It ends only by returning a result or by
				// rethrowing, so the number of attempts depends entirely on OnExceptionCall.
				while (true)
				{
					try
					{
						// All four arguments reach the inner interface as given, including the two
						// enumeration values that select dictionary and variable content.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dictionnaire>> retour = InnerInterface.LireValeursDictionnaires(listeDicos, criteres, contenuDico, contenuVariable);
						return retour;
					}
					catch (System.Exception exception)
					{
						// Trace: the first call throws and OnExceptionCall(ex, 0) returns true, so
						// the counter becomes 1 and the call is repeated. If the repeat throws and
						// OnExceptionCall(ex, 1) returns false, that second exception propagates.
						if (!OnExceptionCall(exception, cptAppels)) {
							// The bare throw rethrows the caught exception with its original stack
							// trace, not a wrapped or new one.
							throw;
						}

						// Incremented only after OnExceptionCall has seen the old value, so the
						// value passed always equals the number of earlier failed attempts.
						cptAppels++;
					}
				}
			}
			finally
			{
			// Because this finally is outside the loop, AfterCall runs once per invocation however
			// many attempts were made. It runs after a return and after a rethrow alike.
			AfterCall("LireValeursDictionnaires");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerValeursDictionnaires(System.Collections.Generic.List<Dictionnaire> listeDicos)
        {
			BeforeCall("EnregistrerValeursDictionnaires");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry sends the same listeDicos list again, so whether a save is
						// attempted more than once is decided by OnExceptionCall alone.
						Lanlavik.Data.BusinessResult retour = InnerInterface.EnregistrerValeursDictionnaires(listeDicos);
						return retour;
					}
					catch (System.Exception exception)
					{
						// Only a thrown exception reaches this check. A BusinessResult that
						// reports a failure is returned at once and never retried.
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("EnregistrerValeursDictionnaires");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerEnregistrements(System.Collections.Generic.List<Enregistrement> listeEnregistrements)
        {
			BeforeCall("EnregistrerEnregistrements");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The same listeEnregistrements list object is passed on every attempt of
						// this invocation.
						Lanlavik.Data.BusinessResult retour = InnerInterface.EnregistrerEnregistrements(listeEnregistrements);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the final attempt, whether the records call returned or threw.
			AfterCall("EnregistrerEnregistrements");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PurgerDictionnaires(System.Collections.Generic.List<Dictionnaire> listeDicos, CriteresValeurs criteres)
        {
			BeforeCall("PurgerDictionnaires");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Both the dictionary list and the criteria are forwarded unchanged on
						// each attempt. Nothing here checks either for null.
						Lanlavik.Data.BusinessResult retour = InnerInterface.PurgerDictionnaires(listeDicos, criteres);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs after the last purge attempt, including when the exception is rethrown.
			AfterCall("PurgerDictionnaires");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dictionnaire>> ChargerListeDictionnaire(System.Collections.Generic.List<System.String> listeCodeDictionnaire)
        {
			BeforeCall("ChargerListeDictionnaire");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The list of dictionary codes is forwarded as given. The returned result
						// is handed back without inspecting its content or error state.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dictionnaire>> retour = InnerInterface.ChargerListeDictionnaire(listeCodeDictionnaire);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once per ChargerListeDictionnaire call, not once per attempt.
			AfterCall("ChargerListeDictionnaire");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Variable>> ChargerListeVariable(System.Collections.Generic.List<System.String> listeCodeDictionnaire)
        {
			BeforeCall("ChargerListeVariable");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Takes the same kind of dictionary-code list as ChargerListeDictionnaire
						// but returns variables. Its retry handling is identical.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Variable>> retour = InnerInterface.ChargerListeVariable(listeCodeDictionnaire);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once per ChargerListeVariable invocation, after the final attempt.
			AfterCall("ChargerListeVariable");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Variable> ChargerVariableDepuisReference(System.String reference)
        {
			BeforeCall("ChargerVariableDepuisReference");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The single reference string, null included, is forwarded without any
						// check in this method.
						Lanlavik.Data.BusinessResult<Variable> retour = InnerInterface.ChargerVariableDepuisReference(reference);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the last attempt to load the variable by reference.
			AfterCall("ChargerVariableDepuisReference");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<SousDivisionDico>> ChargerListeSousDivisionDico()
        {
			BeforeCall("ChargerListeSousDivisionDico");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// With no arguments, every retry sends an identical request.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<SousDivisionDico>> retour = InnerInterface.ChargerListeSousDivisionDico();
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the final attempt to load the subdivision list.
			AfterCall("ChargerListeSousDivisionDico");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ValeurVariableDico> RecupererValeurDictionnaire(System.String codeDictionnaire, System.String codeValeur)
        {
			BeforeCall("RecupererValeurDictionnaire");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The two codes keep their order: dictionary code first, value code
						// second.
						Lanlavik.Data.BusinessResult<ValeurVariableDico> retour = InnerInterface.RecupererValeurDictionnaire(codeDictionnaire, codeValeur);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the final attempt to fetch the dictionary value.
			AfterCall("RecupererValeurDictionnaire");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeListeVariable>> ChargerListeTypesListesVariables()
        {
			BeforeCall("ChargerListeTypesListesVariables");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Takes no arguments, so a retry repeats exactly the same request.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeListeVariable>> retour = InnerInterface.ChargerListeTypesListesVariables();
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the final attempt to load the list types.
			AfterCall("ChargerListeTypesListesVariables");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ElementListeVariable>> ChargerListeElementsListeVariable(System.String codeListe)
        {
			BeforeCall("ChargerListeElementsListeVariable");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// codeListe is passed as received; an empty or null code is left for the
						// inner side to handle.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ElementListeVariable>> retour = InnerInterface.ChargerListeElementsListeVariable(codeListe);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the final attempt to load the list elements.
			AfterCall("ChargerListeElementsListeVariable");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DefusionnerDossierGCValDico(System.String socie, System.String baseGC, System.String baseInd)
        {
			BeforeCall("DefusionnerDossierGCValDico");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The three strings are forwarded in the same positional order, so
						// swapping the two base names at a call site would reach the inner side
						// swapped.
						Lanlavik.Data.BusinessResult retour = InnerInterface.DefusionnerDossierGCValDico(socie, baseGC, baseInd);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the last attempt, success or rethrow.
			AfterCall("DefusionnerDossierGCValDico");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult NettoyerTableValuesParSocie(System.String socie)
        {
			BeforeCall("NettoyerTableValuesParSocie");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Only socie is forwarded; every attempt repeats the same cleanup request
						// for that value.
						Lanlavik.Data.BusinessResult retour = InnerInterface.NettoyerTableValuesParSocie(socie);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the last cleanup attempt.
			AfterCall("NettoyerTableValuesParSocie");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerGuidInvalidesDicoAssociesParSocie(System.String socie)
        {
			BeforeCall("SupprimerGuidInvalidesDicoAssociesParSocie");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// As with the other cleanup call, a repeat happens only when
						// OnExceptionCall returns true for the thrown exception.
						Lanlavik.Data.BusinessResult retour = InnerInterface.SupprimerGuidInvalidesDicoAssociesParSocie(socie);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the last attempt, whatever the outcome.
			AfterCall("SupprimerGuidInvalidesDicoAssociesParSocie");
			}
        }
    }



   /// <summary>
   /// Stub implementation for the WCF service "ValDicoService"
   /// </summary>
    public class ValDicoService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoService>, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IValDicoServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dictionnaire>> LireValeursDictionnaires(System.Collections.Generic.List<Dictionnaire> listeDicos, CriteresValeurs criteres, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire contenuDico, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable contenuVariable)
        {
			// This is the mirror of the method in the first class. Here the stub base holds an
			// IValDicoService, and this method serves the IValDicoServiceDynamic_ForWCF contract
			// with the same hooks and retry sequence.
			BeforeCall("LireValeursDictionnaires");
			// Counts failures for this one invocation only; each call to the method starts again
			// at 0.
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// base.InnerInterface names the same inherited member the first class uses
						// without the prefix, since this class declares no member of that name.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dictionnaire>> retour = base.InnerInterface.LireValeursDictionnaires(listeDicos, criteres, contenuDico, contenuVariable);
						return retour;
					}
					catch (System.Exception exception)
					{
						// If OnExceptionCall returns false on the first failure, the call is made
						// exactly once and the exception propagates to the caller.
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once per invocation, after the final attempt on the IValDicoService side.
			AfterCall("LireValeursDictionnaires");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerValeursDictionnaires(System.Collections.Generic.List<Dictionnaire> listeDicos)
        {
			BeforeCall("EnregistrerValeursDictionnaires");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// On this side too, a retry resends the same listeDicos list, as decided
						// by OnExceptionCall.
						Lanlavik.Data.BusinessResult retour = base.InnerInterface.EnregistrerValeursDictionnaires(listeDicos);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						// The next OnExceptionCall call sees this increased count, so it can tell
						// a first failure from a repeated one.
						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("EnregistrerValeursDictionnaires");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerEnregistrements(System.Collections.Generic.List<Enregistrement> listeEnregistrements)
        {
			BeforeCall("EnregistrerEnregistrements");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The records list is forwarded unchanged on every attempt of this
						// invocation.
						Lanlavik.Data.BusinessResult retour = base.InnerInterface.EnregistrerEnregistrements(listeEnregistrements);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("EnregistrerEnregistrements");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PurgerDictionnaires(System.Collections.Generic.List<Dictionnaire> listeDicos, CriteresValeurs criteres)
        {
			BeforeCall("PurgerDictionnaires");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Dictionary list and criteria pass through together, in the same order as
						// in the contract.
						Lanlavik.Data.BusinessResult retour = base.InnerInterface.PurgerDictionnaires(listeDicos, criteres);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the last purge attempt on this side.
			AfterCall("PurgerDictionnaires");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dictionnaire>> ChargerListeDictionnaire(System.Collections.Generic.List<System.String> listeCodeDictionnaire)
        {
			BeforeCall("ChargerListeDictionnaire");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Only a thrown exception triggers a retry here; an unsuccessful
						// BusinessResult is returned to the caller as is.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Dictionnaire>> retour = base.InnerInterface.ChargerListeDictionnaire(listeCodeDictionnaire);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("ChargerListeDictionnaire");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Variable>> ChargerListeVariable(System.Collections.Generic.List<System.String> listeCodeDictionnaire)
        {
			BeforeCall("ChargerListeVariable");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Forwards the dictionary-code list unchanged and returns the variable
						// list result without inspection.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Variable>> retour = base.InnerInterface.ChargerListeVariable(listeCodeDictionnaire);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("ChargerListeVariable");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Variable> ChargerVariableDepuisReference(System.String reference)
        {
			BeforeCall("ChargerVariableDepuisReference");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The reference string is forwarded without checks, as on the proxy side.
						Lanlavik.Data.BusinessResult<Variable> retour = base.InnerInterface.ChargerVariableDepuisReference(reference);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("ChargerVariableDepuisReference");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<SousDivisionDico>> ChargerListeSousDivisionDico()
        {
			BeforeCall("ChargerListeSousDivisionDico");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// With no arguments, every attempt is an identical call to the inner
						// service.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<SousDivisionDico>> retour = base.InnerInterface.ChargerListeSousDivisionDico();
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("ChargerListeSousDivisionDico");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ValeurVariableDico> RecupererValeurDictionnaire(System.String codeDictionnaire, System.String codeValeur)
        {
			BeforeCall("RecupererValeurDictionnaire");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The dictionary code and value code are forwarded in their declared
						// order.
						Lanlavik.Data.BusinessResult<ValeurVariableDico> retour = base.InnerInterface.RecupererValeurDictionnaire(codeDictionnaire, codeValeur);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("RecupererValeurDictionnaire");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeListeVariable>> ChargerListeTypesListesVariables()
        {
			BeforeCall("ChargerListeTypesListesVariables");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Takes no arguments, so repeated attempts are identical.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TypeListeVariable>> retour = base.InnerInterface.ChargerListeTypesListesVariables();
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("ChargerListeTypesListesVariables");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ElementListeVariable>> ChargerListeElementsListeVariable(System.String codeListe)
        {
			BeforeCall("ChargerListeElementsListeVariable");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// codeListe passes through as received on each attempt.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ElementListeVariable>> retour = base.InnerInterface.ChargerListeElementsListeVariable(codeListe);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("ChargerListeElementsListeVariable");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DefusionnerDossierGCValDico(System.String socie, System.String baseGC, System.String baseInd)
        {
			BeforeCall("DefusionnerDossierGCValDico");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The three strings are forwarded positionally, so their order must match
						// the inner IValDicoService signature.
						Lanlavik.Data.BusinessResult retour = base.InnerInterface.DefusionnerDossierGCValDico(socie, baseGC, baseInd);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("DefusionnerDossierGCValDico");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult NettoyerTableValuesParSocie(System.String socie)
        {
			BeforeCall("NettoyerTableValuesParSocie");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// The socie value is the only input, and it is repeated unchanged on any
						// retry.
						Lanlavik.Data.BusinessResult retour = base.InnerInterface.NettoyerTableValuesParSocie(socie);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			AfterCall("NettoyerTableValuesParSocie");
			}
        }


        /// <summary>
        /// message simple de base
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerGuidInvalidesDicoAssociesParSocie(System.String socie)
        {
			BeforeCall("SupprimerGuidInvalidesDicoAssociesParSocie");
			Int32 cptAppels = 0;
			try
			{
				while (true)
				{
					try
					{
						// Every attempt sends the same socie. Whether there is more than one
						// attempt is decided only by OnExceptionCall.
						Lanlavik.Data.BusinessResult retour = base.InnerInterface.SupprimerGuidInvalidesDicoAssociesParSocie(socie);
						return retour;
					}
					catch (System.Exception exception)
					{
						if (!OnExceptionCall(exception, cptAppels)) {
							throw;
						}

						cptAppels++;
					}
				}
			}
			finally
			{
			// Runs once, after the final attempt, whether a result was returned or the exception
			// was rethrown.
			AfterCall("SupprimerGuidInvalidesDicoAssociesParSocie");
			}
        }
    }
}
