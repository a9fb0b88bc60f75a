/*
 * Implements IModeReglementCaisseService on top of
 * ServiceProxyBase<IModeReglementCaisseServiceDynamic_ForWCF>. Each of the six operations passes
 * its arguments, in the same order, to the base class's InnerInterface and returns the resulting
 * BusinessResult as it is. It is the mirror of ModeReglementCaisseService_Adapter, which maps the
 * same two contracts the other way. Every method follows one pattern: BeforeCall once, then a
 * retry loop governed by OnExceptionCall and a local attempt counter, then AfterCall in finally.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Collections;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
	public class ModeReglementCaisseServiceDynamic_ForWCF_Adapter: 
		Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IModeReglementCaisseServiceDynamic_ForWCF>,
		IModeReglementCaisseService
	{
		/// <summary>
		/// The endpoint configuration name, the WCF configuration file, the client context and the
		/// service provider are only passed to ServiceProxyBase, which exposes InnerInterface.
		/// </summary>
		public ModeReglementCaisseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		public virtual Lanlavik.Data.BusinessResult<IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> ChargerListeModeReglementCaisse(int domaineId,System.Guid dossierId,System.Guid caisseId,DateTime dateReleve,bool? estActif,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse niveauContenu)
		{
			// BeforeCall runs once per method call, before the first attempt, and does not run
			// again on retries.
			this.BeforeCall("ChargerListeModeReglementCaisse");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						// A successful attempt returns straight out of the loop, and finally still
						// runs AfterCall before the caller receives the result.
						return base.InnerInterface.ChargerListeModeReglementCaisse( domaineId,  dossierId,  caisseId,  dateReleve,  estActif,  niveauContenu);
					}
					catch (Exception ex)
					{
						// Example: if two attempts fail and the third succeeds, OnExceptionCall is
						// called with 0 and then 1, and the third attempt returns. The loop has no
						// bound of its own, so it stops only on success or when OnExceptionCall
						// returns false, after which throw; rethrows the exception unchanged.
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				// This runs whether the call returned or an exception escaped, so each BeforeCall
				// that completed is matched by exactly one AfterCall with the same name.
				this.AfterCall("ChargerListeModeReglementCaisse");
			}
		}
		public virtual Lanlavik.Data.BusinessResult EnregistrerModeReglementCaisse(IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse> listeAjout,IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse> listeModif,bool ajoutModeActive,System.Guid dossierId,System.Guid caisseId,int domaineId,string deviseParDefaut)
		{
			this.BeforeCall("EnregistrerModeReglementCaisse");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						// The same listeAjout and listeModif references are sent on every attempt;
						// nothing is rebuilt between retries.
						return base.InnerInterface.EnregistrerModeReglementCaisse( listeAjout,  listeModif,  ajoutModeActive,  dossierId,  caisseId,  domaineId,  deviseParDefaut);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("EnregistrerModeReglementCaisse");
			}
		}
		public virtual Lanlavik.Data.BusinessResult<IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> ChargerListeModeReglementCoffreAvecCaisse(int domaineId,System.Guid dossierId,System.Guid coffreAssocieId,DateTime dateReleve,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse niveauContenu,bool avecCaisse)
		{
			this.BeforeCall("ChargerListeModeReglementCoffreAvecCaisse");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeModeReglementCoffreAvecCaisse( domaineId,  dossierId,  coffreAssocieId,  dateReleve,  niveauContenu,  avecCaisse);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("ChargerListeModeReglementCoffreAvecCaisse");
			}
		}
		public virtual Lanlavik.Data.BusinessResult<IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> ChargerListeModeReglementCoffre(System.Guid dossierId,System.Guid coffreAssocieId,DateTime dateReleve,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse niveauContenu,int domaineId)
		{
			this.BeforeCall("ChargerListeModeReglementCoffre");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						// Unlike ChargerListeModeReglementCoffreAvecCaisse, this method takes
						// domaineId last. Forwarding is positional, so each method must keep its
						// own argument order.
						return base.InnerInterface.ChargerListeModeReglementCoffre( dossierId,  coffreAssocieId,  dateReleve,  niveauContenu,  domaineId);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("ChargerListeModeReglementCoffre");
			}
		}
		public virtual Lanlavik.Data.BusinessResult SupprimerModeReglementCaisse(System.Guid dossierId,System.Guid modeReglementId,int domaineId)
		{
			this.BeforeCall("SupprimerModeReglementCaisse");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.SupprimerModeReglementCaisse( dossierId,  modeReglementId,  domaineId);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("SupprimerModeReglementCaisse");
			}
		}
		public virtual Lanlavik.Data.BusinessResult SupprimerListeModeReglementCaisseParListeCaisse(System.Guid dossierId,IEnumerable<System.Guid> listeCaisseId,int domaineId)
		{
			this.BeforeCall("SupprimerListeModeReglementCaisseParListeCaisse");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						// No null or empty check is made on listeCaisseId here, so how such a list
						// is treated depends entirely on InnerInterface.
						return base.InnerInterface.SupprimerListeModeReglementCaisseParListeCaisse( dossierId,  listeCaisseId,  domaineId);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("SupprimerListeModeReglementCaisseParListeCaisse");
			}
		}
	}
}
