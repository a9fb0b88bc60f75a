/*
 * Forwards entreprise, legal, exercice-list and bank-account operations through three kinds of
 * wrapper that share one call pattern. The _Adapter classes expose an interface's _ForWCF
 * counterpart over a StandardServiceStubBase and pass each call straight to InnerInterface. The
 * Dynamic_ForWCF_Adapter classes do the reverse over a ServiceProxyBase built from an endpoint
 * configuration. The _Proxy classes build a typed parameter list and hand it to
 * SingleChannelProxyBase.CallMethod, together with the interface type and the method name. Every
 * method calls BeforeCall once, repeats its call while OnExceptionCall returns true for the
 * exception and the current retry count, and calls AfterCall in a finally block, and no class
 * keeps fields of its own.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    #region class DPEntrepriseServiceV3_Adapter

    /// <summary>
    /// Lets code that expects IDPEntrepriseServiceV3Dynamic_ForWCF call an IDPEntrepriseServiceV3
    /// implementation held as InnerInterface; each of its six methods passes its arguments through
    /// untouched.
    /// </summary>
    public class DPEntrepriseServiceV3_Adapter : StandardServiceStubBase<IDPEntrepriseServiceV3>, IDPEntrepriseServiceV3Dynamic_ForWCF
    {
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3> LireInformationsEntrepriseExerciceDefaut(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3 contenu)
        {
			// Sits outside the try, so if BeforeCall itself throws, AfterCall is not run for this
			// call.
			base.BeforeCall("LireInformationsEntrepriseExerciceDefaut");
			try
			{
				// Counts the failed attempts of this one call; it is a local, so concurrent calls
				// on the same adapter keep separate counts.
				int retryCount = 0;
				while (true)
				{
					try
					{
						// Each retry re-sends the same context, entrepriseId and contenu
						// references; nothing is rebuilt between attempts.
						return base.InnerInterface.LireInformationsEntrepriseExerciceDefaut(context, entrepriseId, contenu);
					}
					catch (Exception e)
					{
						// Example: the first attempt fails and OnExceptionCall(e, 0) returns true,
						// so retryCount becomes 1 and the call is made again; that attempt also
						// fails and OnExceptionCall(e, 1) returns false, so the second exception
						// is rethrown and AfterCall still runs exactly once.
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace, so callers see the failure as raised by InnerInterface rather
							// than by this wrapper.
							throw;
						}
					}
				}
			}
			finally 
			{
				// Paired with the single BeforeCall above; it runs after success or after the last
				// failure, never once per attempt.
				base.AfterCall("LireInformationsEntrepriseExerciceDefaut");
			}
        }
        /// <summary>
        /// Like the default-exercice variant but takes an explicit listeExercices; the list is
        /// forwarded as is, so null or empty lists are handled, if at all, by the inner
        /// implementation.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3 contenu, List<System.Guid> listeExercices)
        {
			base.BeforeCall("LireInformationsEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireInformationsEntreprise(context, entrepriseId, contenu, listeExercices);
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireInformationsEntreprise");
			}
        }
        /// <summary>
        /// Returns a DPJuridiqueV3 rather than a DPEntrepriseV3 and takes no contenu argument;
        /// listeExercices is forwarded without checks.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3> LireInformationsJuridiquesEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, List<System.Guid> listeExercices)
        {
			base.BeforeCall("LireInformationsJuridiquesEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireInformationsJuridiquesEntreprise(context, entrepriseId, listeExercices);
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireInformationsJuridiquesEntreprise");
			}
        }
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3> LireInformationsJuridiquesEntrepriseExerciceDefaut(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId)
        {
			base.BeforeCall("LireInformationsJuridiquesEntrepriseExerciceDefaut");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireInformationsJuridiquesEntrepriseExerciceDefaut(context, entrepriseId);
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireInformationsJuridiquesEntrepriseExerciceDefaut");
			}
        }
        /// <summary>
        /// The input pairs a Guid with an ExerciceV1 and the result pairs two Guids; the list is
        /// forwarded whole, so its order and any duplicates reach the inner service unchanged.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<List<Tuple<System.Guid, System.Guid>>> LireListeExerciceDossier(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, List<Tuple<System.Guid, Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>> listeExercices)
        {
			base.BeforeCall("LireListeExerciceDossier");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireListeExerciceDossier(context, entrepriseId, listeExercices);
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireListeExerciceDossier");
			}
        }
        /// <summary>
        /// Takes a list of ids instead of a single entrepriseId and returns a list of
        /// InformationEntrepriseV1; a failure is retried for the whole batch, not per id.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>> LireListeInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, IList<System.Guid> listeEntrepriseId)
        {
			base.BeforeCall("LireListeInformationsEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireListeInformationsEntreprise(context, listeEntrepriseId);
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireListeInformationsEntreprise");
			}
        }
    }

    #endregion

    #region class IDPEntrepriseServiceV3_Proxy

    /// <summary>
    /// Implements IDPEntrepriseServiceV3 without an inner object: each method describes its call as
    /// data and lets SingleChannelProxyBase.CallMethod perform it.
    /// </summary>
    public class IDPEntrepriseServiceV3_Proxy : SingleChannelProxyBase, IDPEntrepriseServiceV3
    {
        /// <summary>
        /// Passes caller, serviceProvider and clientContext straight to SingleChannelProxyBase;
        /// this class stores none of them.
        /// </summary>
        public IDPEntrepriseServiceV3_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3> LireInformationsEntrepriseExerciceDefaut(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3 contenu)
        {
			base.BeforeCall("LireInformationsEntrepriseExerciceDefaut");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The interface type and the method name literal must match the
						// IDPEntrepriseServiceV3 member. Parameters are listed in signature order,
						// each with its declared type, so a null argument still carries a type.
						// The object CallMethod returns is cast to the declared result; a failed
						// cast throws inside the try and so also goes through OnExceptionCall.
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3>)base.CallMethod(typeof(IDPEntrepriseServiceV3), "LireInformationsEntrepriseExerciceDefaut", new SingleChannelCallParameter[]
						{
							new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(contenu, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3), SingleChannelCallParameterModifier.In)
						});
					}
					catch (Exception e)
					{
						// The retry decision here comes from the OnExceptionCall that
						// SingleChannelProxyBase provides, fed the same 0-based retryCount as in
						// the adapters.
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				// Runs after the cast result is returned or after the last exception is rethrown.
				base.AfterCall("LireInformationsEntrepriseExerciceDefaut");
			}
        }
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3 contenu, List<System.Guid> listeExercices)
        {
			base.BeforeCall("LireInformationsEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// Four parameters here; listeExercices is described as List<System.Guid>,
						// the type in the interface signature, whatever its runtime type.
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3>)base.CallMethod(typeof(IDPEntrepriseServiceV3), "LireInformationsEntreprise", new SingleChannelCallParameter[]
						{
							new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(contenu, typeof(Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(listeExercices, typeof(List<System.Guid>), SingleChannelCallParameterModifier.In)
						});
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireInformationsEntreprise");
			}
        }
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3> LireInformationsJuridiquesEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, List<System.Guid> listeExercices)
        {
			base.BeforeCall("LireInformationsJuridiquesEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// Context, entrepriseId and listeExercices appear in that order, and the
						// result is cast to SimpleBusinessResultV2<DPJuridiqueV3>.
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3>)base.CallMethod(typeof(IDPEntrepriseServiceV3), "LireInformationsJuridiquesEntreprise", new SingleChannelCallParameter[]
						{
							new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(listeExercices, typeof(List<System.Guid>), SingleChannelCallParameterModifier.In)
						});
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireInformationsJuridiquesEntreprise");
			}
        }
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3> LireInformationsJuridiquesEntrepriseExerciceDefaut(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId)
        {
			base.BeforeCall("LireInformationsJuridiquesEntrepriseExerciceDefaut");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3>)base.CallMethod(typeof(IDPEntrepriseServiceV3), "LireInformationsJuridiquesEntrepriseExerciceDefaut", new SingleChannelCallParameter[]
						{
							new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.In)
						});
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireInformationsJuridiquesEntrepriseExerciceDefaut");
			}
        }
        public virtual Lanlavik.Data.SimpleBusinessResultV2<List<Tuple<System.Guid, System.Guid>>> LireListeExerciceDossier(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, List<Tuple<System.Guid, Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>> listeExercices)
        {
			base.BeforeCall("LireListeExerciceDossier");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The generic tuple list type is written out in full so the declared
						// parameter type matches the interface signature exactly.
						return (Lanlavik.Data.SimpleBusinessResultV2<List<Tuple<System.Guid, System.Guid>>>)base.CallMethod(typeof(IDPEntrepriseServiceV3), "LireListeExerciceDossier", new SingleChannelCallParameter[]
						{
							new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(listeExercices, typeof(List<Tuple<System.Guid, Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>>), SingleChannelCallParameterModifier.In)
						});
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireListeExerciceDossier");
			}
        }
        public virtual Lanlavik.Data.SimpleBusinessResultV2<IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>> LireListeInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, IList<System.Guid> listeEntrepriseId)
        {
			base.BeforeCall("LireListeInformationsEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// listeEntrepriseId is described as IList<System.Guid>, the interface's
						// parameter type, not List<System.Guid>.
						return (Lanlavik.Data.SimpleBusinessResultV2<IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>>)base.CallMethod(typeof(IDPEntrepriseServiceV3), "LireListeInformationsEntreprise", new SingleChannelCallParameter[]
						{
							new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(listeEntrepriseId, typeof(IList<System.Guid>), SingleChannelCallParameterModifier.In)
						});
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireListeInformationsEntreprise");
			}
        }
    }

    #endregion

    #region class GICompteBancaireServiceV1Dynamic_ForWCF_Adapter

    /// <summary>
    /// Implements IGICompteBancaireServiceV1 over a ServiceProxyBase of the _ForWCF interface; it
    /// exposes the single operation SupprimerCompteBancaire.
    /// </summary>
    public class GICompteBancaireServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<IGICompteBancaireServiceV1Dynamic_ForWCF>, IGICompteBancaireServiceV1
    {
        #region CTor

        /// <summary>
        /// All four arguments go to ServiceProxyBase, which provides InnerInterface and the
        /// BeforeCall, AfterCall and OnExceptionCall members used below.
        /// </summary>
        public GICompteBancaireServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #endregion CTor

        #region CW Members

        /// <summary>
        /// Returns the non-generic SimpleBusinessResultV2, unlike the read operations in this file.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2 SupprimerCompteBancaire(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid compteBancaireId)
        {
            base.BeforeCall("SupprimerCompteBancaire");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // Each retry sends the same delete request again for the same
                        // compteBancaireId.
                        return base.InnerInterface.SupprimerCompteBancaire(context, compteBancaireId);
                    }
                    catch (Exception e)
                    {
                        // On true the delete is attempted again with retryCount one higher; on
                        // false the exception leaves the method.
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("SupprimerCompteBancaire");
            }
        }

        #endregion CW Members
    }

    #endregion class GICompteBancaireServiceV1Dynamic_ForWCF_Adapter

    #region class GICompteBancaireServiceV1_Adapter

    /// <summary>
    /// Mirror of the class above: it exposes IGICompteBancaireServiceV1Dynamic_ForWCF over an inner
    /// IGICompteBancaireServiceV1 and forwards SupprimerCompteBancaire unchanged.
    /// </summary>
    public class GICompteBancaireServiceV1_Adapter : StandardServiceStubBase<IGICompteBancaireServiceV1>, IGICompteBancaireServiceV1Dynamic_ForWCF
    {
        public virtual Lanlavik.Data.SimpleBusinessResultV2 SupprimerCompteBancaire(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid compteBancaireId)
        {
			base.BeforeCall("SupprimerCompteBancaire");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.SupprimerCompteBancaire(context, compteBancaireId);
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("SupprimerCompteBancaire");
			}
        }
    }

    #endregion

    #region class IGICompteBancaireServiceV1_Proxy

    /// <summary>
    /// Proxy counterpart for bank accounts, which builds its call through CallMethod instead of
    /// calling an inner interface.
    /// </summary>
    public class IGICompteBancaireServiceV1_Proxy : SingleChannelProxyBase, IGICompteBancaireServiceV1
    {
        public IGICompteBancaireServiceV1_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.SimpleBusinessResultV2 SupprimerCompteBancaire(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid compteBancaireId)
        {
			base.BeforeCall("SupprimerCompteBancaire");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The cast is to the non-generic SimpleBusinessResultV2, and the method
						// name literal must stay in step with the interface member.
						return (Lanlavik.Data.SimpleBusinessResultV2)base.CallMethod(typeof(IGICompteBancaireServiceV1), "SupprimerCompteBancaire", new SingleChannelCallParameter[]
						{
							new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(compteBancaireId, typeof(System.Guid), SingleChannelCallParameterModifier.In)
						});
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("SupprimerCompteBancaire");
			}
        }
    }

    #endregion

    #region class DPEntrepriseServiceV1Dynamic_ForWCF_Adapter

    /// <summary>
    /// Version 1 of the entreprise wrapper: its single read takes a collaborateurId before the
    /// entrepriseId and returns DPEntrepriseV1.
    /// </summary>
    public class DPEntrepriseServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<IDPEntrepriseServiceV1Dynamic_ForWCF>, IDPEntrepriseServiceV1
    {
        #region CTor

        public DPEntrepriseServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #endregion CTor

        #region CW Members

        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid collaborateurId, System.Guid entrepriseId)
        {
            base.BeforeCall("LireInformationsEntreprise");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        // collaborateurId and entrepriseId are both Guids, so swapping them would
                        // still compile; the order here must follow the interface.
                        return base.InnerInterface.LireInformationsEntreprise(context, collaborateurId, entrepriseId);
                    }
                    catch (Exception e)
                    {
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount++;
                            continue;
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
                base.AfterCall("LireInformationsEntreprise");
            }
        }

        #endregion CW Members
    }

    #endregion class DPEntrepriseServiceV1Dynamic_ForWCF_Adapter

    #region class DPEntrepriseServiceV1_Adapter

    /// <summary>
    /// Reverse adapter for version 1, exposing IDPEntrepriseServiceV1Dynamic_ForWCF over an inner
    /// IDPEntrepriseServiceV1.
    /// </summary>
    public class DPEntrepriseServiceV1_Adapter : StandardServiceStubBase<IDPEntrepriseServiceV1>, IDPEntrepriseServiceV1Dynamic_ForWCF
    {
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid collaborateurId, System.Guid entrepriseId)
        {
			base.BeforeCall("LireInformationsEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireInformationsEntreprise(context, collaborateurId, entrepriseId);
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				base.AfterCall("LireInformationsEntreprise");
			}
        }
    }

    #endregion

    #region class IDPEntrepriseServiceV1_Proxy

    /// <summary>
    /// Version 1 proxy; like the other proxies it keeps no fields and leaves caller, provider and
    /// context to its base.
    /// </summary>
    public class IDPEntrepriseServiceV1_Proxy : SingleChannelProxyBase, IDPEntrepriseServiceV1
    {
        public IDPEntrepriseServiceV1_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid collaborateurId, System.Guid entrepriseId)
        {
			base.BeforeCall("LireInformationsEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The array lists collaborateurId before entrepriseId, the order of the
						// method signature; both are described as System.Guid, so the compiler
						// would not catch a swap.
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1>)base.CallMethod(typeof(IDPEntrepriseServiceV1), "LireInformationsEntreprise", new SingleChannelCallParameter[]
						{
							new SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(collaborateurId, typeof(System.Guid), SingleChannelCallParameterModifier.In)
							, new SingleChannelCallParameter(entrepriseId, typeof(System.Guid), SingleChannelCallParameterModifier.In)
						});
					}
					catch (Exception e)
					{
						// retryCount is handed to OnExceptionCall before it is increased, so the
						// first failure is reported as 0.
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
							continue;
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
				// Runs once, after the value is returned or after the last exception leaves the
				// loop.
				base.AfterCall("LireInformationsEntreprise");
			}
        }
    }

    #endregion
}
