/*
 * Serves IPerimetreService through IPerimetreServiceDynamic_ForWCF by passing every operation to
 * InnerInterface, the IPerimetreService instance supplied by StandardServiceStubBase. Each method
 * wraps that direct call in the same sequence as the proxy: BeforeCall with the operation name, a
 * retry loop where OnExceptionCall decides from the exception and the attempt count whether to
 * call again, and AfterCall in a finally block. Arguments and results pass through unchanged.
 * There are no parameter objects and no casts, because InnerInterface already has the typed
 * signatures.
 */
namespace Lanlavik.CFGIP.Common
{
    using Lanlavik.Data;

    using System;
    using System.Collections.Generic;
    
    ///<summary>
    ///Adapter for the PerimetreService service
    ///</summary>
    [Lanlavik.ServiceModel.Infrastructure.Container(typeof(PerimetreService_Adapter))]
    public class PerimetreService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IPerimetreService>, IPerimetreServiceDynamic_ForWCF
    {
			#region IPerimetreService Members
			
			///<summary>
			///Lire un périmètre
			///</summary>
			public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetre(System.Guid perimetreId)
			{
			   // BeforeCall sits outside the try, so AfterCall runs only for invocations whose
			   // BeforeCall returned normally.
			   BeforeCall("LirePerimetre");
			
			   Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> ret;
			   // Local to this invocation. It counts only the retries OnExceptionCall approved, so
			   // the first failure is offered as attempt 0 and the next as attempt 1.
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         // The typed call needs no cast. Anything it throws, including a failure in
			         // reaching InnerInterface itself, goes to the catch below.
			         ret = this.InnerInterface.LirePerimetre(perimetreId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         // If OnExceptionCall returns false, throw; rethrows the original exception
			         // with its stack trace. While it keeps returning true the loop keeps calling,
			         // since there is no limit here.
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     // Runs once per invocation after the final attempt, whether that attempt returned
			     // or threw. It must use the same name as BeforeCall.
			     AfterCall("LirePerimetre");
			   }
			
			   // ret is assigned only just before break, and the loop ends only by break or
			   // rethrow, so this always returns the successful attempt's result.
			   return ret;
			}
			
