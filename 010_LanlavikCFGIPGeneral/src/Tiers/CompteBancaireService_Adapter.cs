namespace Lanlavik.CFGIP.General.Tiers
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;

	/// <summary>
	/// Contrat de service des opérations autour des comptes bancaires.
	/// Cf DT 241 343 - Gestion des comptes bancaires du tuteur
	/// </summary>
	public class CompteBancaireService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.CFGIP.General.Tiers.ICompteBancaireService>, ICompteBancaireServiceDynamic_ForWCF
	{

		#region ICompteBancairServiceDynamic_ForWCF_Methode interface proxy
		

		/// <summary>
		/// Lire les différents comptes bancaires appartenant à un tiers
		/// </summary>
		public virtual  System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> LireComptesBancairesTiers(System.Guid idTiers, Lanlavik.Data.BusinessResult businessResult) 
		{
			// If BeforeCall throws, AfterCall is not run. Otherwise the finally block pairs them
			// exactly once per call. Both must be passed the same name string.
			this.BeforeCall("LireComptesBancairesTiers");
			try
			{			
				// This is reset for each call, never shared between calls. It holds how many
				// retries were already allowed, starting at 0 for the first failure.
				int retryCount = 0;
				// Nothing here bounds the attempts. Only a successful return or a refused retry
				// leaves the loop.
				while (true)
				{
					try
					{
						return base.InnerInterface.LireComptesBancairesTiers(idTiers, businessResult);
						
					}
					catch (System.Exception  exception)
					{
						// OnExceptionCall receives every exception along with the current count,
						// and its answer alone decides between retrying and rethrowing. The bare
						// throw; keeps the original stack trace.
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("LireComptesBancairesTiers");
			}
		}
		
		/// <summary>
		/// Méthode de suppression des comptes bancaires d'un tiers, ne fait aucun test 
		/// </summary>
		public virtual  void SupprimerComptesBancaires(System.Guid idTiers, Lanlavik.Data.BusinessResult businessResult) 
		{
			// Same retry pattern as LireComptesBancairesTiers.
			this.BeforeCall("SupprimerComptesBancaires");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The same businessResult argument is passed on each attempt.
						base.InnerInterface.SupprimerComptesBancaires(idTiers, businessResult);
						// Needed to break out of the loop, because the void call has nothing to
						// return.
						return;
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerComptesBancaires");
			}
		}
		
		/// <summary>
		/// Methode de recherche du BIC pour un code banque et un code guichet
		/// </summary>
		public virtual  Lanlavik.Data.BusinessResult<string> DonnerCodeBic(string codeBanque, string codeGuichet) 
		{
			// Same retry pattern. codeBanque and codeGuichet are forwarded as given on every
			// attempt.
			this.BeforeCall("DonnerCodeBic");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.DonnerCodeBic(codeBanque, codeGuichet);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerCodeBic");
			}
		}
		
		/// <summary>
		/// Methode de recherche des libellés pour un code banque et un code guichet
		/// </summary>
		public virtual  Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CodeBanqueCodeGuichet>> DonnerListeLibelleBanque(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CodeBanqueCodeGuichet> listeCodeBanqueCodeGuichet) 
		{
			this.BeforeCall("DonnerListeLibelleBanque");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.DonnerListeLibelleBanque(listeCodeBanqueCodeGuichet);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerListeLibelleBanque");
			}
		}
		
		/// <summary>
		/// Lit la derniere domiciliation associee a une banque et un guichet carte bleu. Cas particulier puisque le RIB du carte bleu est largement modifie (Guichet sur 8 caracteres)
		/// </summary>
		public virtual  Lanlavik.Data.BusinessResult<string> LireDerniereDomiciliationBancaire(string codeBanque, string codeGuichet)
		{
			this.BeforeCall("LireDerniereDomiciliationBancaire");
			try
			{			
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireDerniereDomiciliationBancaire(codeBanque, codeGuichet);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("LireDerniereDomiciliationBancaire");
			}
		}
		
		/// <summary>
		/// Enregistre les comptes bancaires du tiers
		/// </summary>
		public virtual  Lanlavik.Data.BusinessResult EnregistrerListeCompteBancairesTiers(System.Guid tiersId, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire) 
		{
			this.BeforeCall("EnregistrerListeCompteBancairesTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// On retry the full listeCompteBancaire is submitted again for the same
						// tiersId.
						return base.InnerInterface.EnregistrerListeCompteBancairesTiers(tiersId, listeCompteBancaire);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeCompteBancairesTiers");
			}
		}
		
		/// <summary>
		/// Méthode d'enregistrement des comptes bancaires du tiers sans faire aucune suppression
		/// </summary>
		public virtual  Lanlavik.Data.BusinessResult EnregistrerListeCompteBancairesTiersSansSuppression(System.Guid tiersId, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire) 
		{
			this.BeforeCall("EnregistrerListeCompteBancairesTiersSansSuppression");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// A retry repeats the entire save with the same list.
						return base.InnerInterface.EnregistrerListeCompteBancairesTiersSansSuppression(tiersId, listeCompteBancaire);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeCompteBancairesTiersSansSuppression");
			}
		}
		
		/// <summary>
		/// Récupère les références uniques de mandat associées à une entreprise
		/// </summary>
		public virtual  Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat>> LireReferencesUniquesMandatEntreprise(System.Guid idEntreprise) 
		{
			this.BeforeCall("LireReferencesUniquesMandatEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireReferencesUniquesMandatEntreprise(idEntreprise);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("LireReferencesUniquesMandatEntreprise");
			}
		}
		
		/// <summary>
		/// Supprime les références uniques de mandat passées en paramètre
		/// </summary>
		public virtual  Lanlavik.Data.BusinessResult SupprimeReferenceUniqueMandat(System.Collections.Generic.List<System.Guid> listeIdReferenceUniqueMandat) 
		{
			this.BeforeCall("SupprimeReferenceUniqueMandat");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// A retry submits the whole list of identifiers again.
						return base.InnerInterface.SupprimeReferenceUniqueMandat(listeIdReferenceUniqueMandat);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) { retryCount++; }
						else { throw; }
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimeReferenceUniqueMandat");
			}
		}	
		#endregion
	}
}
