/*
 * Exposes an IModeReglementCaisseService through the IModeReglementCaisseServiceDynamic_ForWCF
 * contract. StandardServiceStubBase supplies the wrapped service as InnerInterface, and each of
 * the six methods forwards its arguments unchanged and returns the BusinessResult it gets back.
 * The signatures match those of ModeReglementCaisseServiceDynamic_ForWCF_Adapter, which adapts in
 * the opposite direction. Each call is wrapped in BeforeCall and AfterCall under the method's own
 * name, and failures are retried for as long as OnExceptionCall agrees.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Collections;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
	public class ModeReglementCaisseService_Adapter: 
		Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IModeReglementCaisseService>,
		IModeReglementCaisseServiceDynamic_ForWCF
	{

		public virtual Lanlavik.Data.BusinessResult<IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ModeReglementCaisse>> ChargerListeModeReglementCaisse(int domaineId,System.Guid dossierId,System.Guid caisseId,DateTime dateReleve,bool? estActif,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations.NiveauContenuModeReglementCaisse niveauContenu)
		{
			// The name string passed to BeforeCall and AfterCall is the method's own name. A
			// method copied without changing both strings would be reported under the wrong name.
			this.BeforeCall("ChargerListeModeReglementCaisse");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						// The arguments go through in the same order and without checks, so a null
						// estActif and the niveauContenu value are left to InnerInterface to
						// interpret.
						return base.InnerInterface.ChargerListeModeReglementCaisse( domaineId,  dossierId,  caisseId,  dateReleve,  estActif,  niveauContenu);
					}
					catch (Exception ex)
					{
						// cptTentativeAppel counts the accepted retries of this call only. Because
						// it is local, separate calls never share a count, and a false answer ends
						// the loop by rethrowing.
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				// Because this sits in finally, AfterCall runs even while the exception from the
				// last attempt is propagating.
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
						// The save method and the two delete methods return the non-generic
						// BusinessResult rather than a typed one.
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
						// domaineId comes last in this signature but first in
						// ChargerListeModeReglementCoffreAvecCaisse. Forwarding is positional, so
						// each call must keep its own order.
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
						// The retry loop resends the same dossierId, listeCaisseId and domaineId
						// each time, and the adapter keeps nothing between attempts except the
						// counter.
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
