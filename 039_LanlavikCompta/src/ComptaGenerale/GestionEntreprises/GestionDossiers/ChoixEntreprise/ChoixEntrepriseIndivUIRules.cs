/*
 * Answers the company-choice screen's right and label queries when the application is not in
 * provider mode. Each right query returns the same default right, wrapped in a new BusinessResult,
 * and each label query returns a new, empty BusinessResult. One instance is created on first
 * access behind a double-checked lock and reused afterwards.
 */
using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Gère les droits appliqués à chaque bouton de l'écran de choix entreprise.
    /// </summary>
	public class ChoixEntrepriseIndivUIRules : IChoixEntrepriseUIRules
	{
        /// <summary>
        /// Droit par defaut appliqué sur tous les boutons.
        /// </summary>
        private RightType _droitAffichageParDefaut;

        #region Singleton
        /// <summary>
        /// Lock object that stops two threads from both building the instance on first access.
        /// </summary>
        private static readonly object _ness = new object();
        private static ChoixEntrepriseIndivUIRules _instance = null;

        /// <summary>
        /// Protected so that outside code goes through Instance, while a subclass can still
        /// construct itself.
        /// </summary>
        protected ChoixEntrepriseIndivUIRules()
        {}

        /// <summary>
        /// Singleton
        /// </summary>
		public static ChoixEntrepriseIndivUIRules Instance
		{
			get
			{  
				// The unlocked check keeps later reads cheap, and the second check inside the lock
				// catches a thread that created the instance while this one waited.
				if (_instance == null)
				{
					lock (_ness)
					{
						if (_instance == null)
						{
							_instance = new ChoixEntrepriseIndivUIRules();
						}
					}
				}  
				return _instance;
			}
		}
        #endregion


        /// <summary>
        /// Retourne le droit par défaut.
        /// </summary>
        /// <returns>Le droit par défaut.</returns>
        private BusinessResult<RightType> DonnerDroitParDefaut()
        {
            // Each call builds a new result object, so callers never share one.
            BusinessResult<RightType> result = new BusinessResult<RightType>();
            result.Value = _droitAffichageParDefaut;

            return result;
        }


        #region IChoixEntrepriseUIRules Membres


        /// <summary>
        /// All four right queries delegate to DonnerDroitParDefaut, so every part of the screen
        /// gets the same right.
        /// </summary>
        public BusinessResult<RightType> DonnerDroitPartiePrestataire()
        {
            return DonnerDroitParDefaut();
        }

        public BusinessResult<RightType> DonnerDroitAffichageGroupe()
        {
            return DonnerDroitParDefaut();
        }

        public BusinessResult<RightType> DonnerDroitAffichageSite()
        {
            return DonnerDroitParDefaut();
        }

        public BusinessResult<RightType> DonnerDroitAffichageSecteur()
        {
            return DonnerDroitParDefaut();
        }

        public BusinessResult<string> DonnerLibelleGroupe()
        {
            // Label queries return a new result whose Value is left unset.
            return new BusinessResult<string>();
        }

        public BusinessResult<string> DonnerLibelleSite()
        {
            return new BusinessResult<string>();
        }

        public BusinessResult<string> DonnerLibelleSecteur()
        {
            return new BusinessResult<string>();
        }

        #endregion
    }
}
