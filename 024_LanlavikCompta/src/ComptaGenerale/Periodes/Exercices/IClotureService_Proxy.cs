namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("IW.ServiceModel.Tasks", "21.5.113.0")]
    public class IClotureService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IClotureService
    {
        
        public IClotureService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult AnnulerClotureProvisoire(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("AnnulerClotureProvisoire");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "AnnulerClotureProvisoire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("AnnulerClotureProvisoire");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult FinaliserCloture(System.Guid dossierId, System.Guid exerciceId, ClotureParam paramCloture)
        {
            this.BeforeCall("FinaliserCloture");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramClotureParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCloture, typeof(ClotureParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "FinaliserCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter,
									paramClotureParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("FinaliserCloture");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult FinaliserClotureProvisoire(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("FinaliserClotureProvisoire");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "FinaliserClotureProvisoire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("FinaliserClotureProvisoire");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult VerifierCoherenceClotureParam(ClotureParam paramCloture, System.Nullable<System.Guid> exerciceSuivantId)
        {
            this.BeforeCall("VerifierCoherenceClotureParam");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter paramClotureParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCloture, typeof(ClotureParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceSuivantIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceSuivantId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "VerifierCoherenceClotureParam", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									paramClotureParameter,
									exerciceSuivantIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("VerifierCoherenceClotureParam");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> EstPossibleLancerCloture(System.Guid dossierId, System.Guid exerciceId, EtapeProcessusCloture etapesAFaire, ClotureParam paramCloture)
        {
            this.BeforeCall("EstPossibleLancerCloture");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter etapesAFaireParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(etapesAFaire, typeof(EtapeProcessusCloture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter paramClotureParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCloture, typeof(ClotureParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IClotureService), "EstPossibleLancerCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter,
									etapesAFaireParameter,
									paramClotureParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("EstPossibleLancerCloture");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult CreerEtatProcessusCloture(ClotureEtatProcessus etatProcessusCloture)
        {
            this.BeforeCall("CreerEtatProcessusCloture");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter etatProcessusClotureParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(etatProcessusCloture, typeof(ClotureEtatProcessus), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "CreerEtatProcessusCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									etatProcessusClotureParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("CreerEtatProcessusCloture");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<ClotureEtatProcessus> DonnerEtatProcessusCloture(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("DonnerEtatProcessusCloture");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<ClotureEtatProcessus>)(this.CallMethod(typeof(IClotureService), "DonnerEtatProcessusCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("DonnerEtatProcessusCloture");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult MettreAJourEtatProcessus(ClotureEtatProcessus etatProcessusCloture)
        {
            this.BeforeCall("MettreAJourEtatProcessus");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter etatProcessusClotureParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(etatProcessusCloture, typeof(ClotureEtatProcessus), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "MettreAJourEtatProcessus", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									etatProcessusClotureParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("MettreAJourEtatProcessus");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerEtatProcessusCloture(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("SupprimerEtatProcessusCloture");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "SupprimerEtatProcessusCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("SupprimerEtatProcessusCloture");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<ClotureEtatProcessus> ExisteProcessusCloture(System.Guid dossierId)
        {
            this.BeforeCall("ExisteProcessusCloture");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<ClotureEtatProcessus>)(this.CallMethod(typeof(IClotureService), "ExisteProcessusCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("ExisteProcessusCloture");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<ClotureEtatProcessus> ExisteProcessusClotureEnContexteReprise(System.Guid dossierId, string codeUtilisateur, string nomMachineUtilisateur)
        {
            this.BeforeCall("ExisteProcessusClotureEnContexteReprise");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter codeUtilisateurParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeUtilisateur, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter nomMachineUtilisateurParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomMachineUtilisateur, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<ClotureEtatProcessus>)(this.CallMethod(typeof(IClotureService), "ExisteProcessusClotureEnContexteReprise", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									codeUtilisateurParameter,
									nomMachineUtilisateurParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("ExisteProcessusClotureEnContexteReprise");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClotureEtatProcessus>> ChargerListeEtatProcessusCloture()
        {
            this.BeforeCall("ChargerListeEtatProcessusCloture");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClotureEtatProcessus>>)(this.CallMethod(typeof(IClotureService), "ChargerListeEtatProcessusCloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[0])));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("ChargerListeEtatProcessusCloture");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerEcrituresANouveaux(System.Guid dossierId, System.Guid exerciceDeclotureId, ModuleAppelant appelant)
        {
            this.BeforeCall("SupprimerEcrituresANouveaux");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceDeclotureIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceDeclotureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter appelantParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(appelant, typeof(ModuleAppelant), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "SupprimerEcrituresANouveaux", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceDeclotureIdParameter,
									appelantParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("SupprimerEcrituresANouveaux");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerEcrituresExtourne(System.Guid dossierId, System.Guid exerciceDeclotureId)
        {
            this.BeforeCall("SupprimerEcrituresExtourne");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceDeclotureIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceDeclotureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "SupprimerEcrituresExtourne", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceDeclotureIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("SupprimerEcrituresExtourne");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> SupprimerComptesNonUtilises(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesExclus, System.Collections.Generic.List<System.Guid> listeCompteATraiter, bool epurerPC)
        {
            this.BeforeCall("SupprimerComptesNonUtilises");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter listeComptesExclusParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeComptesExclus, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter listeCompteATraiterParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeCompteATraiter, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter epurerPCParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(epurerPC, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IClotureService), "SupprimerComptesNonUtilises", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									listeComptesExclusParameter,
									listeCompteATraiterParameter,
									epurerPCParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("SupprimerComptesNonUtilises");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CodeActivite>> SupprimerListeActivitesNonUtilisees(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<CodeActivite> listeActiUtiliseesDelphi, System.Collections.Generic.List<CodeActivite> listeActiSupprimeesExoN)
        {
            this.BeforeCall("SupprimerListeActivitesNonUtilisees");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter listeActiUtiliseesDelphiParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeActiUtiliseesDelphi, typeof(System.Collections.Generic.List<CodeActivite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter listeActiSupprimeesExoNParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeActiSupprimeesExoN, typeof(System.Collections.Generic.List<CodeActivite>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CodeActivite>>)(this.CallMethod(typeof(IClotureService), "SupprimerListeActivitesNonUtilisees", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter,
									listeActiUtiliseesDelphiParameter,
									listeActiSupprimeesExoNParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("SupprimerListeActivitesNonUtilisees");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult HarmoniserPCPourDecloture(System.Guid dossierId, System.Guid exerciceDeclotureId, System.Guid exerciceN1Id)
        {
            this.BeforeCall("HarmoniserPCPourDecloture");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceDeclotureIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceDeclotureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceN1IdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceN1Id, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "HarmoniserPCPourDecloture", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceDeclotureIdParameter,
									exerciceN1IdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("HarmoniserPCPourDecloture");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> DecloturerExercice(System.Guid dossierId, System.Guid exerciceDeclotureId, bool supprimerANouveaux, bool supprimerExtournes, bool supprimerSituationHarmonisation)
        {
            this.BeforeCall("DecloturerExercice");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceDeclotureIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceDeclotureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter supprimerANouveauxParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(supprimerANouveaux, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter supprimerExtournesParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(supprimerExtournes, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter supprimerSituationHarmonisationParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(supprimerSituationHarmonisation, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IClotureService), "DecloturerExercice", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceDeclotureIdParameter,
									supprimerANouveauxParameter,
									supprimerExtournesParameter,
									supprimerSituationHarmonisationParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("DecloturerExercice");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult DecloturerEmpruntContrat(System.Guid dossierId, System.Guid exerciceDeclotureId, string codeCollaborateur)
        {
            this.BeforeCall("DecloturerEmpruntContrat");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceDeclotureIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceDeclotureId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter codeCollaborateurParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeCollaborateur, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "DecloturerEmpruntContrat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceDeclotureIdParameter,
									codeCollaborateurParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("DecloturerEmpruntContrat");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult AjouterRapportTraitement(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement)
        {
            this.BeforeCall("AjouterRapportTraitement");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter rapportTraitementParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitement, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "AjouterRapportTraitement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									rapportTraitementParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("AjouterRapportTraitement");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> ResultatNecessiteFiscalGestion(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("ResultatNecessiteFiscalGestion");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IClotureService), "ResultatNecessiteFiscalGestion", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("ResultatNecessiteFiscalGestion");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult GCGIAutoriseClotureExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("GCGIAutoriseClotureExercice");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IClotureService), "GCGIAutoriseClotureExercice", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("GCGIAutoriseClotureExercice");
			}
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierSoldesComptesResultat(System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("VerifierSoldesComptesResultat");
			int exceptionCallLoopIndex = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IClotureService), "VerifierSoldesComptesResultat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdParameter,
									exerciceIdParameter})));
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex, exceptionCallLoopIndex))
						{
							exceptionCallLoopIndex = (exceptionCallLoopIndex + 1);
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
				this.AfterCall("VerifierSoldesComptesResultat");
			}
        }
    }
}
