/*
 * Exposes ICommunApplicationParametreeService by forwarding each of its fifteen methods, with the
 * same arguments, to InnerInterface. InnerInterface is the inner proxy typed by
 * ICommunApplicationParametreeServiceDynamic_ForWCF. Every method follows one pattern. It calls
 * BeforeCall with its own name, then loops on the inner call, retrying while OnExceptionCall
 * returns true for the exception and the current retry count. It ends with AfterCall in a finally
 * block. ServiceProxyBase supplies these three hooks and InnerInterface, and is built from the
 * endpoint name, configuration file, client context and service provider given to the constructor.
 * No state is kept in fields here: the retry counter is a local of each call.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>Classe représentant l'adapter d'un proxy de composants dynamic pour le service ICommunApplicationParametreeService</summary>
	public class CommunApplicationParametreeServiceDynamic_ForWCF_Adapter :
		Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICommunApplicationParametreeServiceDynamic_ForWCF>,
		ICommunApplicationParametreeService,
		Lanlavik.ServiceModel.IServiceBase
	{

		/// <summary>Constructeur de la classe CommunApplicationParametreeServiceDynamic_ForWCF_Adapter</summary>
		public CommunApplicationParametreeServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
				: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{}



		/// <summary>Accès à la methode ObtenirPerimetre</summary>
		public virtual Lanlavik.Data.BusinessResult<VuePerimetre> ObtenirPerimetre(System.Guid perimetreId)
		{
			// BeforeCall runs once per public call, not once per attempt. It sits outside the try,
			// so if it throws, neither the inner call nor AfterCall happens.
			BeforeCall("ObtenirPerimetre");
			// Counts the retries already granted. It starts at 0, so the first failure reaches
			// OnExceptionCall with a count of 0.
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<VuePerimetre> _callResult_;
			try
			{
				// The loop has no bound of its own: it ends only by break after a successful inner
				// call or by a rethrow. Any cap on retries must therefore come from
				// OnExceptionCall returning false.
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirPerimetre(perimetreId);
						// Leaving by break is the only path to the return statement, which is why
						// _callResult_ is definitely assigned there without an initializer.
						break;
					}
					catch (System.Exception _callException_)
					{
						// Example: the first two attempts throw and OnExceptionCall answers true
						// for counts 0 and 1, so a third attempt runs. If that one throws and the
						// answer for count 2 is false, the third exception propagates to the
						// caller.
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						// The bare throw rethrows the caught exception with its original stack
						// trace rather than wrapping it.
						throw;
					}
				}
			}
			finally
			{
				// Runs after success and after the final rethrow alike, so each BeforeCall that
				// returned is paired with exactly one AfterCall under the same method name.
				AfterCall("ObtenirPerimetre");
			}
			// The BusinessResult from the inner interface is returned as is; this adapter neither
			// inspects nor changes it.
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirPerimetreIdPourDomaineId</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirPerimetreIdPourDomaineId(int domaineId)
		{
			// Same pattern as ObtenirPerimetre. The name string passed here and to AfterCall is
			// the only per-operation value these two hooks receive, so it must stay in step with
			// the method name.
			BeforeCall("ObtenirPerimetreIdPourDomaineId");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirPerimetreIdPourDomaineId(domaineId);
						break;
					}
					catch (System.Exception _callException_)
					{
						// domaineId is a value captured once, so every retry sends the same
						// number.
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirPerimetreIdPourDomaineId");
			}
			// The nullable Guid inside the result is passed through unchanged; a missing value is
			// not turned into an exception here.
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirListePerimetre</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VuePerimetre>> ObtenirListePerimetre()
		{
			BeforeCall("ObtenirListePerimetre");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VuePerimetre>> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirListePerimetre();
						break;
					}
					catch (System.Exception _callException_)
					{
						// The retry counter is local to this call, so concurrent calls on the same
						// adapter neither share nor reset each other's count.
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListePerimetre");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirListePerimetreAutorisePourDomaineId</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VuePerimetre>> ObtenirListePerimetreAutorisePourDomaineId(int domaineId)
		{
			BeforeCall("ObtenirListePerimetreAutorisePourDomaineId");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VuePerimetre>> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirListePerimetreAutorisePourDomaineId(domaineId);
						break;
					}
					catch (System.Exception _callException_)
					{
						// OnExceptionCall is consulted on every failure, including the first, so
						// it alone decides whether this read is attempted again.
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListePerimetreAutorisePourDomaineId");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode AjouterVersion</summary>
		public virtual Lanlavik.Data.BusinessResult AjouterVersion(VersionParametrage version)
		{
			// Whether this write operation is retried is decided entirely by OnExceptionCall; each
			// attempt passes the same version reference unchanged.
			BeforeCall("AjouterVersion");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.AjouterVersion(version);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("AjouterVersion");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirListeVersionPourPerimetre</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> ObtenirListeVersionPourPerimetre(System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId)
		{
			// The same IEnumerable instance is handed to the inner interface on every attempt.
			BeforeCall("ObtenirListeVersionPourPerimetre");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirListeVersionPourPerimetre(listePerimetreId);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeVersionPourPerimetre");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirListeVersionActivePourPerimetre</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> ObtenirListeVersionActivePourPerimetre(System.Guid perimetreId)
		{
			BeforeCall("ObtenirListeVersionActivePourPerimetre");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirListeVersionActivePourPerimetre(perimetreId);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeVersionActivePourPerimetre");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirListeVersionPourElementVersionnee</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> ObtenirListeVersionPourElementVersionnee(System.Guid elementVersionneId, EnumTypeElement typeElement, System.Guid perimetreId)
		{
			// The three arguments are forwarded in the order received; typeElement is an enum and
			// is passed by value.
			BeforeCall("ObtenirListeVersionPourElementVersionnee");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<VersionParametrage>> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirListeVersionPourElementVersionnee(elementVersionneId, typeElement, perimetreId);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeVersionPourElementVersionnee");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode VerifierLivraisonPourElementVersionne</summary>
		public virtual Lanlavik.Data.BusinessResult<bool> VerifierLivraisonPourElementVersionne(System.Guid elementVersionneId, EnumTypeElement typeElement)
		{
			BeforeCall("VerifierLivraisonPourElementVersionne");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<bool> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.VerifierLivraisonPourElementVersionne(elementVersionneId, typeElement);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						// When OnExceptionCall declines, the caller gets the exception instead of
						// a BusinessResult<bool>.
						throw;
					}
				}
			}
			finally
			{
				AfterCall("VerifierLivraisonPourElementVersionne");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirVersionLivreeActive</summary>
		public virtual Lanlavik.Data.BusinessResult<VersionParametrage> ObtenirVersionLivreeActive(System.Guid perimetreId, System.Guid processusId)
		{
			// Both Guids are forwarded in the order perimetreId, processusId. Swapping them at a
			// call site would still compile, since they share a type.
			BeforeCall("ObtenirVersionLivreeActive");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<VersionParametrage> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirVersionLivreeActive(perimetreId, processusId);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirVersionLivreeActive");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirListeEnteteVersionParametrage</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EnteteVersionParametrage>> ObtenirListeEnteteVersionParametrage(System.Collections.Generic.List<System.Guid> listePerimetreId)
		{
			// Unlike ObtenirListeVersionPourPerimetre, this method takes a concrete List; the same
			// list instance goes to every attempt.
			BeforeCall("ObtenirListeEnteteVersionParametrage");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<EnteteVersionParametrage>> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirListeEnteteVersionParametrage(listePerimetreId);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeEnteteVersionParametrage");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirEnteteVersionParametrageParLibelle</summary>
		public virtual Lanlavik.Data.BusinessResult<EnteteVersionParametrage> ObtenirEnteteVersionParametrageParLibelle(string libelle, System.Collections.Generic.List<System.Guid> listePerimetreId)
		{
			// libelle and the list are passed as received; this adapter does no null or empty
			// check on either.
			BeforeCall("ObtenirEnteteVersionParametrageParLibelle");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<EnteteVersionParametrage> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirEnteteVersionParametrageParLibelle(libelle, listePerimetreId);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirEnteteVersionParametrageParLibelle");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode AjouterEnteteVersionParametrage</summary>
		public virtual Lanlavik.Data.BusinessResult AjouterEnteteVersionParametrage(EnteteVersionParametrage entete)
		{
			// As with AjouterVersion, a retried call resends the same entete object.
			BeforeCall("AjouterEnteteVersionParametrage");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.AjouterEnteteVersionParametrage(entete);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("AjouterEnteteVersionParametrage");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ActiverVersionSurDomaineCourantPourFAHIndiv</summary>
		public virtual Lanlavik.Data.BusinessResult ActiverVersionSurDomaineCourantPourFAHIndiv()
		{
			// With no parameters, each retry repeats an identical inner call; only the method name
			// reaches the hooks.
			BeforeCall("ActiverVersionSurDomaineCourantPourFAHIndiv");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ActiverVersionSurDomaineCourantPourFAHIndiv();
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ActiverVersionSurDomaineCourantPourFAHIndiv");
			}
			return _callResult_;
		}
		/// <summary>Accès à la methode ObtenirListeCompletionFormule</summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<EnumTypeCompletion, System.Collections.Generic.List<ElementBrameRio>>> ObtenirListeCompletionFormule(EnumTypeCompletion typeElementFormule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool estPourAdministration, bool utiliserVersionTest)
		{
			// All five arguments, including the two boolean flags, go unchanged to the inner
			// interface on every attempt.
			BeforeCall("ObtenirListeCompletionFormule");
			int _retryCount_ = 0;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<EnumTypeCompletion, System.Collections.Generic.List<ElementBrameRio>>> _callResult_;
			try
			{
				while (true)
				{
					try
					{
						// Appel de la méthode InnerInterface
						_callResult_ = this.InnerInterface.ObtenirListeCompletionFormule(typeElementFormule, listePerimetreId, perimetreVersionId, estPourAdministration, utiliserVersionTest);
						break;
					}
					catch (System.Exception _callException_)
					{
						if (OnExceptionCall(_callException_, _retryCount_))
						{
							_retryCount_++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// AfterCall runs here even when the call ends in an exception.
				AfterCall("ObtenirListeCompletionFormule");
			}
			// The dictionary keyed by EnumTypeCompletion comes straight from the inner interface;
			// this adapter does not merge, filter or copy it.
			return _callResult_;
		}
	}
}
