/*
 * Client-side adapter that exposes IMesEditionsService by passing each call, with its arguments
 * unchanged, to the InnerInterface channel of the ServiceProxyBase base class. Every method has
 * the same shape: BeforeCall with the operation name, then a loop that calls InnerInterface and
 * returns its result. A catch asks OnExceptionCall whether to try again, and AfterCall runs in a
 * finally block. The retry counter is a local variable, so each call starts counting from zero.
 * The methods are virtual so that a subclass can wrap or replace single operations.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
	/// <summary>
	/// The generic argument sets the channel contract that InnerInterface is typed as, while
	/// IMesEditionsService is the contract callers use. Each method forwards to InnerInterface with
	/// the same parameter list it receives.
	/// </summary>
	public class MesEditionsServiceDynamic_ForWCF_Adapter : ServiceProxyBase< IMesEditionsServiceDynamic_ForWCF >, IMesEditionsService
	{
		/// <summary>
		/// All four arguments go unchanged to the base constructor; the adapter keeps no fields of
		/// its own.
		/// </summary>
		public MesEditionsServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }


		public virtual Data.BusinessResult<MesEditionsPersonnalisation> ChargerPersonnalisationDossier(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible, bool estDossierEtalon)
		{
			// Called once per public call, before the first attempt, so retries in the loop below
			// do not repeat it.
			this.BeforeCall("ChargerPersonnalisationDossier");

			try
			{
				// Counts attempts already accepted for retry: OnExceptionCall sees 0 after the
				// first failure, 1 after the second, and so on.
				int currentExecCount= 0;
				while (true)
				{
					try
					{


						// A successful return leaves the loop at once, and the finally block still
						// runs.
						return this.InnerInterface.ChargerPersonnalisationDossier(dossierId,cible,estDossierEtalon);
					}

					catch (Exception exc)
					{

						// The loop has no bound of its own: OnExceptionCall alone decides, from
						// the exception and the attempt count, whether to try again. When it
						// returns false, the bare throw rethrows the original exception with its
						// stack trace intact.
						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				// Runs exactly once per call, whether the call returned or the last exception
				// escaped, and pairs with the BeforeCall above.
				this.AfterCall("ChargerPersonnalisationDossier");
			}

		}

		public virtual Data.BusinessResult<bool> EstPersonnalise(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible)
		{
			this.BeforeCall("EstPersonnalise");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{


						return this.InnerInterface.EstPersonnalise(dossierId,cible);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("EstPersonnalise");
			}

		}

		public virtual Data.BusinessResult<bool> EstPersonnaliseAvecDomaine(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible, int domaineId)
		{
			this.BeforeCall("EstPersonnaliseAvecDomaine");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{


						return this.InnerInterface.EstPersonnaliseAvecDomaine(dossierId,cible,domaineId);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("EstPersonnaliseAvecDomaine");
			}

		}

		public virtual Data.BusinessResult CreerPersonnalisation(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible, bool reprendreEtalon)
		{
			this.BeforeCall("CreerPersonnalisation");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{


						return this.InnerInterface.CreerPersonnalisation(dossierId,cible,reprendreEtalon);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("CreerPersonnalisation");
			}

		}

		public virtual Data.BusinessResult SupprimerPersonnalisation(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible)
		{
			this.BeforeCall("SupprimerPersonnalisation");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{


						return this.InnerInterface.SupprimerPersonnalisation(dossierId,cible);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("SupprimerPersonnalisation");
			}

		}

		public virtual Data.BusinessResult CopierPersonnalisationDossier(System.Guid dossierSourceId, int sourceDomaineId, bool dossierSourceEstEtalon, System.Guid dossierCourantId, bool dossierCourantEstEtalon, Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations.TypePersonnalisation cible)
		{
			this.BeforeCall("CopierPersonnalisationDossier");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{


						// Six arguments are passed by position in the order received. Swapping the
						// two Guid parameters or the two bool parameters in either contract would
						// still compile but would send the wrong values.
						return this.InnerInterface.CopierPersonnalisationDossier(dossierSourceId,sourceDomaineId,dossierSourceEstEtalon,dossierCourantId,dossierCourantEstEtalon,cible);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("CopierPersonnalisationDossier");
			}

		}

		public virtual Data.BusinessResult DupliquerParametrageComptable(System.Guid dossierId)
		{
			this.BeforeCall("DupliquerParametrageComptable");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{


						return this.InnerInterface.DupliquerParametrageComptable(dossierId);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("DupliquerParametrageComptable");
			}

		}

		public virtual Data.BusinessResult MettreAJourPersonnalisation(MesEditionsPersonnalisation personnalisation, bool personnaliserCible)
		{
			this.BeforeCall("MettreAJourPersonnalisation");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{


						// The same personnalisation reference is passed again on every retry
						// attempt.
						return this.InnerInterface.MettreAJourPersonnalisation(personnalisation, personnaliserCible);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("MettreAJourPersonnalisation");
			}

		}

	}
}
