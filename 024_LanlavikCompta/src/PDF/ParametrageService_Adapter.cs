namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	using System;
	using System.Collections.Generic;
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.1.138.0")]
    public class ParametrageService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParametrageService>, IParametrageServiceDynamic_ForWCF
	{
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParametrageEcran> ObtenirParametrageEcran (System.Guid ecranId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirParametrageEcran");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirParametrageEcran(ecranId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirParametrageEcran");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionClasse>> ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe (System.Collections.Generic.IEnumerable<System.Guid> listeClasseMetierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumProfondeurChargement profondeurChargement, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte, bool afficherDonneesNonLivrees)
		{
			this.BeforeCall("ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe(listeClasseMetierId, profondeurChargement, contexte, afficherDonneesNonLivrees);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeDefinitionClasseDepuisListeTeteDeGrappe");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionClasse>> ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe (System.Collections.Generic.IEnumerable<System.Guid> listeClasseMetierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumProfondeurChargement profondeurChargement, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte, bool afficherDonneesNonLivrees)
		{
			this.BeforeCall("ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe(listeClasseMetierId, profondeurChargement, contexte, afficherDonneesNonLivrees);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeDefinitionClasseDetailleDepuisListeTeteDeGrappe");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeClasseMetierId (string perimetre, string codeClasse, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListeClasseMetierId");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeClasseMetierId(perimetre, codeClasse, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeClasseMetierId");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeNupleId (string perimetre, string codeNuple, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListeNupleId");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeNupleId(perimetre, codeNuple, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeNupleId");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.DefinitionNuple>> ObtenirListeDefinitionNuple (System.Guid nupleId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListeDefinitionNuple");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeDefinitionNuple(nupleId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeDefinitionNuple");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirNupleEnfantId (System.Guid relationNupleId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirNupleEnfantId");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirNupleEnfantId(relationNupleId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirNupleEnfantId");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeDefinitionPourDescripteur> ObtenirDonneeDefinitionPourDescripteur (System.Guid donneeDefinitionId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirDonneeDefinitionPourDescripteur");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirDonneeDefinitionPourDescripteur(donneeDefinitionId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirDonneeDefinitionPourDescripteur");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeClasseMetierParentId (System.Guid classeMetierEnfantId, System.Nullable<System.Guid> relationClasseMetierId, string nomRelation, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListeClasseMetierParentId");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeClasseMetierParentId(classeMetierEnfantId, relationClasseMetierId, nomRelation, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeClasseMetierParentId");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<bool> VerifierExistenceParentObligatoire (System.Guid classeMetierEnfantId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("VerifierExistenceParentObligatoire");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.VerifierExistenceParentObligatoire(classeMetierEnfantId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("VerifierExistenceParentObligatoire");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ClasseMetierDetail>> ObtenirListeClasseMetierDetail (System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool utiliserVersionTest)
		{
			this.BeforeCall("ObtenirListeClasseMetierDetail");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeClasseMetierDetail(listePerimetreId, perimetreVersionId, versionId, utiliserVersionTest);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeClasseMetierDetail");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirProcessusPourListeClasse (System.Collections.Generic.IEnumerable<System.Guid> listeClasseMetierId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirProcessusPourListeClasse");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirProcessusPourListeClasse(listeClasseMetierId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirProcessusPourListeClasse");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.AutoInstanciationPourUtilisation>> ObtenirListeAutoInstanciationPourEvenement (Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeEvenementDeclencheur evenementDeclencheur, System.Nullable<System.Guid> ecranId, System.Nullable<System.Guid> arbreId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListeAutoInstanciationPourEvenement");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeAutoInstanciationPourEvenement(evenementDeclencheur, ecranId, arbreId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeAutoInstanciationPourEvenement");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirListeProcessus (string nomProcessus, bool obtenirClasseEtalon, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListeProcessus");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeProcessus(nomProcessus, obtenirClasseEtalon, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeProcessus");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirListeProcessusPourUtilisation (System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, bool utiliserVersionTest)
		{
			this.BeforeCall("ObtenirListeProcessusPourUtilisation");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeProcessusPourUtilisation(listePerimetreId, perimetreVersionId, versionId, utiliserVersionTest);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeProcessusPourUtilisation");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ProcessusPourUtilisation>> ObtenirListeProcessusPourListeClasseMetier (System.Collections.Generic.List<System.Guid> listeClasseMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
		{
			this.BeforeCall("ObtenirListeProcessusPourListeClasseMetier");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeProcessusPourListeClasseMetier(listeClasseMetierId, perimetreVersionId, versionId);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeProcessusPourListeClasseMetier");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.RegleValidationUnitaire>> ObtenirReglesValidationUnitaire (System.Collections.Generic.IEnumerable<System.Guid> listeDonneesAfficheesId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirReglesValidationUnitaire");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirReglesValidationUnitaire(listeDonneesAfficheesId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirReglesValidationUnitaire");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Tuple<System.Guid, Lanlavik.Compta.Common.ApplicationParametree.Commun.Regle>>> ObtenirListeRegleConditionPertinence (System.Collections.Generic.IEnumerable<System.Guid> listeEcranId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListeRegleConditionPertinence");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeRegleConditionPertinence(listeEcranId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeRegleConditionPertinence");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ReaffectationCascade>> ObtenirListeReaffectationCascadePourEcranId (System.Guid ecranId, Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			this.BeforeCall("ObtenirListeReaffectationCascadePourEcranId");
			try
			{
				int count = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirListeReaffectationCascadePourEcranId(ecranId, contexte);
					}
					catch (System.Exception exc_loc)
					{
						if (this.OnExceptionCall(exc_loc, count))
						{
							count = count + 1;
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
				this.AfterCall("ObtenirListeReaffectationCascadePourEcranId");
			}
		}
	}
}
