/*
 * Implements IRapportTraitementsMAJService through CallMethod. Each of its five methods follows
 * one sequence: BeforeCall with the method name, a loop that wraps the arguments as
 * SingleChannelCallParameter values and sends them by interface type and method name, and
 * AfterCall in a finally block. A failed attempt is repeated only when OnExceptionCall returns
 * true for the current retry count; otherwise the exception is rethrown. The two loading methods
 * return a list of FichierTraitementMaj inside a BusinessResult, and the other three return a
 * plain BusinessResult.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
	/// <summary>
	/// DebuggerStepThrough makes the debugger step over this class's methods rather than into them.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	public class IRapportTraitementsMAJService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.IRapportTraitementsMAJService 
	{

#region Constructeurs
		/// <summary>
		/// Passes the caller, service provider and client context to the base unchanged.
		/// </summary>
		public IRapportTraitementsMAJService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) 
		{

		}
#endregion


		#region IRapportTraitementsMAJService Members

		public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>> ChargerListeFichiersTraitementMAJ(Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FiltreFichierTraitementsMAJ filtre)
		{
				// The same string appears in BeforeCall, CallMethod and AfterCall. Renaming the
				// interface member means changing all three.
				this.BeforeCall("ChargerListeFichiersTraitementMAJ");

				// Starts at 0, so the first failure reaches OnExceptionCall with 0 and each
				// approved retry adds one.
				int retry = 0;
                Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>> retourObjectProxyGeneration;
				try
				{
					// The loop exits only by the break after a successful call or by the rethrow,
					// so the returned variable is always assigned.
					while (true)
					{
						try
						{
							#region Appel de la méthode de service
							// The declared type is given explicitly rather than taken from filtre,
							// which may be null.
							SingleChannelCallParameter  retourObjectProxyGeneration_p0 = new SingleChannelCallParameter(filtre, typeof(Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FiltreFichierTraitementsMAJ), SingleChannelCallParameterModifier.None);
							// The cast is inside the try, so a result of another type is handed to
							// OnExceptionCall like a call failure.
							retourObjectProxyGeneration = (Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>>) CallMethod(typeof( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.IRapportTraitementsMAJService), "ChargerListeFichiersTraitementMAJ", retourObjectProxyGeneration_p0);
							#endregion
							break;
						}
						catch (Exception ex)
						{
							// Example: OnExceptionCall(ex, 0) returns true, so retry becomes 1 and
							// the request is rebuilt and resent. A later false answer rethrows
							// that attempt's exception.
							if (this.OnExceptionCall(ex, retry))
								retry++;
							else
								throw;
						}
					}
				}
				finally
				{
					// Runs once per public call, after the last attempt, whether it succeeded or
					// failed.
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
							#region Appel de la méthode de service
							// The whole list travels as one parameter declared as
							// List<FichierTraitementMaj>, not element by element.
							SingleChannelCallParameter  retourObjectProxyGeneration_p0 = new SingleChannelCallParameter(fichiers, typeof(List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>), SingleChannelCallParameterModifier.None);
							retourObjectProxyGeneration = (Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>>) CallMethod(typeof( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.IRapportTraitementsMAJService), "ChargerListeFichiersTraitementMAJParFichiers", retourObjectProxyGeneration_p0);
							#endregion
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
							#region Appel de la méthode de service
							// The identifiers are sent as a single List<Guid> parameter.
							SingleChannelCallParameter  retourObjectProxyGeneration_p0 = new SingleChannelCallParameter(idFichiersTraitementMaj, typeof(List<System.Guid>), SingleChannelCallParameterModifier.None);
							retourObjectProxyGeneration = (Lanlavik.Data.BusinessResult) CallMethod(typeof( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.IRapportTraitementsMAJService), "SupprimerListeFichiersTraitementMAJ", retourObjectProxyGeneration_p0);
							#endregion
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
							#region Appel de la méthode de service
							// The wrappers follow the interface order: files, processing date,
							// then version string. Reordering them changes which position each
							// value is sent in.
							SingleChannelCallParameter  retourObjectProxyGeneration_p0 = new SingleChannelCallParameter(fichiersTraitementMaj, typeof(List<Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ.FichierTraitementMaj>), SingleChannelCallParameterModifier.None);
							SingleChannelCallParameter  retourObjectProxyGeneration_p1 = new SingleChannelCallParameter(dateTraitement, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
							SingleChannelCallParameter  retourObjectProxyGeneration_p2 = new SingleChannelCallParameter(versionIntegration, typeof(System.String), SingleChannelCallParameterModifier.None);
							retourObjectProxyGeneration = (Lanlavik.Data.BusinessResult) CallMethod(typeof( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.IRapportTraitementsMAJService), "EnregistrerListeFichiersTraitementMAJ", retourObjectProxyGeneration_p0, retourObjectProxyGeneration_p1, retourObjectProxyGeneration_p2);
							#endregion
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
							#region Appel de la méthode de service
							// With no arguments, CallMethod receives only the interface type and
							// the method name.
							retourObjectProxyGeneration = (Lanlavik.Data.BusinessResult) CallMethod(typeof( Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.IRapportTraitementsMAJService), "PurgerAnciennesVersions");
							#endregion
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
					// Runs once, after the successful attempt or before the rethrown exception
					// leaves.
					this.AfterCall("PurgerAnciennesVersions");
				}
				return retourObjectProxyGeneration;
		}
			
		#endregion
	}
}
