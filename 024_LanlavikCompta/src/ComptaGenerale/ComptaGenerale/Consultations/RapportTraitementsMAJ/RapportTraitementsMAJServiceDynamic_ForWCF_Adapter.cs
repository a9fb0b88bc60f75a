/*
 * Implements IRapportTraitementsMAJService over an IRapportTraitementsMAJServiceDynamic_ForWCF
 * instance that ServiceProxyBase exposes as InnerInterface. This mirrors
 * RapportTraitementsMAJService_Adapter, which converts in the opposite direction. Each of the five
 * methods forwards its arguments unchanged and in order. Every call goes through the same
 * sequence: BeforeCall with the method name, a loop that repeats the inner call while
 * OnExceptionCall approves, and AfterCall in a finally block. The class keeps no fields of its
 * own.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
	public class RapportTraitementsMAJServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IRapportTraitementsMAJServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.IRapportTraitementsMAJService
	{

		/// <summary>
		/// The endpoint configuration name, configuration file, context and service provider all go
		/// to the base, which supplies InnerInterface.
		/// </summary>
		public  RapportTraitementsMAJServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider){}



		public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>> ChargerListeFichiersTraitementMAJ(Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FiltreFichierTraitementsMAJ filtre)
			{

			// Runs once before the first attempt rather than before each retry. The string must
			// match the one given to AfterCall.
			this.BeforeCall("ChargerListeFichiersTraitementMAJ");

			// Example: the first failure calls OnExceptionCall(ex, 0). A true answer makes retry 1
			// and repeats the inner call, while a false answer rethrows.
			int retry = 0;
			Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>> retourObjectProxyGeneration;
			try
			{
				// The loop exits only by the break after a successful inner call or by the
				// rethrow, so the result is always assigned when returned.
				while (true)
				{
					try
					{
						// The filter goes through unchanged, and the inner result is returned as
						// received.
						retourObjectProxyGeneration = this.InnerInterface.ChargerListeFichiersTraitementMAJ(filtre);
						break;
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs once, whether the last attempt succeeded or its exception is leaving the
				// method.
				this.AfterCall("ChargerListeFichiersTraitementMAJ");
			}

			return retourObjectProxyGeneration;
			}

		public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>> ChargerListeFichiersTraitementMAJParFichiers(List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj> fichiers)
			{

			this.BeforeCall("ChargerListeFichiersTraitementMAJParFichiers");

			int retry = 0;
			Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>> retourObjectProxyGeneration;
			try
			{
				while (true)
				{
					try
					{
						// The caller's list instance is passed through as is.
						retourObjectProxyGeneration = this.InnerInterface.ChargerListeFichiersTraitementMAJParFichiers(fichiers);
						break;
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeFichiersTraitementMAJParFichiers");
			}

			return retourObjectProxyGeneration;
			}

		public virtual Lanlavik.Data.BusinessResult SupprimerListeFichiersTraitementMAJ(List<System.Guid> idFichiersTraitementMaj)
			{

			this.BeforeCall("SupprimerListeFichiersTraitementMAJ");

			int retry = 0;
			Lanlavik.Data.BusinessResult retourObjectProxyGeneration;
			try
			{
				while (true)
				{
					try
					{
						// A refused exception from the inner delete is rethrown to the caller
						// after AfterCall.
						retourObjectProxyGeneration = this.InnerInterface.SupprimerListeFichiersTraitementMAJ(idFichiersTraitementMaj);
						break;
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerListeFichiersTraitementMAJ");
			}

			return retourObjectProxyGeneration;
			}

		public virtual Lanlavik.Data.BusinessResult EnregistrerListeFichiersTraitementMAJ(List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj> fichiersTraitementMaj, System.DateTime dateTraitement, System.String versionIntegration)
			{

			this.BeforeCall("EnregistrerListeFichiersTraitementMAJ");

			int retry = 0;
			Lanlavik.Data.BusinessResult retourObjectProxyGeneration;
			try
			{
				while (true)
				{
					try
					{
						// The three arguments keep the interface order: files, processing date,
						// version string.
						retourObjectProxyGeneration = this.InnerInterface.EnregistrerListeFichiersTraitementMAJ(fichiersTraitementMaj,dateTraitement,versionIntegration);
						break;
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeFichiersTraitementMAJ");
			}

			return retourObjectProxyGeneration;
			}

		public virtual Lanlavik.Data.BusinessResult PurgerAnciennesVersions()
			{

			this.BeforeCall("PurgerAnciennesVersions");

			int retry = 0;
			Lanlavik.Data.BusinessResult retourObjectProxyGeneration;
			try
			{
				while (true)
				{
					try
					{
						// Takes no arguments. Each approved retry simply calls the inner method
						// again.
						retourObjectProxyGeneration = this.InnerInterface.PurgerAnciennesVersions();
						break;
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("PurgerAnciennesVersions");
			}

			return retourObjectProxyGeneration;
			}
			
	}
}
