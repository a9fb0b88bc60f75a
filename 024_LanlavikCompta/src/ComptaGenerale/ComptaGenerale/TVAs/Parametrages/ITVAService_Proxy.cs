/*
 * Implements ITVAService on the client side by turning each interface call into a remote call
 * through the machinery inherited from SingleChannelProxyBase. Every method follows the same path.
 * It calls BeforeCall with a name, then enters a loop that wraps each argument in a
 * SingleChannelCallParameter with its declared type, passes the array to CallMethod with
 * typeof(ITVAService) and an operation name, and casts the returned object to the interface's
 * result type. If an exception is thrown, OnExceptionCall receives it with the number of retries
 * so far and decides whether the loop tries again or the exception is rethrown. AfterCall runs in
 * a finally block, so it pairs with BeforeCall once per method call; overloads send distinct
 * operation names to CallMethod but share one name for BeforeCall and AfterCall.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    /// Holds no state of its own: the caller, service provider and client context live in the base
    /// class. Each method is virtual, so a subclass can override one operation without rewriting
    /// the retry loop of the others.
    /// </summary>
    public class ITVAService_Proxy : SingleChannelProxyBase, ITVAService
    {
        #region Constructeur

        /// <summary>
        /// Passes its three arguments straight to SingleChannelProxyBase and does nothing else, so
        /// CallMethod, BeforeCall, AfterCall and OnExceptionCall depend entirely on what is
        /// supplied here.
        /// </summary>
        public ITVAService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Sends domaineId and dossierId to the ChargerListeTVA operation and returns the result as
        /// BusinessResult&lt;List&lt;TVA&gt;&gt;. Every other method in the class repeats this same
        /// structure with different arguments, result types and operation names.
        /// </summary>
        public virtual BusinessResult<List<TVA>> ChargerListeTVA(System.Nullable<Int32> domaineId, Guid dossierId)
		{
			// BeforeCall sits outside the try, so if it throws, the finally block is never entered
			// and AfterCall is not called for this invocation.
			base.BeforeCall("ChargerListeTVA");
			// This outer try exists so that AfterCall in the finally block runs however the retry
			// loop ends, whether by returning or by rethrowing.
			try
			{
				// The loop has no exit condition of its own. It ends only by returning a result or
				// by rethrowing, so OnExceptionCall alone decides how many attempts are made.
				for (int attemptCounter = 0;;)
				{
					try
					{
						// The type is given explicitly because domaineId may be null, and a null
						// Nullable<int> boxes to a null reference with no runtime type. The
						// parameter objects are rebuilt on every attempt because they are created
						// inside the loop.
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<Int32>), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		// Parameters go into the array in declaration order. The cast is inside
              	 		// the inner try, so an unexpected return type raises an
              	 		// InvalidCastException that also goes through OnExceptionCall.
              	 		BusinessResult<List<TVA>> returnValue = (BusinessResult<List<TVA>>)base.CallMethod(typeof(ITVAService), "ChargerListeTVA", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						// Returning here leaves both try blocks, and the finally block still runs
						// AfterCall before the value reaches the caller.
						return returnValue;
					}
					catch (Exception exception)
					{
						// attemptCounter counts the retries already made. With two failures
						// followed by a success, OnExceptionCall sees 0 and then 1, and the third
						// attempt returns.
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							// Only the counter changes between attempts; the loop then rebuilds
							// the parameters and calls CallMethod again with the same argument
							// values.
							attemptCounter++;
						}
						else
						{
							// The bare throw keeps the original stack trace, which a throw
							// exception statement would reset to this line.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per call no matter how many attempts were made, including on the
				// rethrow path, so it always matches the BeforeCall above.
				base.AfterCall("ChargerListeTVA");
			}
		}

		/// <summary>
		/// Forwards dossierId and the listeTvaId sequence to ChargerListeTVAParId, using the same
		/// retry pattern as ChargerListeTVA.
		/// </summary>
		public virtual BusinessResult<List<TVA>> ChargerListeTVAParId(Guid dossierId, IEnumerable<Guid> listeTvaId)
		{
			base.BeforeCall("ChargerListeTVAParId");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		// The parameter is declared as IEnumerable<Guid>, the interface's
              	 		// parameter type, whatever concrete collection the caller passes in.
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(listeTvaId, typeof(IEnumerable<Guid>), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<List<TVA>> returnValue = (BusinessResult<List<TVA>>)base.CallMethod(typeof(ITVAService), "ChargerListeTVAParId", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerListeTVAParId");
			}
		}

		/// <summary>
		/// Like ChargerListeTVAParId, with exerciceId inserted between the dossier and the id list.
		/// The three arguments go to ChargerListeTVAParIdSelonExo in that order.
		/// </summary>
		public virtual BusinessResult<List<TVA>> ChargerListeTVAParIdSelonExo(Guid dossierId, Guid exerciceId, IEnumerable<Guid> listeTvaId)
		{
			base.BeforeCall("ChargerListeTVAParIdSelonExo");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(listeTvaId, typeof(IEnumerable<Guid>), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<List<TVA>> returnValue = (BusinessResult<List<TVA>>)base.CallMethod(typeof(ITVAService), "ChargerListeTVAParIdSelonExo", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerListeTVAParIdSelonExo");
			}
		}

		/// <summary>
		/// Sends four arguments to ChargerListeTVASelonEtatExo. domaineId may be null, and
		/// listeEtatExercice is passed under its declared List&lt;EtatExercice&gt; type.
		/// </summary>
		public virtual BusinessResult<List<TVA>> ChargerListeTVASelonEtatExo(System.Nullable<Int32> domaineId, Guid dossierId, Guid exerciceId, List<EtatExercice> listeEtatExercice)
		{
			base.BeforeCall("ChargerListeTVASelonEtatExo");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(domaineId, typeof(System.Nullable<Int32>), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(listeEtatExercice, typeof(List<EtatExercice>), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<List<TVA>> returnValue = (BusinessResult<List<TVA>>)base.CallMethod(typeof(ITVAService), "ChargerListeTVASelonEtatExo", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3, parameter_4});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerListeTVASelonEtatExo");
			}
		}

		/// <summary>
		/// Sends the three TVA lists in a single CallMethod call to EnregistrerListeTVA. It returns
		/// the non-generic BusinessResult, so the caller gets the result object but no payload.
		/// </summary>
		public virtual BusinessResult EnregistrerListeTVA(List<TVA> tvaAjoutees, List<TVA> tvaModifiees, List<TVA> tvaSupprimees)
		{
			base.BeforeCall("EnregistrerListeTVA");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(tvaAjoutees, typeof(List<TVA>), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(tvaModifiees, typeof(List<TVA>), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(tvaSupprimees, typeof(List<TVA>), SingleChannelCallParameterModifier.None);
              	 		// A retry resends the same three lists as a new call. Within this method,
              	 		// only attemptCounter separates a first attempt from a repeated one.
              	 		BusinessResult returnValue = (BusinessResult)base.CallMethod(typeof(ITVAService), "EnregistrerListeTVA", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("EnregistrerListeTVA");
			}
		}

		/// <summary>
		/// Sends dossierId and tvaId to ChargerTvaParId and returns one TVA wrapped in
		/// BusinessResult&lt;TVA&gt;.
		/// </summary>
		public virtual BusinessResult<TVA> ChargerTvaParId(Guid dossierId, Guid tvaId)
		{
			base.BeforeCall("ChargerTvaParId");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(tvaId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<TVA> returnValue = (BusinessResult<TVA>)base.CallMethod(typeof(ITVAService), "ChargerTvaParId", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerTvaParId");
			}
		}

		/// <summary>
		/// Takes a non-nullable int domaineEtalonId, so this slot always carries a value. The three
		/// identifiers go to ChargerTVADepuisEtalonParId.
		/// </summary>
		public virtual BusinessResult<TVA> ChargerTVADepuisEtalonParId(Guid dossierEtalonId, int domaineEtalonId, Guid tvaEtalonId)
		{
			base.BeforeCall("ChargerTVADepuisEtalonParId");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierEtalonId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(domaineEtalonId, typeof(int), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(tvaEtalonId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<TVA> returnValue = (BusinessResult<TVA>)base.CallMethod(typeof(ITVAService), "ChargerTVADepuisEtalonParId", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerTVADepuisEtalonParId");
			}
		}

		/// <summary>
		/// First of two ChargerTvaParCode overloads. CallMethod receives ChargerTvaParCode1 here
		/// and ChargerTvaParCode2 from the three-argument overload, while BeforeCall and AfterCall
		/// use the plain name for both.
		/// </summary>
		public virtual BusinessResult<TVA> ChargerTvaParCode(Guid dossierId, string codeTVA)
		{
			base.BeforeCall("ChargerTvaParCode");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(codeTVA, typeof(string), SingleChannelCallParameterModifier.None);
              	 		// CallMethod identifies the target only by this string and
              	 		// typeof(ITVAService), so the suffix must stay distinct from the other
              	 		// overload's.
              	 		BusinessResult<TVA> returnValue = (BusinessResult<TVA>)base.CallMethod(typeof(ITVAService), "ChargerTvaParCode1", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerTvaParCode");
			}
		}

		/// <summary>
		/// Three-argument overload with a non-nullable domaineId placed before dossierId. It sends
		/// ChargerTvaParCode2, but anything keyed on the name given to BeforeCall cannot tell the
		/// two overloads apart.
		/// </summary>
		public virtual BusinessResult<TVA> ChargerTvaParCode(int domaineId, Guid dossierId, string codeTVA)
		{
			base.BeforeCall("ChargerTvaParCode");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(codeTVA, typeof(string), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<TVA> returnValue = (BusinessResult<TVA>)base.CallMethod(typeof(ITVAService), "ChargerTvaParCode2", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerTvaParCode");
			}
		}

		/// <summary>
		/// Sends the whole TVA object to EstSupprimableCodeTVA and returns the remote answer as
		/// BusinessResult&lt;bool&gt;.
		/// </summary>
		public virtual BusinessResult<bool> EstSupprimableCodeTVA(TVA tva)
		{
			base.BeforeCall("EstSupprimableCodeTVA");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(tva, typeof(TVA), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<bool> returnValue = (BusinessResult<bool>)base.CallMethod(typeof(ITVAService), "EstSupprimableCodeTVA", new SingleChannelCallParameter[] {parameter_1});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("EstSupprimableCodeTVA");
			}
		}

		/// <summary>
		/// Like EstSupprimableCodeTVA but adds exoDefautId as a second argument and targets
		/// EstModifiableCodeTVA.
		/// </summary>
		public virtual BusinessResult<bool> EstModifiableCodeTVA(TVA tva, Guid exoDefautId)
		{
			base.BeforeCall("EstModifiableCodeTVA");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(tva, typeof(TVA), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(exoDefautId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<bool> returnValue = (BusinessResult<bool>)base.CallMethod(typeof(ITVAService), "EstModifiableCodeTVA", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("EstModifiableCodeTVA");
			}
		}

		/// <summary>
		/// Sends a single TVA to EstCodeTVAParDefautDeCompte and returns
		/// BusinessResult&lt;bool&gt;, following the same one-argument shape as
		/// EstSupprimableCodeTVA.
		/// </summary>
		public virtual BusinessResult<bool> EstCodeTVAParDefautDeCompte(TVA tva)
		{
			base.BeforeCall("EstCodeTVAParDefautDeCompte");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(tva, typeof(TVA), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<bool> returnValue = (BusinessResult<bool>)base.CallMethod(typeof(ITVAService), "EstCodeTVAParDefautDeCompte", new SingleChannelCallParameter[] {parameter_1});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("EstCodeTVAParDefautDeCompte");
			}
		}

		/// <summary>
		/// Takes only dossierId and sends it to ChargerListeTvaEtalon. It returns a list of
		/// TVAEtalon rather than TVA.
		/// </summary>
		public virtual BusinessResult<List<TVAEtalon>> ChargerListeTvaEtalon(Guid dossierId)
		{
			base.BeforeCall("ChargerListeTvaEtalon");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<List<TVAEtalon>> returnValue = (BusinessResult<List<TVAEtalon>>)base.CallMethod(typeof(ITVAService), "ChargerListeTvaEtalon", new SingleChannelCallParameter[] {parameter_1});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerListeTvaEtalon");
			}
		}

		/// <summary>
		/// Sends six arguments to CreerTvaDepuisEtalon in this exact order. Four of them are Guids,
		/// so swapping two would still compile and be declared with the same type; only their
		/// position tells them apart.
		/// </summary>
		public virtual BusinessResult<ResultatCreation> CreerTvaDepuisEtalon(Guid dossierCibleId, Guid exerciceId, Guid tvaEtalonId, Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier)
		{
			base.BeforeCall("CreerTvaDepuisEtalon");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierCibleId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(tvaEtalonId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(dossierEtalonId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_5 = new SingleChannelCallParameter(domaineEtalonId, typeof(int), SingleChannelCallParameterModifier.None);
              	 		// tailleNumeroCompteDossier is passed as a plain int. This method checks
              	 		// no range and forwards whatever value it receives.
              	 		SingleChannelCallParameter parameter_6 = new SingleChannelCallParameter(tailleNumeroCompteDossier, typeof(int), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<ResultatCreation> returnValue = (BusinessResult<ResultatCreation>)base.CallMethod(typeof(ITVAService), "CreerTvaDepuisEtalon", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3, parameter_4, parameter_5, parameter_6});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("CreerTvaDepuisEtalon");
			}
		}

		/// <summary>
		/// Variant of CreerTvaDepuisEtalon that identifies the source by codeTva and takes the
		/// source dossier and domain as nullable values, so either may be sent as null.
		/// </summary>
		public virtual BusinessResult<ResultatCreation> CreerTvaDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceId, string codeTva, System.Nullable<Guid> dossierEtalonParDefautId, System.Nullable<Int32> domaineEtalonParDefautId, int tailleNumeroCompteDossier)
		{
			base.BeforeCall("CreerTvaDepuisEtalonParCode");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierCibleId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(codeTva, typeof(string), SingleChannelCallParameterModifier.None);
              	 		// Both nullable slots are declared explicitly for the same reason as
              	 		// domaineId in ChargerListeTVA: a null value would otherwise carry no type
              	 		// information.
              	 		SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(dossierEtalonParDefautId, typeof(System.Nullable<Guid>), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_5 = new SingleChannelCallParameter(domaineEtalonParDefautId, typeof(System.Nullable<Int32>), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_6 = new SingleChannelCallParameter(tailleNumeroCompteDossier, typeof(int), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<ResultatCreation> returnValue = (BusinessResult<ResultatCreation>)base.CallMethod(typeof(ITVAService), "CreerTvaDepuisEtalonParCode", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3, parameter_4, parameter_5, parameter_6});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("CreerTvaDepuisEtalonParCode");
			}
		}

		/// <summary>
		/// Sends two Guids to ObtenirCptAssocieTvaEtalon and returns BusinessResult&lt;string&gt;.
		/// </summary>
		public virtual BusinessResult<string> ObtenirCptAssocieTvaEtalon(Guid dossierEtalonId, Guid compteTvaId)
		{
			base.BeforeCall("ObtenirCptAssocieTvaEtalon");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierEtalonId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(compteTvaId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<string> returnValue = (BusinessResult<string>)base.CallMethod(typeof(ITVAService), "ObtenirCptAssocieTvaEtalon", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ObtenirCptAssocieTvaEtalon");
			}
		}

		/// <summary>
		/// Sends three Guids to MettreAJourTVAAutoLiquidation and returns only a BusinessResult.
		/// tvaId and tvaAutoLiquidationId are both Guids, so their order is the only thing that
		/// tells them apart.
		/// </summary>
		public virtual BusinessResult MettreAJourTVAAutoLiquidation(Guid dossierId, Guid tvaId, Guid tvaAutoLiquidationId)
		{
			base.BeforeCall("MettreAJourTVAAutoLiquidation");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(tvaId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(tvaAutoLiquidationId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult returnValue = (BusinessResult)base.CallMethod(typeof(ITVAService), "MettreAJourTVAAutoLiquidation", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("MettreAJourTVAAutoLiquidation");
			}
		}

		/// <summary>
		/// Sends dossierId, exerciceId, codeTVA and tailleNoCompte to
		/// CreerTVAExoPourAffectationDepuisEtalon. It returns the TVA itself in
		/// BusinessResult&lt;TVA&gt;, whereas the two CreerTvaDepuisEtalon methods return
		/// ResultatCreation.
		/// </summary>
		public virtual BusinessResult<TVA> CreerTVAExoPourAffectationDepuisEtalon(Guid dossierId, Guid exerciceId, string codeTVA, int tailleNoCompte)
		{
			base.BeforeCall("CreerTVAExoPourAffectationDepuisEtalon");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(codeTVA, typeof(string), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(tailleNoCompte, typeof(int), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<TVA> returnValue = (BusinessResult<TVA>)base.CallMethod(typeof(ITVAService), "CreerTVAExoPourAffectationDepuisEtalon", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3, parameter_4});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("CreerTVAExoPourAffectationDepuisEtalon");
			}
		}

		/// <summary>
		/// Sends its arguments to NettoyerTVA and returns a non-generic BusinessResult. Here
		/// codeTVA comes before exerciceId, whereas CreerTvaDepuisEtalonParCode and
		/// CreerTVAExoPourAffectationDepuisEtalon put the exercice first.
		/// </summary>
		public virtual BusinessResult NettoyerTVA(Guid dossierId, string codeTVA, Guid exerciceId)
		{
			base.BeforeCall("NettoyerTVA");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(codeTVA, typeof(string), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(exerciceId, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult returnValue = (BusinessResult)base.CallMethod(typeof(ITVAService), "NettoyerTVA", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("NettoyerTVA");
			}
		}

		/// <summary>
		/// Two-argument overload of ChargerAggregatPreferenceValeur. CallMethod receives
		/// ChargerAggregatPreferenceValeurContexte, a name based on the parameters rather than on
		/// the C# method.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefTVA>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
		{
			base.BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		// The string sent differs from the method name, so it must match the
              	 		// remote operation rather than the C# overload name.
              	 		BusinessResult<AggregatPreferenceValeur<CO_PrefTVA>> returnValue = (BusinessResult<AggregatPreferenceValeur<CO_PrefTVA>>)base.CallMethod(typeof(ITVAService), "ChargerAggregatPreferenceValeurContexte", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Adds a nullable idMasque and sends ChargerAggregatPreferenceValeurContexteMasque. A null
		/// idMasque still goes to this operation, not to the two-argument one.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefTVA>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, System.Nullable<Int32> idMasque)
		{
			base.BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<Int32>), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<AggregatPreferenceValeur<CO_PrefTVA>> returnValue = (BusinessResult<AggregatPreferenceValeur<CO_PrefTVA>>)base.CallMethod(typeof(ITVAService), "ChargerAggregatPreferenceValeurContexteMasque", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// First of four ChargerSynthesePreferenceValeur overloads, and the only one that sends the
		/// unsuffixed name. The others append Masque, Contexte or ContexteMasque depending on which
		/// of contexte and idMasque they take.
		/// </summary>
		public virtual BusinessResult<CO_PrefTVA> ChargerSynthesePreferenceValeur(Guid idConcept)
		{
			base.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<CO_PrefTVA> returnValue = (BusinessResult<CO_PrefTVA>)base.CallMethod(typeof(ITVAService), "ChargerSynthesePreferenceValeur", new SingleChannelCallParameter[] {parameter_1});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Sends idConcept and idMasque to ChargerSynthesePreferenceValeurMasque. As with the other
		/// masque overloads, a null idMasque does not redirect the call to the unsuffixed
		/// operation.
		/// </summary>
		public virtual BusinessResult<CO_PrefTVA> ChargerSynthesePreferenceValeur(Guid idConcept, System.Nullable<Int32> idMasque)
		{
			base.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<Int32>), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<CO_PrefTVA> returnValue = (BusinessResult<CO_PrefTVA>)base.CallMethod(typeof(ITVAService), "ChargerSynthesePreferenceValeurMasque", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Puts contexte before idConcept and sends ChargerSynthesePreferenceValeurContexte.
		/// </summary>
		public virtual BusinessResult<CO_PrefTVA> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
		{
			base.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<CO_PrefTVA> returnValue = (BusinessResult<CO_PrefTVA>)base.CallMethod(typeof(ITVAService), "ChargerSynthesePreferenceValeurContexte", new SingleChannelCallParameter[] {parameter_1, parameter_2});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Takes contexte, idConcept and idMasque and sends
		/// ChargerSynthesePreferenceValeurContexteMasque. All four overloads report the same name
		/// to BeforeCall and AfterCall.
		/// </summary>
		public virtual BusinessResult<CO_PrefTVA> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, System.Nullable<Int32> idMasque)
		{
			base.BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<Int32>), SingleChannelCallParameterModifier.None);
              	 		BusinessResult<CO_PrefTVA> returnValue = (BusinessResult<CO_PrefTVA>)base.CallMethod(typeof(ITVAService), "ChargerSynthesePreferenceValeurContexteMasque", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Sends contexte, idConcept and the CO_PrefTVA entity to EnregistrerPreferenceValeur,
		/// returning only a BusinessResult.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefTVA entite)
		{
			base.BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(entite, typeof(CO_PrefTVA), SingleChannelCallParameterModifier.None);
              	 		BusinessResult returnValue = (BusinessResult)base.CallMethod(typeof(ITVAService), "EnregistrerPreferenceValeur", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Inserts idMasque before the entity and sends EnregistrerPreferenceValeurMasque, while
		/// BeforeCall and AfterCall keep the plain name EnregistrerPreferenceValeur.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, System.Nullable<Int32> idMasque, CO_PrefTVA entite)
		{
			base.BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_2 = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_3 = new SingleChannelCallParameter(idMasque, typeof(System.Nullable<Int32>), SingleChannelCallParameterModifier.None);
              	 		SingleChannelCallParameter parameter_4 = new SingleChannelCallParameter(entite, typeof(CO_PrefTVA), SingleChannelCallParameterModifier.None);
              	 		BusinessResult returnValue = (BusinessResult)base.CallMethod(typeof(ITVAService), "EnregistrerPreferenceValeurMasque", new SingleChannelCallParameter[] {parameter_1, parameter_2, parameter_3, parameter_4});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Sends idCategorie to ChargerListePreferenceCompta. The return type names
		/// TypeParametrageTVA with its full namespace, and the cast below repeats that same type.
		/// </summary>
		public virtual BusinessResult<List<PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeParametrageTVA>>> ChargerListePreferenceCompta(Guid idCategorie)
		{
			base.BeforeCall("ChargerListePreferenceCompta");
			try
			{
				for (int attemptCounter = 0;;)
				{
					try
					{
						SingleChannelCallParameter parameter_1 = new SingleChannelCallParameter(idCategorie, typeof(Guid), SingleChannelCallParameterModifier.None);
              	 		// Works like every other cast in the class: the object returned by
              	 		// CallMethod must be of this generic list type, or the
              	 		// InvalidCastException goes through OnExceptionCall.
              	 		BusinessResult<List<PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeParametrageTVA>>> returnValue = (BusinessResult<List<PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeParametrageTVA>>>)base.CallMethod(typeof(ITVAService), "ChargerListePreferenceCompta", new SingleChannelCallParameter[] {parameter_1});
						return returnValue;
					}
					catch (Exception exception)
					{
						if (base.OnExceptionCall(exception, attemptCounter))
						{
							attemptCounter++;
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
				base.AfterCall("ChargerListePreferenceCompta");
			}
		}
        #endregion
    }
}
