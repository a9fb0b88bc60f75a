using System;
using System.Collections.Generic;



namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Each public method forwards to the member of InnerInterface with the same name and passes
	/// its arguments unchanged and in the same order. The call is bracketed by BeforeCall and
	/// AfterCall under that name and is repeated while OnExceptionCall returns true. Every method
	/// repeats this pattern, so a change to it has to be made in each one.
	/// </summary>
	public class ParamProgTravailService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParamProgTravailService>, IParamProgTravailServiceDynamic_ForWCF
	{
		/// <summary>
		/// Méthode ChargerListeBrancheAvecPrecedentIdentique
		/// </summary>
		/// <param name="perimetreId">Paramètre de sérialisation du type System.Guid.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheLeger, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheLeger>> ChargerListeBrancheAvecPrecedentIdentique(System.Guid perimetreId)
		{
			// BeforeCall sits outside the try. If it throws, AfterCall is not called for this
			// invocation and nothing is retried.
			this.BeforeCall("ChargerListeBrancheAvecPrecedentIdentique");
			// This counts the failed attempts so far. The first failure passes 0 to
			// OnExceptionCall, the second passes 1, and so on. It is a local, so every public call
			// starts again at 0.
			int ___attempt = 0;
			try
			{
				// The loop has no bound of its own and ends only by a return or a rethrow. If
				// OnExceptionCall keeps returning true, the call is repeated without limit and
				// without any pause between attempts.
				while (true)
				{
					try
					{
						// InnerInterface is read again on every pass, so a retry uses whatever the
						// property yields at that moment. The same argument values are sent on
						// every attempt.
						return this.InnerInterface.ChargerListeBrancheAvecPrecedentIdentique(
							perimetreId);
					}
					catch (System.Exception exception)
					{
						// Every exception type reaches this decision. The handler's answer alone
						// chooses between another attempt and letting the exception escape, and it
						// also receives the number of failures before this one.
						if (this.OnExceptionCall(exception, ___attempt))
						{
							// The counter is raised only after the handler has seen its current
							// value. After three failures, the handler has been given 0, 1 and 2.
							// It is an unchecked int, so it would wrap to a negative value only
							// after int.MaxValue failures.
							___attempt++;
						}
						else
						{
							// A bare throw rethrows the same exception object and keeps its
							// original stack trace, whereas "throw exception" would reset the
							// trace.
							throw;
						}
					}
				}
			}
			finally
			{
				// This runs exactly once per public call, after success or after the final
				// failure, and never once per attempt. On success it runs after the inner call has
				// produced the return value. The string must match the one given to BeforeCall so
				// the two hooks pair up. Nothing ties it to the method name, so a rename has to
				// update both literals by hand.
				this.AfterCall("ChargerListeBrancheAvecPrecedentIdentique");
			}
		}
		/// <summary>
		/// Méthode ChargerListeNumeroVersion
		/// </summary>
		/// <param name="progTravailId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="progTravailDomainId">Paramètre de sérialisation du type System.Int32.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Collections.Generic.List`1[[System.String, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeNumeroVersion(System.Guid progTravailId, int progTravailDomainId)
		{
			this.BeforeCall("ChargerListeNumeroVersion");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeNumeroVersion(
							progTravailId, 
							progTravailDomainId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerListeNumeroVersion");
			}
		}
		/// <summary>
		/// Méthode ChargerListeVersion
		/// </summary>
		/// <param name="progTravailId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="progTravailDomainId">Paramètre de sérialisation du type System.Int32.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>> ChargerListeVersion(System.Guid progTravailId, int progTravailDomainId)
		{
			this.BeforeCall("ChargerListeVersion");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeVersion(
							progTravailId, 
							progTravailDomainId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerListeVersion");
			}
		}
		/// <summary>
		/// Méthode ChargerVersion
		/// </summary>
		/// <param name="versionId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="domaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail.</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail> ChargerVersion(System.Guid versionId, int domaineId)
		{
			this.BeforeCall("ChargerVersion");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerVersion(
							versionId, 
							domaineId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerVersion");
			}
		}
		/// <summary>
		/// Méthode ChargerProgTravail
		/// </summary>
		/// <param name="progTravailId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="perimetreId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="domaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <param name="niveauContenu">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine.</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine> ChargerProgTravail(System.Guid progTravailId, System.Guid perimetreId, int domaineId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveauContenu)
		{
			this.BeforeCall("ChargerProgTravail");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// progTravailId and perimetreId are both Guid. The compiler would not
						// catch them being swapped, so they must stay in the inner signature's
						// order.
						return this.InnerInterface.ChargerProgTravail(
							progTravailId, 
							perimetreId, 
							domaineId, 
							niveauContenu);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerProgTravail");
			}
		}
		/// <summary>
		/// Méthode ChargerListeProgTravail
		/// </summary>
		/// <param name="listePerimetreId">Paramètre de sérialisation du type System.Collections.Generic.List`1[[System.Guid, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</param>
		/// <param name="perimetreUtilisateurId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="niveauContenu">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>> ChargerListeProgTravail(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreUtilisateurId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveauContenu)
		{
			this.BeforeCall("ChargerListeProgTravail");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// listePerimetreId is forwarded as given. A null or empty list is passed
						// through, and the outcome is decided by the service.
						return this.InnerInterface.ChargerListeProgTravail(
							listePerimetreId, 
							perimetreUtilisateurId, 
							niveauContenu);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerListeProgTravail");
			}
		}
		/// <summary>
		/// Méthode ChargerProgTrvDomaineParCodeEtPerimetre
		/// </summary>
		/// <param name="perimetreId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="progTrvCode">Paramètre de sérialisation du type System.String.</param>
		/// <param name="niveauContenu">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine.</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine> ChargerProgTrvDomaineParCodeEtPerimetre(System.Guid perimetreId, string progTrvCode, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveauContenu)
		{
			this.BeforeCall("ChargerProgTrvDomaineParCodeEtPerimetre");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// progTrvCode is forwarded without trimming or a null check, so any
						// normalisation has to happen before this call.
						return this.InnerInterface.ChargerProgTrvDomaineParCodeEtPerimetre(
							perimetreId, 
							progTrvCode, 
							niveauContenu);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerProgTrvDomaineParCodeEtPerimetre");
			}
		}
		/// <summary>
		/// Méthode ChargerListeProgTravailParPerimetreDeRatachement
		/// </summary>
		/// <param name="perimetreUtilisateurId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="niveau">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>> ChargerListeProgTravailParPerimetreDeRatachement(System.Guid perimetreUtilisateurId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveau)
		{
			this.BeforeCall("ChargerListeProgTravailParPerimetreDeRatachement");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeProgTravailParPerimetreDeRatachement(
							perimetreUtilisateurId, 
							niveau);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerListeProgTravailParPerimetreDeRatachement");
			}
		}
		/// <summary>
		/// Méthode ChargerListeProgTravailRemplacement
		/// </summary>
		/// <param name="listePerimetreId">Paramètre de sérialisation du type System.Collections.Generic.List`1[[System.Guid, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</param>
		/// <param name="idProgTravailExclu">Paramètre de sérialisation du type System.Guid.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine>> ChargerListeProgTravailRemplacement(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid idProgTravailExclu)
		{
			this.BeforeCall("ChargerListeProgTravailRemplacement");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// listePerimetreId is forwarded as given, empty or null included.
						// idProgTravailExclu is sent unchanged on every attempt.
						return this.InnerInterface.ChargerListeProgTravailRemplacement(
							listePerimetreId, 
							idProgTravailExclu);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerListeProgTravailRemplacement");
			}
		}
		/// <summary>
		/// Méthode ChargerListeProgTrvBranche
		/// </summary>
		/// <param name="versionId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="domaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche>> ChargerListeProgTrvBranche(System.Guid versionId, int domaineId)
		{
			this.BeforeCall("ChargerListeProgTrvBranche");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeProgTrvBranche(
							versionId, 
							domaineId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerListeProgTrvBranche");
			}
		}
		/// <summary>
		/// Méthode ChargerProgTrvBranche
		/// </summary>
		/// <param name="brancheId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="versionId">Paramètre de sérialisation du type System.Nullable`1[[System.Guid, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</param>
		/// <param name="domaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche.</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche> ChargerProgTrvBranche(System.Guid brancheId, System.Nullable<System.Guid> versionId, int domaineId)
		{
			this.BeforeCall("ChargerProgTrvBranche");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// versionId may be null. It is forwarded as null and not replaced, so the
						// service receives exactly what the caller gave.
						return this.InnerInterface.ChargerProgTrvBranche(
							brancheId, 
							versionId, 
							domaineId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerProgTrvBranche");
			}
		}
		/// <summary>
		/// Méthode EnregistrerProgTravail
		/// </summary>
		/// <param name="progTravail">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine.</param>
		/// <param name="niveauContenu">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.DateTime.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.DateTime> EnregistrerProgTravail(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine progTravail, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuProgTravail niveauContenu)
		{
			this.BeforeCall("EnregistrerProgTravail");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry re-sends the same save with the same progTravail object. This
						// adapter keeps no record of whether a failed attempt had already reached
						// the service.
						return this.InnerInterface.EnregistrerProgTravail(
							progTravail, 
							niveauContenu);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("EnregistrerProgTravail");
			}
		}
		/// <summary>
		/// Méthode EnregistrerListeBranche
		/// </summary>
		/// <param name="listeBranche">Paramètre de sérialisation du type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</param>
		/// <param name="dateInitialeModifVersion">Paramètre de sérialisation du type System.DateTime.</param>
		/// <param name="versionId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="versionDomaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.DateTime.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.DateTime> EnregistrerListeBranche(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche> listeBranche, System.DateTime dateInitialeModifVersion, System.Guid versionId, int versionDomaineId)
		{
			this.BeforeCall("EnregistrerListeBranche");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// dateInitialeModifVersion is the same value on every attempt, so a retry
						// does not pick up a newer date. versionId and versionDomaineId are sent
						// again unchanged as well.
						return this.InnerInterface.EnregistrerListeBranche(
							listeBranche, 
							dateInitialeModifVersion, 
							versionId, 
							versionDomaineId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("EnregistrerListeBranche");
			}
		}
		/// <summary>
		/// Méthode CreerProgTravail
		/// </summary>
		/// <param name="progTravail">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult CreerProgTravail(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine progTravail)
		{
			this.BeforeCall("CreerProgTravail");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry repeats the creation request with the same progTravail object.
						// The adapter does not check whether an earlier attempt took effect.
						return this.InnerInterface.CreerProgTravail(
							progTravail);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("CreerProgTravail");
			}
		}
		/// <summary>
		/// Méthode CopierProgTravailVersion
		/// </summary>
		/// <param name="infosCopie">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoCopieVersionProgTravail.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult CopierProgTravailVersion(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoCopieVersionProgTravail infosCopie)
		{
			this.BeforeCall("CopierProgTravailVersion");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry sends the same infosCopie again. Any copy made by a failed
						// attempt that reached the service is not known here.
						return this.InnerInterface.CopierProgTravailVersion(
							infosCopie);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("CopierProgTravailVersion");
			}
		}
		/// <summary>
		/// Méthode ChargerListeVersionEnProductionChevauchante
		/// </summary>
		/// <param name="statutAChanger">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail.</param>
		/// <param name="progTravailDomaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <param name="progTravailId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="versionPerimetreId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="dateDebut">Paramètre de sérialisation du type System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</param>
		/// <param name="dateFin">Paramètre de sérialisation du type System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail>> ChargerListeVersionEnProductionChevauchante(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail statutAChanger, int progTravailDomaineId, System.Guid progTravailId, System.Guid versionPerimetreId, System.Nullable<System.DateTime> dateDebut, System.Nullable<System.DateTime> dateFin)
		{
			this.BeforeCall("ChargerListeVersionEnProductionChevauchante");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// progTravailId and versionPerimetreId are both Guid, and dateDebut and
						// dateFin are both nullable DateTime. Swapping either pair still compiles,
						// so the order has to match the inner signature by position. A null date
						// is forwarded as null and is not replaced by a default.
						return this.InnerInterface.ChargerListeVersionEnProductionChevauchante(
							statutAChanger, 
							progTravailDomaineId, 
							progTravailId, 
							versionPerimetreId, 
							dateDebut, 
							dateFin);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerListeVersionEnProductionChevauchante");
			}
		}
		/// <summary>
		/// Méthode PeutPasserVersionEnTest
		/// </summary>
		/// <param name="progTravailDomaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <param name="progTravailId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="versionPerimetreId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="dateDebut">Paramètre de sérialisation du type System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</param>
		/// <param name="dateFin">Paramètre de sérialisation du type System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult PeutPasserVersionEnTest(int progTravailDomaineId, System.Guid progTravailId, System.Guid versionPerimetreId, System.Nullable<System.DateTime> dateDebut, System.Nullable<System.DateTime> dateFin)
		{
			this.BeforeCall("PeutPasserVersionEnTest");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// This takes the same argument list as
						// ChargerListeVersionEnProductionChevauchante without statutAChanger. The
						// two Guids and the two nullable dates can be swapped without any compiler
						// error, so their order has to be kept by position.
						return this.InnerInterface.PeutPasserVersionEnTest(
							progTravailDomaineId, 
							progTravailId, 
							versionPerimetreId, 
							dateDebut, 
							dateFin);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("PeutPasserVersionEnTest");
			}
		}
		/// <summary>
		/// Méthode ModifierStatutVersion
		/// </summary>
		/// <param name="versionId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="domaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <param name="statutVersion">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail.</param>
		/// <param name="dateHeureModif">Paramètre de sérialisation du type System.DateTime.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult ModifierStatutVersion(System.Guid versionId, int domaineId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.StatutVersionProgTravail statutVersion, System.DateTime dateHeureModif)
		{
			this.BeforeCall("ModifierStatutVersion");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// dateHeureModif is captured once by the caller and reused unchanged on
						// every retry, together with the same statutVersion.
						return this.InnerInterface.ModifierStatutVersion(
							versionId, 
							domaineId, 
							statutVersion, 
							dateHeureModif);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ModifierStatutVersion");
			}
		}
		/// <summary>
		/// Méthode ModifierStatutVersions
		/// </summary>
		/// <param name="versionsAModifier">Paramètre de sérialisation du type System.Collections.Generic.List`1[[Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail, CO.ComptaGenerale.Contracts_Proxy, Version=25.20.9.0, Culture=neutral, PublicKeyToken=null]].</param>
		/// <param name="dateHeureModif">Paramètre de sérialisation du type System.DateTime.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult ModifierStatutVersions(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.VersionProgTravail> versionsAModifier, System.DateTime dateHeureModif)
		{
			this.BeforeCall("ModifierStatutVersions");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// An empty or null list is still forwarded, so the service is called even
						// when there is nothing to change. dateHeureModif stays the same across
						// retries.
						return this.InnerInterface.ModifierStatutVersions(
							versionsAModifier, 
							dateHeureModif);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ModifierStatutVersions");
			}
		}
		/// <summary>
		/// Méthode DupliquerProgTravail
		/// </summary>
		/// <param name="infosDuplicationProgramme">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoDuplicationProgTravail.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult DupliquerProgTravail(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfoDuplicationProgTravail infosDuplicationProgramme)
		{
			this.BeforeCall("DupliquerProgTravail");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry sends the same infosDuplicationProgramme again. The adapter does
						// not track whether an earlier attempt had already duplicated anything.
						return this.InnerInterface.DupliquerProgTravail(
							infosDuplicationProgramme);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("DupliquerProgTravail");
			}
		}
		/// <summary>
		/// Méthode SupprimerVersion
		/// </summary>
		/// <param name="versionId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="domaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult SupprimerVersion(System.Guid versionId, int domaineId)
		{
			this.BeforeCall("SupprimerVersion");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A deletion retried after a failure is sent again with the same versionId
						// and domaineId. What a second delete of the same version yields depends
						// on the service.
						return this.InnerInterface.SupprimerVersion(
							versionId, 
							domaineId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("SupprimerVersion");
			}
		}
		/// <summary>
		/// Méthode SupprimerBranche
		/// </summary>
		/// <param name="branche">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche.</param>
		/// <param name="dateMAJVersion">Paramètre de sérialisation du type System.DateTime.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.DateTime.</returns>
		public virtual Lanlavik.Data.BusinessResult<System.DateTime> SupprimerBranche(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche branche, System.DateTime dateMAJVersion)
		{
			this.BeforeCall("SupprimerBranche");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// dateMAJVersion is the same value on every attempt. The returned DateTime
						// comes only from the attempt that succeeds.
						return this.InnerInterface.SupprimerBranche(
							branche, 
							dateMAJVersion);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("SupprimerBranche");
			}
		}
		/// <summary>
		/// Méthode RecodifierIdFoncPrecedentParamBranche
		/// </summary>
		/// <param name="idTechniqueBranche">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="domaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult RecodifierIdFoncPrecedentParamBranche(System.Guid idTechniqueBranche, int domaineId)
		{
			this.BeforeCall("RecodifierIdFoncPrecedentParamBranche");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// idTechniqueBranche and domaineId are sent unchanged on every attempt of
						// this update.
						return this.InnerInterface.RecodifierIdFoncPrecedentParamBranche(
							idTechniqueBranche, 
							domaineId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("RecodifierIdFoncPrecedentParamBranche");
			}
		}
		/// <summary>
		/// Méthode SupprimerProgTravail
		/// </summary>
		/// <param name="programme">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult SupprimerProgTravail(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine programme)
		{
			this.BeforeCall("SupprimerProgTravail");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry repeats the deletion with the same programme object.
						return this.InnerInterface.SupprimerProgTravail(
							programme);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("SupprimerProgTravail");
			}
		}
		/// <summary>
		/// Méthode MAJProgTrv
		/// </summary>
		/// <param name="domaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <param name="dossierId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="periodeId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="versionId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="domaineCourant">Paramètre de sérialisation du type System.Int32.</param>
		/// <param name="possedeMajAssociationExerciceImplicite">Paramètre de sérialisation du type System.Boolean.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult MAJProgTrv(int domaineId, System.Guid dossierId, System.Guid periodeId, System.Guid versionId, int domaineCourant, bool possedeMajAssociationExerciceImplicite)
		{
			this.BeforeCall("MAJProgTrv");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// domaineId and domaineCourant are both int, and dossierId, periodeId and
						// versionId are all Guid. Only their position tells them apart, so
						// reordering any of them compiles but sends different values.
						return this.InnerInterface.MAJProgTrv(
							domaineId, 
							dossierId, 
							periodeId, 
							versionId, 
							domaineCourant, 
							possedeMajAssociationExerciceImplicite);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("MAJProgTrv");
			}
		}
		/// <summary>
		/// Méthode VerifierExistenceProgTravailPlusRecent
		/// </summary>
		/// <param name="activationDomaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <param name="progTravailId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="infoProgTravail">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail.</param>
		/// <param name="derniereDateMAJProg">Paramètre de sérialisation du type System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine.</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine> VerifierExistenceProgTravailPlusRecent(int activationDomaineId, System.Guid progTravailId, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail infoProgTravail, System.Nullable<System.DateTime> derniereDateMAJProg)
		{
			this.BeforeCall("VerifierExistenceProgTravailPlusRecent");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// derniereDateMAJProg may be null and is forwarded as is. infoProgTravail
						// is passed as the same object on every attempt.
						return this.InnerInterface.VerifierExistenceProgTravailPlusRecent(
							activationDomaineId, 
							progTravailId, 
							infoProgTravail, 
							derniereDateMAJProg);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("VerifierExistenceProgTravailPlusRecent");
			}
		}
		/// <summary>
		/// Méthode LireDateDerniereModificationProgTravailExistant
		/// </summary>
		/// <param name="activationDomaineId">Paramètre de sérialisation du type System.Int32.</param>
		/// <param name="progTravailId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="infoProgTravail">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</returns>
		public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> LireDateDerniereModificationProgTravailExistant(int activationDomaineId, System.Guid progTravailId, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail infoProgTravail)
		{
			this.BeforeCall("LireDateDerniereModificationProgTravailExistant");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// The result may hold a null date. The adapter returns it untouched and
						// does not turn it into a failure.
						return this.InnerInterface.LireDateDerniereModificationProgTravailExistant(
							activationDomaineId, 
							progTravailId, 
							infoProgTravail);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("LireDateDerniereModificationProgTravailExistant");
			}
		}
		/// <summary>
		/// Méthode RestaurerProgTrv
		/// </summary>
		/// <param name="progTrv">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult RestaurerProgTrv(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine progTrv)
		{
			this.BeforeCall("RestaurerProgTrv");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry repeats the restore with the same progTrv object.
						return this.InnerInterface.RestaurerProgTrv(
							progTrv);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("RestaurerProgTrv");
			}
		}
		/// <summary>
		/// Méthode CreerRapport
		/// </summary>
		/// <param name="rapport">Paramètre de sérialisation du type Lanlavik.Progiciel.Data.Treatment.TreatmentReport.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult CreerRapport(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapport)
		{
			this.BeforeCall("CreerRapport");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry submits the same rapport again. This adapter does not track
						// whether an earlier attempt had already stored it.
						return this.InnerInterface.CreerRapport(
							rapport);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("CreerRapport");
			}
		}
		/// <summary>
		/// Méthode EnregistrerActivationDomaineDuProgramme
		/// </summary>
		/// <param name="programme">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult.</returns>
		public virtual Lanlavik.Data.BusinessResult EnregistrerActivationDomaineDuProgramme(Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailDomaine programme)
		{
			this.BeforeCall("EnregistrerActivationDomaineDuProgramme");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// A retry repeats the save of the domain activation with the same
						// programme object.
						return this.InnerInterface.EnregistrerActivationDomaineDuProgramme(
							programme);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("EnregistrerActivationDomaineDuProgramme");
			}
		}
		/// <summary>
		/// Méthode EstProgTravailActifDepuisVersion
		/// </summary>
		/// <param name="progTrvVersionId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="perimetreUtilisateurId">Paramètre de sérialisation du type System.Guid.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult`1[[System.Boolean, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]].</returns>
		public virtual Lanlavik.Data.BusinessResult<bool> EstProgTravailActifDepuisVersion(System.Guid progTrvVersionId, System.Guid perimetreUtilisateurId)
		{
			this.BeforeCall("EstProgTravailActifDepuisVersion");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// Both arguments are Guid. Keep progTrvVersionId first and
						// perimetreUtilisateurId second, because a swap still compiles.
						return this.InnerInterface.EstProgTravailActifDepuisVersion(
							progTrvVersionId, 
							perimetreUtilisateurId);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("EstProgTravailActifDepuisVersion");
			}
		}
		/// <summary>
		/// Méthode ChargerProgTravailDomainePrMaj
		/// </summary>
		/// <param name="perimetreId">Paramètre de sérialisation du type System.Guid.</param>
		/// <param name="codeProgTravail">Paramètre de sérialisation du type System.String.</param>
		/// <param name="noVersionProgTravail">Paramètre de sérialisation du type System.String.</param>
		/// <param name="estDossierEnTest">Paramètre de sérialisation du type System.Boolean.</param>
		/// <param name="periode">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Periodes.Periode.</param>
		/// <param name="exercicePeriodeP">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.Periodes.Periode.</param>
		/// <param name="progTrvPerio">Paramètre de sérialisation du type Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio.</param>
		/// <returns>Le résultat de l'invocation sérialisée en tant que type Lanlavik.Data.BusinessResult`1[[Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ActualisationVersionDossierTravail, CO.ComptaGenerale.Entities]].</returns>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ActualisationVersionDossierTravail> ChargerProgTravailDomainePrMaj(System.Guid perimetreId, string codeProgTravail, string noVersionProgTravail, bool estDossierEnTest, Lanlavik.Compta.ComptaGenerale.Periodes.Periode periode, Lanlavik.Compta.ComptaGenerale.Periodes.Periode exercicePeriodeP, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ProgTrvPerio progTrvPerio)
		{
			this.BeforeCall("ChargerProgTravailDomainePrMaj");
			int ___attempt = 0;
			try
			{
				while (true)
				{
					try
					{
						// codeProgTravail and noVersionProgTravail are both strings, and periode
						// and exercicePeriodeP are both Periode. A swap within either pair
						// compiles unnoticed, so the order has to match the inner signature.
						return this.InnerInterface.ChargerProgTravailDomainePrMaj(
							perimetreId, 
							codeProgTravail, 
							noVersionProgTravail, 
							estDossierEnTest, 
							periode, 
							exercicePeriodeP, 
							progTrvPerio);
					}
					catch (System.Exception exception)
					{
						if (this.OnExceptionCall(exception, ___attempt))
						{
							___attempt++;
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
				this.AfterCall("ChargerProgTravailDomainePrMaj");
			}
		}
	}
}
