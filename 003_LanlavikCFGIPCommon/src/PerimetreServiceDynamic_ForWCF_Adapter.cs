using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik;
using Lanlavik.Common;


namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Implements IPerimetreService by delegating every operation to InnerInterface, an
    /// IPerimetreServiceDynamic_ForWCF supplied by ServiceProxyBase. Each operation runs the same
    /// cycle: BeforeCall once, attempts until success or refusal, then AfterCall once.
    /// </summary>
    public class PerimetreServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPerimetreServiceDynamic_ForWCF>, Lanlavik.CFGIP.Common.IPerimetreService
    {		
		#region constructors (for class instanciation fully dedicated to this service)
		
		/// <summary>
		/// The endpoint name, configuration file, context and service provider go straight to the
		/// base class. Nothing is validated here.
		/// </summary>
		public PerimetreServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}


		#endregion
		#region service methods
		/// <summary>
		/// LirePerimetre([Guid](perimetreId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Perimetre> LirePerimetre(Guid perimetreId) 
		{
			// BeforeCall is outside the try, so a failure inside it skips AfterCall.
			BeforeCall("LirePerimetre");

			try
			{
				// tries is 0 on the first failure and grows by one each time OnExceptionCall
				// allows another attempt. It is the only thing the policy sees besides the
				// exception.
				int tries = 0;
				while (true) 
				{
					try 
					{
						// The result of InnerInterface is returned as is, with no inspection of
						// the BusinessResult. A failure reported inside it is not retried; only a
						// thrown exception is.
						return InnerInterface.LirePerimetre(perimetreId);	
						}
					catch (System.Exception callException) 
					{
						// A true answer loops back and calls InnerInterface again with the same
						// arguments. A false answer rethrows the original exception.
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
						} 
						else 
						{
							// The bare throw keeps the original stack trace.
							throw;
						}
					}
				}
			}
			finally
			{
				// This runs whether the call succeeded, failed or was retried several times.
				AfterCall("LirePerimetre");
			}		
		}
		
		/// <summary>
		/// LirePerimetresDomainesEtStandards()
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<Perimetre>> LirePerimetresDomainesEtStandards() 
		{
			BeforeCall("LirePerimetresDomainesEtStandards");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						return InnerInterface.LirePerimetresDomainesEtStandards();	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("LirePerimetresDomainesEtStandards");
			}		
		}
		
		/// <summary>
		/// AjouterPerimetre([Perimetre](perimetre))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterPerimetre(Perimetre perimetre) 
		{
			BeforeCall("AjouterPerimetre");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// Whether an add is repeated after a failure depends only on
						// OnExceptionCall. The same perimetre object is sent again on every
						// attempt.
						return InnerInterface.AjouterPerimetre(perimetre);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("AjouterPerimetre");
			}		
		}
		
		/// <summary>
		/// ModifierPerimetre([Perimetre](perimetre))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierPerimetre(Perimetre perimetre) 
		{
			BeforeCall("ModifierPerimetre");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// The same perimetre instance is passed on every attempt.
						return InnerInterface.ModifierPerimetre(perimetre);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("ModifierPerimetre");
			}		
		}
		
		/// <summary>
		/// SupprimerPerimetre([Guid](perimetreId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerPerimetre(Guid perimetreId) 
		{
			BeforeCall("SupprimerPerimetre");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// A delete is retried under the same policy as the reads.
						return InnerInterface.SupprimerPerimetre(perimetreId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("SupprimerPerimetre");
			}		
		}
		
		
		/// <summary>
		/// LireListeDroitPerimetre([Guid](prestatairePerimetreId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<DroitPerimetre>> LireListeDroitPerimetre(Guid prestatairePerimetreId) 
		{
			BeforeCall("LireListeDroitPerimetre");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// Reads and writes share one retry path. Nothing here tells them apart.
						return InnerInterface.LireListeDroitPerimetre(prestatairePerimetreId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("LireListeDroitPerimetre");
			}		
		}
		
		/// <summary>
		/// LireListeDroitPerimetreHorsStandard([Guid](prestatairePerimetreId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<DroitPerimetre>> LireListeDroitPerimetreHorsStandard(Guid prestatairePerimetreId) 
		{
			BeforeCall("LireListeDroitPerimetreHorsStandard");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						return InnerInterface.LireListeDroitPerimetreHorsStandard(prestatairePerimetreId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("LireListeDroitPerimetreHorsStandard");
			}		
		}
		
		/// <summary>
		/// LireDroitPerimetre([Guid](prestatairePerimetreId), [Guid](parametragePerimetreId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<DroitPerimetre> LireDroitPerimetre(Guid prestatairePerimetreId, Guid parametragePerimetreId) 
		{
			BeforeCall("LireDroitPerimetre");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						return InnerInterface.LireDroitPerimetre(prestatairePerimetreId, parametragePerimetreId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("LireDroitPerimetre");
			}		
		}
		
		/// <summary>
		/// AjouterDroitPerimetre([DroitPerimetre](droitPerimetre))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AjouterDroitPerimetre(DroitPerimetre droitPerimetre) 
		{
			BeforeCall("AjouterDroitPerimetre");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// The same droitPerimetre instance is sent again on each retry.
						return InnerInterface.AjouterDroitPerimetre(droitPerimetre);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("AjouterDroitPerimetre");
			}		
		}
		
		/// <summary>
		/// ModifierDroitPerimetre([DroitPerimetre](droitPerimetre))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierDroitPerimetre(DroitPerimetre droitPerimetre) 
		{
			BeforeCall("ModifierDroitPerimetre");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						return InnerInterface.ModifierDroitPerimetre(droitPerimetre);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("ModifierDroitPerimetre");
			}		
		}
		
		/// <summary>
		/// SupprimerDroitPerimetre([Guid](prestatairePerimetreId), [Guid](parametragePerimetreId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerDroitPerimetre(Guid prestatairePerimetreId, Guid parametragePerimetreId) 
		{
			BeforeCall("SupprimerDroitPerimetre");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// Both identifiers are passed through unchanged on every attempt.
						return InnerInterface.SupprimerDroitPerimetre(prestatairePerimetreId, parametragePerimetreId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("SupprimerDroitPerimetre");
			}		
		}
		
		
		/// <summary>
		/// LirePerimetreDossier([Int32](domaineId), [Guid](dossierId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId) 
		{
			BeforeCall("LirePerimetreDossier");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// domaineId is forwarded without any range check.
						return InnerInterface.LirePerimetreDossier(domaineId, dossierId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("LirePerimetreDossier");
			}		
		}
		
		/// <summary>
		/// LirePerimetreParIdDossier([Guid](dossierId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Perimetre> LirePerimetreParIdDossier(Guid dossierId) 
		{
			BeforeCall("LirePerimetreParIdDossier");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						return InnerInterface.LirePerimetreParIdDossier(dossierId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("LirePerimetreParIdDossier");
			}		
		}
		
		/// <summary>
		/// ObtenirNombrePerimetreDossier([Guid](dossierId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<int> ObtenirNombrePerimetreDossier(Guid dossierId) 
		{
			BeforeCall("ObtenirNombrePerimetreDossier");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// The count arrives wrapped in a BusinessResult and is returned without
						// being unwrapped.
						return InnerInterface.ObtenirNombrePerimetreDossier(dossierId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("ObtenirNombrePerimetreDossier");
			}		
		}
		
		/// <summary>
		/// LireListePerimetreAutorise([Int32](domaineId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<Guid>> LireListePerimetreAutorise(int domaineId) 
		{
			BeforeCall("LireListePerimetreAutorise");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						return InnerInterface.LireListePerimetreAutorise(domaineId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				AfterCall("LireListePerimetreAutorise");
			}		
		}
		
		/// <summary>
		/// ChargerListePerimetreAutoriseEtDossier([Int32](domaineId), [Nullable](dossierId))
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<Perimetre>> ChargerListePerimetreAutoriseEtDossier(int domaineId, Nullable<Guid> dossierId) 
		{
			BeforeCall("ChargerListePerimetreAutoriseEtDossier");

			try
			{
				int tries = 0;
				while (true) 
				{
					try 
					{
						// A null dossierId is forwarded as null. This layer applies no default.
						return InnerInterface.ChargerListePerimetreAutoriseEtDossier(domaineId, dossierId);	
						}
					catch (System.Exception callException) 
					{
						if (OnExceptionCall(callException, tries)) 
						{
							tries++;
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
				// AfterCall takes the same name string as BeforeCall, so the two hooks can be
				// paired.
				AfterCall("ChargerListePerimetreAutoriseEtDossier");
			}		
		}
		#endregion
    }
}
