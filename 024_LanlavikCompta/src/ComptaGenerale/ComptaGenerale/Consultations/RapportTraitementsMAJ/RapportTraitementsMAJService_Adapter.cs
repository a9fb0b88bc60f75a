/*
 * Implements IRapportTraitementsMAJServiceDynamic_ForWCF by forwarding each of its five methods to
 * InnerInterface, the IRapportTraitementsMAJService held by StandardServiceStubBase. Every method
 * follows one sequence: BeforeCall with its name, a loop that repeats the inner call while
 * OnExceptionCall approves a retry for the current count, and AfterCall in a finally block.
 * Results and exceptions come from the inner implementation. A refused exception is rethrown with
 * its original stack trace.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
	public class RapportTraitementsMAJService_Adapter : StandardServiceStubBase<IRapportTraitementsMAJService>, IRapportTraitementsMAJServiceDynamic_ForWCF
	{

		public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>> ChargerListeFichiersTraitementMAJ(Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FiltreFichierTraitementsMAJ filtre)
			{

			// Runs once per public call. The AfterCall below runs once at the end, even on
			// failure.
			this.BeforeCall("ChargerListeFichiersTraitementMAJ");

			// Counts approved retries. The first failure reaches OnExceptionCall with 0, and a
			// true answer makes it 1 before the next attempt.
			int retry = 0;
			Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>> retourObjectProxyGeneration;
			try
			{
				while (true)
				{
					try
					{
						// The filter is passed unchanged, and the loop exits through the break
						// only after this call returns.
						retourObjectProxyGeneration = this.InnerInterface.ChargerListeFichiersTraitementMAJ(filtre);
						break;
					}
					catch (Exception ex)
					{
						// A false answer leaves the loop through throw;, so no result is returned
						// in that case.
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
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
						// The caller's list instance is passed through as is, on every attempt.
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
						// The identifier list goes to the inner implementation unchanged.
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
						// The arguments keep the interface order: files, processing date, version
						// string.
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
						// Takes no arguments. Each approved retry calls the inner method again.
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
				// Runs once, after the successful attempt or as the rethrown exception leaves.
				this.AfterCall("PurgerAnciennesVersions");
			}

			return retourObjectProxyGeneration;
			}
			
	}
}
