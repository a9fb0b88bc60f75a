/*
 * Forwards closing-process operations of IClotureService to the InnerInterface supplied by
 * ServiceProxyBase, and returns each BusinessResult unchanged. Every method has the same shape:
 * BeforeCall with the method's own name, then a loop that calls InnerInterface with the caller's
 * arguments as given, then AfterCall with the same name in a finally block. When the inner call
 * throws, OnExceptionCall looks at the exception and the number of retries made so far, and
 * decides whether to call again or to rethrow. No state is shared between calls here, because the
 * retry counter is local to each invocation.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	/// <summary>
	/// Classe qui fait le lien entre l'interface utilisée par le serveur, <b>IClotureServiceDynamic_ForWCF</b>, et celle utilisée par le client, <b>IClotureService</b>.
	/// </summary>
	public class ClotureServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IClotureServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.IClotureService
	{
		#region Constructeurs

		#region ClotureServiceDynamic_ForWCF_Adapter
		/// <summary>
		/// Constructeur du proxy assurant l'interface des opérations exposées de la
		/// classe ClotureServiceDynamic_ForWCF.
		/// </summary>
		/// <param name="endpointConfigurationName">Nom de la configuration du point de terminaison.</param>
		/// <param name="wcfFileConfig">Fichier de configuration WCF.</param>
		/// <param name="context">Contexte client.</param>
		/// <param name="serviceProvider">Fournisseur de services.</param>
		public ClotureServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#endregion ClotureServiceDynamic_ForWCF_Adapter

		#endregion Constructeurs

		#region IClotureService Membres

		/// <summary>
		/// Cancels the provisional closing through the inner interface. Every method below repeats
		/// this exact structure, so any change to the retry or bracketing logic must be copied into
		/// each of them by hand.
		/// </summary>
		public virtual BusinessResult AnnulerClotureProvisoire(System.Guid dossierId, System.Guid exerciceId)
		{
			// Runs outside the try block, so if BeforeCall throws, AfterCall is never reached and
			// no attempt is made.
			this.BeforeCall("AnnulerClotureProvisoire");
			try
			{
				// Counts the failed attempts already retried for this one call. It starts at 0, so
				// the first failure reports 0 to OnExceptionCall.
				int retries = 0;
				// The loop has no limit of its own. It ends only when the inner call returns, or
				// when OnExceptionCall returns false and the exception propagates.
				while(true)
				{
					try
					{
						// Arguments are passed through untouched and the result is returned
						// directly. Returning leaves the loop and runs the finally block.
						return this.InnerInterface.AnnulerClotureProvisoire(dossierId, exerciceId);
					}
					catch(Exception ex)
					{
						// Example: the first failure passes 0 and, on true, retries becomes 1; the
						// second failure passes 1. If the third failure (passing 2) gets false,
						// the caller sees that third exception after three attempts, and the bare
						// throw keeps its original stack trace.
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							// Goes back to the top of the loop with the same argument references,
							// so the whole request is sent again rather than resumed.
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				// Sits in finally, so it runs once per public call: after success or after the
				// final rethrow, not after each attempt. The name string must match the one given
				// to BeforeCall.
				this.AfterCall("AnnulerClotureProvisoire");
			}
		}
		/// <summary>
		/// Finalises the closing using paramCloture. The same parameter object reference is sent on
		/// every attempt, so anything the inner side leaves on it is still there on a retry.
		/// </summary>
		public virtual BusinessResult FinaliserCloture(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureParam paramCloture)
		{
			this.BeforeCall("FinaliserCloture");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.FinaliserCloture(dossierId, exerciceId, paramCloture);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("FinaliserCloture");
			}
		}
		/// <summary>
		/// Takes the same dossierId and exerciceId pair as AnnulerClotureProvisoire and passes them
		/// on in the same order.
		/// </summary>
		public virtual BusinessResult FinaliserClotureProvisoire(System.Guid dossierId, System.Guid exerciceId)
		{
			this.BeforeCall("FinaliserClotureProvisoire");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.FinaliserClotureProvisoire(dossierId, exerciceId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("FinaliserClotureProvisoire");
			}
		}
		/// <summary>
		/// exerciceSuivantId is nullable and is passed on as is, including null. This adapter
		/// applies no check of its own before the inner interface receives it.
		/// </summary>
		public virtual BusinessResult VerifierCoherenceClotureParam(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureParam paramCloture, System.Nullable<System.Guid> exerciceSuivantId)
		{
			this.BeforeCall("VerifierCoherenceClotureParam");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.VerifierCoherenceClotureParam(paramCloture, exerciceSuivantId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifierCoherenceClotureParam");
			}
		}
		/// <summary>
		/// Returns BusinessResult&lt;bool&gt; from the inner interface. etapesAFaire is an
		/// enumeration value passed on without being inspected, whatever combination of values it
		/// holds.
		/// </summary>
		public virtual BusinessResult<bool> EstPossibleLancerCloture(System.Guid dossierId, System.Guid exerciceId, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture etapesAFaire, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureParam paramCloture)
		{
			this.BeforeCall("EstPossibleLancerCloture");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.EstPossibleLancerCloture(dossierId, exerciceId, etapesAFaire, paramCloture);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EstPossibleLancerCloture");
			}
		}
		/// <summary>
		/// Creating a process state is retried just like the read methods. A retry after a failure
		/// sends the same etatProcessusCloture instance again.
		/// </summary>
		public virtual BusinessResult CreerEtatProcessusCloture(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus etatProcessusCloture)
		{
			this.BeforeCall("CreerEtatProcessusCloture");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.CreerEtatProcessusCloture(etatProcessusCloture);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("CreerEtatProcessusCloture");
			}
		}
		/// <summary>
		/// The ClotureEtatProcessus result comes straight from the inner call. Nothing is cached
		/// here, so every call reaches InnerInterface.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus> DonnerEtatProcessusCloture(System.Guid dossierId, System.Guid exerciceId)
		{
			this.BeforeCall("DonnerEtatProcessusCloture");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.DonnerEtatProcessusCloture(dossierId, exerciceId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerEtatProcessusCloture");
			}
		}
		/// <summary>
		/// Update counterpart of CreerEtatProcessusCloture. It takes the same parameter type and
		/// wraps the call with its own name in BeforeCall and AfterCall.
		/// </summary>
		public virtual BusinessResult MettreAJourEtatProcessus(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus etatProcessusCloture)
		{
			this.BeforeCall("MettreAJourEtatProcessus");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.MettreAJourEtatProcessus(etatProcessusCloture);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("MettreAJourEtatProcessus");
			}
		}
		/// <summary>
		/// Deletes by dossierId and exerciceId. It is retried under the same OnExceptionCall rule
		/// as the reads, so a failed deletion can be sent more than once.
		/// </summary>
		public virtual BusinessResult SupprimerEtatProcessusCloture(System.Guid dossierId, System.Guid exerciceId)
		{
			this.BeforeCall("SupprimerEtatProcessusCloture");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.SupprimerEtatProcessusCloture(dossierId, exerciceId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerEtatProcessusCloture");
			}
		}
		/// <summary>
		/// Takes only dossierId, unlike most methods here, which also take an exercice identifier.
		/// It returns a state object rather than a plain flag.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus> ExisteProcessusCloture(System.Guid dossierId)
		{
			this.BeforeCall("ExisteProcessusCloture");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.ExisteProcessusCloture(dossierId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ExisteProcessusCloture");
			}
		}
		/// <summary>
		/// codeUtilisateur and nomMachineUtilisateur are passed on as plain strings. Null or empty
		/// values are not filtered here.
		/// </summary>
		public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus> ExisteProcessusClotureEnContexteReprise(System.Guid dossierId, string codeUtilisateur, string nomMachineUtilisateur)
		{
			this.BeforeCall("ExisteProcessusClotureEnContexteReprise");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.ExisteProcessusClotureEnContexteReprise(dossierId, codeUtilisateur, nomMachineUtilisateur);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ExisteProcessusClotureEnContexteReprise");
			}
		}
		/// <summary>
		/// The only method without parameters. The list inside the result is returned as the inner
		/// interface built it.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ClotureEtatProcessus>> ChargerListeEtatProcessusCloture()
		{
			this.BeforeCall("ChargerListeEtatProcessusCloture");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.ChargerListeEtatProcessusCloture();
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeEtatProcessusCloture");
			}
		}
		/// <summary>
		/// appelant is a ModuleAppelant value passed on unchanged with the two identifiers.
		/// </summary>
		public virtual BusinessResult SupprimerEcrituresANouveaux(System.Guid dossierId, System.Guid exerciceDeclotureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
		{
			this.BeforeCall("SupprimerEcrituresANouveaux");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.SupprimerEcrituresANouveaux(dossierId, exerciceDeclotureId, appelant);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerEcrituresANouveaux");
			}
		}
		/// <summary>
		/// Takes the same two identifiers as SupprimerEcrituresANouveaux but no caller module.
		/// </summary>
		public virtual BusinessResult SupprimerEcrituresExtourne(System.Guid dossierId, System.Guid exerciceDeclotureId)
		{
			this.BeforeCall("SupprimerEcrituresExtourne");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.SupprimerEcrituresExtourne(dossierId, exerciceDeclotureId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerEcrituresExtourne");
			}
		}
		/// <summary>
		/// Both lists and epurerPC are handed to InnerInterface as given. The adapter neither
		/// copies nor checks the lists, so null or empty lists are passed along as they are.
		/// </summary>
		public virtual BusinessResult<bool> SupprimerComptesNonUtilises(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesExclus, System.Collections.Generic.List<System.Guid> listeCompteATraiter, bool epurerPC)
		{
			this.BeforeCall("SupprimerComptesNonUtilises");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.SupprimerComptesNonUtilises(dossierId, listeComptesExclus, listeCompteATraiter, epurerPC);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerComptesNonUtilises");
			}
		}
		/// <summary>
		/// Returns a list of CodeActivite inside the result. The two input lists of the same type
		/// are passed in the order the caller gives them.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite>> SupprimerListeActivitesNonUtilisees(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite> listeActiUtiliseesDelphi, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite> listeActiSupprimeesExoN)
		{
			this.BeforeCall("SupprimerListeActivitesNonUtilisees");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.SupprimerListeActivitesNonUtilisees(dossierId, exerciceId, listeActiUtiliseesDelphi, listeActiSupprimeesExoN);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerListeActivitesNonUtilisees");
			}
		}
		/// <summary>
		/// Takes three Guid identifiers passed by position. Because they share a type, the compiler
		/// cannot catch a swapped pair at a call site.
		/// </summary>
		public virtual BusinessResult HarmoniserPCPourDecloture(System.Guid dossierId, System.Guid exerciceDeclotureId, System.Guid exerciceN1Id)
		{
			this.BeforeCall("HarmoniserPCPourDecloture");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.HarmoniserPCPourDecloture(dossierId, exerciceDeclotureId, exerciceN1Id);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("HarmoniserPCPourDecloture");
			}
		}
		/// <summary>
		/// The three boolean flags are also positional and passed in the same order. A call site
		/// that swaps two of them still compiles.
		/// </summary>
		public virtual BusinessResult<bool> DecloturerExercice(System.Guid dossierId, System.Guid exerciceDeclotureId, bool supprimerANouveaux, bool supprimerExtournes, bool supprimerSituationHarmonisation)
		{
			this.BeforeCall("DecloturerExercice");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.DecloturerExercice(dossierId, exerciceDeclotureId, supprimerANouveaux, supprimerExtournes, supprimerSituationHarmonisation);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DecloturerExercice");
			}
		}
		/// <summary>
		/// codeCollaborateur is passed on as given alongside the two identifiers.
		/// </summary>
		public virtual BusinessResult DecloturerEmpruntContrat(System.Guid dossierId, System.Guid exerciceDeclotureId, string codeCollaborateur)
		{
			this.BeforeCall("DecloturerEmpruntContrat");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.DecloturerEmpruntContrat(dossierId, exerciceDeclotureId, codeCollaborateur);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DecloturerEmpruntContrat");
			}
		}
		/// <summary>
		/// Sends a TreatmentReport object. On a retry, the same instance is sent again.
		/// </summary>
		public virtual BusinessResult AjouterRapportTraitement(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement)
		{
			this.BeforeCall("AjouterRapportTraitement");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.AjouterRapportTraitement(rapportTraitement);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterRapportTraitement");
			}
		}
		/// <summary>
		/// A yes/no answer wrapped in BusinessResult&lt;bool&gt;, returned unchanged from the inner
		/// call.
		/// </summary>
		public virtual BusinessResult<bool> ResultatNecessiteFiscalGestion(System.Guid dossierId, System.Guid exerciceId)
		{
			this.BeforeCall("ResultatNecessiteFiscalGestion");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.ResultatNecessiteFiscalGestion(dossierId, exerciceId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ResultatNecessiteFiscalGestion");
			}
		}
		/// <summary>
		/// Returns a plain BusinessResult with no typed value. Any exception that OnExceptionCall
		/// declines is rethrown only after AfterCall has run.
		/// </summary>
		public virtual BusinessResult GCGIAutoriseClotureExercice(System.Guid dossierId, System.Guid exerciceId)
		{
			this.BeforeCall("GCGIAutoriseClotureExercice");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.GCGIAutoriseClotureExercice(dossierId, exerciceId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("GCGIAutoriseClotureExercice");
			}
		}
		/// <summary>
		/// The last operation of the interface. It follows the same loop, so its retry count starts
		/// again at 0, independent of any earlier call.
		/// </summary>
		public virtual BusinessResult<bool> VerifierSoldesComptesResultat(System.Guid dossierId, System.Guid exerciceId)
		{
			this.BeforeCall("VerifierSoldesComptesResultat");
			try
			{
				int retries = 0;
				while(true)
				{
					try
					{
						return this.InnerInterface.VerifierSoldesComptesResultat(dossierId, exerciceId);
					}
					catch(Exception ex)
					{
						if (this.OnExceptionCall(ex, retries))
						{
							retries++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifierSoldesComptesResultat");
			}
		}

		#endregion IClotureService Membres
	}
}
