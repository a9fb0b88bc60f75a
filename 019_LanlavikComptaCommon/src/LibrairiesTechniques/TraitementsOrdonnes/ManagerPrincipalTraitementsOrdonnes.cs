using System;
using System.Collections.Generic;

using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
    /// <summary>
    /// Classe permettant de lancer des traitements en separe, le manager doit etre un singleton
    /// Les traitements ne sont pas stockés dans cette classes, 
    /// celle-ci a la charge d'appeler des managers de traitements car il peut y avoir plusieurs traitements venant de différents endroits
    /// ex: dans le product.common, il faut lancer la validation des données locales
    /// dans CFGndf et GUI ndf, il faut passer par le http et déclencher les services des managers
    /// </summary>
    public class ManagerPrincipalTraitementsOrdonnes
    {
        /// <summary>
        /// Created lazily under _instanceLock, so concurrent first calls to Instance share one
        /// object.
        /// </summary>
        private static ManagerPrincipalTraitementsOrdonnes _instance = null;
        private static object _instanceLock = new object();

        /// <summary>
        /// Managers run in registration order; Register keeps each instance at most once.
        /// </summary>
        private List<IManagerTraitementsOrdonnes> _listeManager;

        private IWaitService _avantChoixDossierWaitService;

        private ManagerPrincipalTraitementsOrdonnes()
        {
            _listeManager = new List<IManagerTraitementsOrdonnes>();
        }

        /// <summary>
        /// Le manager principal est un singleton
        /// </summary>
        public static ManagerPrincipalTraitementsOrdonnes Instance
        {
            get
            {
                lock (_instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new ManagerPrincipalTraitementsOrdonnes();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Enregistrer un IManager de traitement, celui-ci sera appelé lors de l'execution des 2 types de traitement
        /// </summary>
        /// <param name="instance"></param>
        public void Register(IManagerTraitementsOrdonnes instance)
        {
            // A second Register of the same instance is ignored, so a manager never runs twice per
            // pass.
            if (!_listeManager.Contains(instance))
            {
                _listeManager.Add(instance);
            }
        }

        /// <summary>
        /// Exécute les traitements ordonnés  avant le choix du doissier
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="specifiqueWaitService"></param>
        /// <returns></returns>
        public BusinessResult ExecuterTraitementsAvantChoixDossier(DefinitionTraitementOrdonneBase definition, IWaitService specifiqueWaitService)
        {
            BusinessResult businessResult = new BusinessResult();
            // Kept in a field so that an ExecuterTraitementsApresChoixDossier call made during
            // this pass reuses the same wait service.
            _avantChoixDossierWaitService = specifiqueWaitService;
            foreach (IManagerTraitementsOrdonnes manager in _listeManager)
            {
                businessResult.Merge(manager.ExecuterTraitementsAvantChoixDossier(definition, _avantChoixDossierWaitService));
            }
            // Cleared after the pass so a later call to ExecuterTraitementsApresChoixDossier falls
            // back to its own wait service.
            _avantChoixDossierWaitService = null;
            return businessResult;
        }

        /// <summary>
        /// Exécute les traitements ordonnés après le choix du doissier
        /// </summary>
        /// <param name="definition"></param>
        /// <param name="specifiqueWaitService"></param>
        /// <returns></returns>
        public BusinessResult ExecuterTraitementsApresChoixDossier(DefinitionTraitementOrdonneApresChoixDossier definition, IWaitService specifiqueWaitService)
        {
            BusinessResult businessResult = new BusinessResult();
            // Every manager runs even if an earlier one fails; their errors all end up merged in
            // the returned result.
            foreach (IManagerTraitementsOrdonnes manager in _listeManager)
            {
                // The before-choice wait service wins while a before-choice pass is in progress;
                // otherwise the caller's service is used.
                businessResult.Merge(manager.ExecuterTraitementsApresChoixDossier(
                    definition,
                    _avantChoixDossierWaitService != null ? _avantChoixDossierWaitService : specifiqueWaitService));
            }

            return businessResult;
        }
    }
}
