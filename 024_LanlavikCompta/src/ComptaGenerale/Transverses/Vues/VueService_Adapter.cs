using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;

///
/// Ce code a été généré automatiquement.
/// Toutes les modifications seront perdues si le code est de nouveau généré.
///
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
	///
	/// Cette classe est un wrapper autour du manager orienté client de l'entité
	///
	public class VueService_Adapter
		: Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase < IVueService
		>, IVueServiceDynamic_ForWCF
	{
		
		#region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="VueService_Adapter" />.
        /// </summary>
		public VueService_Adapter ()
		{
		}

		#endregion
		#region Méthodes

								
        /// <summary>
        /// Charges the vue.
        /// </summary>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <param name="loginUtilisateur">The login utilisateur.</param>
        /// <param name="dossierId">The dossier id.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < Vue > ChargerVue (System.String codeFenetre, System.String loginUtilisateur, System.Guid dossierId)
		{
			// BeforeCall runs once per public call, not once per attempt. It sits outside the try,
			// so if it throws, AfterCall is not run for this call.
			BeforeCall("ChargerVue");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// The locals are reassigned from the unchanged parameters at each pass, so
						// every attempt sends the arguments the caller gave.
						System.String _codeFenetre = codeFenetre;
						System.String _loginUtilisateur = loginUtilisateur;
						System.Guid _dossierId = dossierId;

						// Returning from inside the loop still runs the finally block, so
						// AfterCall follows a success as well.
						return InnerInterface.ChargerVue (_codeFenetre, _loginUtilisateur, _dossierId);
					}
					catch (Exception exc)
					{
						// OnExceptionCall decides whether to try again. i counts the failures so
						// far: 0 on the first failure, 1 on the second, and so on. The loop has no
						// limit of its own. It ends only on a successful return or when
						// OnExceptionCall returns false, so a handler that keeps returning true
						// keeps retrying.
						if (OnExceptionCall (exc, i))
						{
							i++;
						}
						else
						{
							// A bare throw keeps the original stack trace. Only the exception of
							// the last attempt reaches the caller; failures that were retried are
							// not rethrown here.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs exactly once after all attempts, whether the call returned or the exception
				// was rethrown, so every BeforeCall that completed is paired with one AfterCall.
				AfterCall("ChargerVue");
			}
		}



								
        /// <summary>
        /// Supprimers the vue.
        /// </summary>
        /// <param name="vue">The vue.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerVue (Vue vue)
		{
			// Same hook and retry pattern as ChargerVue; a retry passes the same vue argument
			// again.
			BeforeCall("SupprimerVue");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						Vue _vue = vue;

						return InnerInterface.SupprimerVue (_vue);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("SupprimerVue");
			}
		}



								
        /// <summary>
        /// Mettres the a jour valeur vue.
        /// </summary>
        /// <param name="vue">The vue.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult MettreAJourValeurVue (Vue vue)
		{
			// Same hook and retry pattern as ChargerVue, with the caller's vue passed on every
			// attempt.
			BeforeCall("MettreAJourValeurVue");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						Vue _vue = vue;

						return InnerInterface.MettreAJourValeurVue (_vue);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("MettreAJourValeurVue");
			}
		}



								
        /// <summary>
        /// Enregistrers the vue.
        /// </summary>
        /// <param name="vue">The vue.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult EnregistrerVue (Vue vue)
		{
			// Same hook and retry pattern as ChargerVue; each retry repeats the whole
			// EnregistrerVue call with the same vue.
			BeforeCall("EnregistrerVue");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						Vue _vue = vue;

						return InnerInterface.EnregistrerVue (_vue);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("EnregistrerVue");
			}
		}



								
        /// <summary>
        /// Charges the liste vues.
        /// </summary>
        /// <param name="dossierId">The dossier id.</param>
        /// <param name="estDossierEtalon">if set to <c>true</c> [est dossier etalon].</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < List < Vue > > ChargerListeVues (System.Guid dossierId, System.Boolean estDossierEtalon)
		{
			// Same hook and retry pattern as ChargerVue; dossierId and estDossierEtalon are value
			// types, so every attempt sends the values first given.
			BeforeCall("ChargerListeVues");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						System.Guid _dossierId = dossierId;
						System.Boolean _estDossierEtalon = estDossierEtalon;

						return InnerInterface.ChargerListeVues (_dossierId, _estDossierEtalon);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("ChargerListeVues");
			}
		}



								
        /// <summary>
        /// Enregistrers the vue defaut utilisateur.
        /// </summary>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <param name="vue">The vue.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult EnregistrerVueDefautUtilisateur (System.Guid utilisateurId, System.String codeFenetre, Vue vue)
		{
			// Same hook and retry pattern as ChargerVue, forwarding utilisateurId, codeFenetre and
			// vue in the order of the interface signature.
			BeforeCall("EnregistrerVueDefautUtilisateur");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						System.Guid _utilisateurId = utilisateurId;
						System.String _codeFenetre = codeFenetre;
						Vue _vue = vue;

						return InnerInterface.EnregistrerVueDefautUtilisateur (_utilisateurId, _codeFenetre, _vue);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("EnregistrerVueDefautUtilisateur");
			}
		}



								
        /// <summary>
        /// Supprimers the vue defaut utilisateur.
        /// </summary>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerVueDefautUtilisateur (System.Guid utilisateurId, System.String codeFenetre)
		{
			// Same hook and retry pattern as ChargerVue.
			BeforeCall("SupprimerVueDefautUtilisateur");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						System.Guid _utilisateurId = utilisateurId;
						System.String _codeFenetre = codeFenetre;

						return InnerInterface.SupprimerVueDefautUtilisateur (_utilisateurId, _codeFenetre);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("SupprimerVueDefautUtilisateur");
			}
		}



								
        /// <summary>
        /// Supprimers the vues defaut utilisateur.
        /// </summary>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerVuesDefautUtilisateur (System.Guid utilisateurId)
		{
			BeforeCall("SupprimerVuesDefautUtilisateur");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						System.Guid _utilisateurId = utilisateurId;

						return InnerInterface.SupprimerVuesDefautUtilisateur (_utilisateurId);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("SupprimerVuesDefautUtilisateur");
			}
		}



								
        /// <summary>
        /// Charges the vue defaut utilisateur.
        /// </summary>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <param name="dossierId">The dossier id.</param>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < Vue > ChargerVueDefautUtilisateur (System.Guid utilisateurId, System.Guid dossierId, System.String codeFenetre)
		{
			// Same hook and retry pattern as ChargerVue; the order here is utilisateurId,
			// dossierId, codeFenetre.
			BeforeCall("ChargerVueDefautUtilisateur");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						System.Guid _utilisateurId = utilisateurId;
						System.Guid _dossierId = dossierId;
						System.String _codeFenetre = codeFenetre;

						return InnerInterface.ChargerVueDefautUtilisateur (_utilisateurId, _dossierId, _codeFenetre);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("ChargerVueDefautUtilisateur");
			}
		}



								
        /// <summary>
        /// Charges the vue defaut etalon.
        /// </summary>
        /// <param name="codeFenetre">The code fenetre.</param>
        /// <param name="dossierId">The dossier id.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < Vue > ChargerVueDefautEtalon (System.String codeFenetre, System.Guid dossierId)
		{
			// Same hook and retry pattern as ChargerVue; codeFenetre comes before dossierId here,
			// unlike in ChargerVueDefautUtilisateur.
			BeforeCall("ChargerVueDefautEtalon");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						System.String _codeFenetre = codeFenetre;
						System.Guid _dossierId = dossierId;

						return InnerInterface.ChargerVueDefautEtalon (_codeFenetre, _dossierId);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("ChargerVueDefautEtalon");
			}
		}



								
        /// <summary>
        /// Supprimers the vue par defaut.
        /// </summary>
        /// <param name="vue">The vue.</param>
        /// <param name="utilisateurId">The utilisateur id.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerVueParDefaut (Vue vue, System.Guid utilisateurId)
		{
			BeforeCall("SupprimerVueParDefaut");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						Vue _vue = vue;
						System.Guid _utilisateurId = utilisateurId;

						return InnerInterface.SupprimerVueParDefaut (_vue, _utilisateurId);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("SupprimerVueParDefaut");
			}
		}



								
        /// <summary>
        /// Charges the vues par identifier.
        /// </summary>
        /// <param name="listeVueId">The liste vue identifier.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult < List < Vue > > ChargerVuesParId (List < System.Guid > listeVueId)
		{
			BeforeCall("ChargerVuesParId");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// List is a reference type, so every attempt passes the same list
						// instance. Changes made to it during a failed attempt are seen by the
						// next one.
						List < System.Guid > _listeVueId = listeVueId;

						return InnerInterface.ChargerVuesParId (_listeVueId);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("ChargerVuesParId");
			}
		}



								
        /// <summary>
        /// Supprimers the toutes vues communes.
        /// </summary>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult SupprimerToutesVuesCommunes ()
		{
			// Same hook and retry pattern as ChargerVue; with no arguments, a retry repeats an
			// identical call.
			BeforeCall("SupprimerToutesVuesCommunes");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.SupprimerToutesVuesCommunes ();
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("SupprimerToutesVuesCommunes");
			}
		}



								
        /// <summary>
        /// Enregistrers the import.
        /// </summary>
        /// <param name="listeVuesImportees">The liste vues importees.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult EnregistrerImport (List < Vue > listeVuesImportees)
		{
			BeforeCall("EnregistrerImport");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// Every attempt passes the same list instance of imported views, which is
						// sent whole in one call.
						List < Vue > _listeVuesImportees = listeVuesImportees;

						return InnerInterface.EnregistrerImport (_listeVuesImportees);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("EnregistrerImport");
			}
		}



								
        /// <summary>
        /// Mettres the a jour liste vue administrer.
        /// </summary>
        /// <param name="vuesAModifier">The vues a modifier.</param>
        /// <returns></returns>
		public virtual  Lanlavik.Data.BusinessResult MettreAJourListeVueAdministrer (List < Vue > vuesAModifier)
		{
			BeforeCall("MettreAJourListeVueAdministrer");
			int i = 0;

			try
			{
				while (true)
				{
					try
					{
						// Every attempt passes the same list instance of views to modify.
						List < Vue > _vuesAModifier = vuesAModifier;

						return InnerInterface.MettreAJourListeVueAdministrer (_vuesAModifier);
					}
					catch (Exception exc)
					{
						if (OnExceptionCall (exc, i))
						{
							i++;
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
				AfterCall("MettreAJourListeVueAdministrer");
			}
		}



		#endregion
		
	}
}