			///<summary>
			///Rechercher tous les périmètres des domaines et Périmetres standard
			///</summary>
			public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> LirePerimetresDomainesEtStandards()
			{
			   // Takes no argument and calls InnerInterface directly inside the same retry and
			   // hook pattern.
			   BeforeCall("LirePerimetresDomainesEtStandards");
			
			   Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.LirePerimetresDomainesEtStandards();
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("LirePerimetresDomainesEtStandards");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Ajout d'un périmètre
			///</summary>
			public virtual Lanlavik.Data.BusinessResult AjouterPerimetre(Lanlavik.CFGIP.Common.Perimetre perimetre)
			{
			   // Passes the Perimetre on as given and returns the non-generic BusinessResult. The
			   // name here and in AfterCall must stay equal so the hooks pair up.
			   BeforeCall("AjouterPerimetre");
			
			   Lanlavik.Data.BusinessResult ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.AjouterPerimetre(perimetre);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("AjouterPerimetre");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Modification d'un périmètre
			///</summary>
			public virtual Lanlavik.Data.BusinessResult ModifierPerimetre(Lanlavik.CFGIP.Common.Perimetre perimetre)
			{
			   // Same as AjouterPerimetre, except the name sent to the hooks and the
			   // InnerInterface member called.
			   BeforeCall("ModifierPerimetre");
			
			   Lanlavik.Data.BusinessResult ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.ModifierPerimetre(perimetre);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("ModifierPerimetre");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Supprime un périmètre
			///</summary>
			public virtual Lanlavik.Data.BusinessResult SupprimerPerimetre(System.Guid perimetreId)
			{
			   // Passes the perimetre's Guid straight to InnerInterface and returns its
			   // non-generic BusinessResult.
			   BeforeCall("SupprimerPerimetre");
			
			   Lanlavik.Data.BusinessResult ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.SupprimerPerimetre(perimetreId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("SupprimerPerimetre");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Lire la liste des périmètres pour un droit
			///</summary>
			public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> LireListeDroitPerimetre(System.Guid prestatairePerimetreId)
			{
			   // Same pattern for the List of DroitPerimetre read for one prestatairePerimetreId.
			   BeforeCall("LireListeDroitPerimetre");
			
			   Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.LireListeDroitPerimetre(prestatairePerimetreId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("LireListeDroitPerimetre");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Lire la liste des périmètres hors périmètres standard pour un droit
			///</summary>
			public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> LireListeDroitPerimetreHorsStandard(System.Guid prestatairePerimetreId)
			{
			   // Same argument and flow as LireListeDroitPerimetre, but the call goes to the
			   // HorsStandard member of InnerInterface.
			   BeforeCall("LireListeDroitPerimetreHorsStandard");
			
			   Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.DroitPerimetre>> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.LireListeDroitPerimetreHorsStandard(prestatairePerimetreId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("LireListeDroitPerimetreHorsStandard");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Lire le droit liée au périmètre
			///</summary>
			public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.DroitPerimetre> LireDroitPerimetre(System.Guid prestatairePerimetreId, System.Guid parametragePerimetreId)
			{
			   // Both Guids are passed in signature order. They share a type, so only their
			   // position tells them apart.
			   BeforeCall("LireDroitPerimetre");
			
			   Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.DroitPerimetre> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.LireDroitPerimetre(prestatairePerimetreId, parametragePerimetreId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("LireDroitPerimetre");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Ajout d'un droit lié au périmètre
			///</summary>
			public virtual Lanlavik.Data.BusinessResult AjouterDroitPerimetre(Lanlavik.CFGIP.Common.DroitPerimetre droitPerimetre)
			{
			   // Passes the DroitPerimetre object to InnerInterface and returns the non-generic
			   // BusinessResult.
			   BeforeCall("AjouterDroitPerimetre");
			
			   Lanlavik.Data.BusinessResult ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.AjouterDroitPerimetre(droitPerimetre);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("AjouterDroitPerimetre");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Modification d'un droit lié au périmètre et à un prestataire
			///</summary>
			public virtual Lanlavik.Data.BusinessResult ModifierDroitPerimetre(Lanlavik.CFGIP.Common.DroitPerimetre droitPerimetre)
			{
			   BeforeCall("ModifierDroitPerimetre");
			
			   Lanlavik.Data.BusinessResult ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.ModifierDroitPerimetre(droitPerimetre);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("ModifierDroitPerimetre");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Supprimer le droit lié au périmètre
			///</summary>
			public virtual Lanlavik.Data.BusinessResult SupprimerDroitPerimetre(System.Guid prestatairePerimetreId, System.Guid parametragePerimetreId)
			{
			   // Passes the same pair of Guids, in the same order, as LireDroitPerimetre.
			   BeforeCall("SupprimerDroitPerimetre");
			
			   Lanlavik.Data.BusinessResult ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.SupprimerDroitPerimetre(prestatairePerimetreId, parametragePerimetreId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("SupprimerDroitPerimetre");
			   }
			
			   return ret;
			}
			
			///<summary>
			///Lire un périmètre lier à un dossier
			///</summary>
			public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetreDossier(int domaineId, System.Guid dossierId)
			{
			   // Passes the int domaineId and the Guid dossierId to InnerInterface in that order.
			   BeforeCall("LirePerimetreDossier");
			
			   Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.LirePerimetreDossier(domaineId, dossierId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("LirePerimetreDossier");
			   }
			
			   return ret;
			}
			
			/// <summary>
			/// Single Guid argument, wrapped in the same BeforeCall, retry and AfterCall sequence.
			/// </summary>
			public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> LirePerimetreParIdDossier(System.Guid dossierId)
			{
			   BeforeCall("LirePerimetreParIdDossier");
			
			   Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.Perimetre> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.LirePerimetreParIdDossier(dossierId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("LirePerimetreParIdDossier");
			   }
			
			   return ret;
			}
			
			/// <summary>
			/// The result is the BusinessResult&lt;int&gt; returned by InnerInterface, passed back
			/// unchanged.
			/// </summary>
			public virtual Lanlavik.Data.BusinessResult<int> ObtenirNombrePerimetreDossier(System.Guid dossierId)
			{
			   BeforeCall("ObtenirNombrePerimetreDossier");
			
			   Lanlavik.Data.BusinessResult<int> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.ObtenirNombrePerimetreDossier(dossierId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("ObtenirNombrePerimetreDossier");
			   }
			
			   return ret;
			}
			
			/// <summary>
			/// Passes domaineId on and returns the BusinessResult holding a List of Guid.
			/// </summary>
			public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> LireListePerimetreAutorise(int domaineId)
			{
			   BeforeCall("LireListePerimetreAutorise");
			
			   Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.LireListePerimetreAutorise(domaineId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("LireListePerimetreAutorise");
			   }
			
			   return ret;
			}
			
			/// <summary>
			/// A null dossierId is passed on as it is. No type has to be declared because the typed
			/// InnerInterface call already carries Nullable&lt;Guid&gt;.
			/// </summary>
			public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> ChargerListePerimetreAutoriseEtDossier(int domaineId, System.Nullable<System.Guid> dossierId)
			{
			   BeforeCall("ChargerListePerimetreAutoriseEtDossier");
			
			   Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.Common.Perimetre>> ret;
			   int retryCounter = 0;
			   try
			   {
			     while (true)
			     {
			       try
			       {
			         ret = this.InnerInterface.ChargerListePerimetreAutoriseEtDossier(domaineId, dossierId);
			         break;
			       }
			       catch (System.Exception ex)
			       {
			         if (OnExceptionCall(ex, retryCounter))
			           retryCounter++;
			         else
			             throw;
			       }
			     }
			
			   }
			   finally
			   {
			     AfterCall("ChargerListePerimetreAutoriseEtDossier");
			   }
			
			   return ret;
			}
			
			#endregion
    }
}
