/*
 * Dispatches folder entry and closing events to every handler registered through Register, over
 * one list held by a single shared instance. The entry methods call the handlers in registration
 * order and merge each handler's BusinessResult into one result for the caller. Closing and filter
 * reset call the handlers in the same way and return nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.Common
{
    public class ManagerTraitementESDossier
    {
        #region Singleton

        private static ManagerTraitementESDossier _instance;

        public static ManagerTraitementESDossier Instance
        {
            get
            {
                // The instance is created on first access; later calls return that same object, so
                // every caller shares one handler list.
                if (_instance == null)
                {
                    _instance = new ManagerTraitementESDossier();
                }
                return _instance;
            }
        } 

        #endregion

        /// <summary>
        /// The order of this list is the order in which handlers are called by every dispatch
        /// method.
        /// </summary>
        private List<IManagerTraitementESDossier> _listeManager; 

        /// <summary>
        /// Protected rather than private, so subclasses can be constructed, though Instance always
        /// builds this base type.
        /// </summary>
        protected ManagerTraitementESDossier()
        {
            this._listeManager = new List<IManagerTraitementESDossier>(); 
        }

        public BusinessResult EstEntreeDossierAutorisee(Guid entrepriseId, TypeDossierTransfert typeDossierTransfert, TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult result = new BusinessResult();
            foreach (IManagerTraitementESDossier manager in _listeManager)
            {
                // Every handler is consulted whatever the earlier results were; the caller reads
                // the merged result for the combined outcome.
                result.Merge(manager.EstEntreeDossierAutorisee(entrepriseId, typeDossierTransfert, typeEntreeDossier));
            }
            return result;
        }

        public void Register(IManagerTraitementESDossier instance)
        {
            // Contains uses the handler's equality, so registering the same handler twice leaves
            // one entry and it is not called twice.
            if (!_listeManager.Contains(instance))
            {
                _listeManager.Add(instance);
            }
        }

        public BusinessResult ExecuterAvantEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult result = new BusinessResult();
            foreach (IManagerTraitementESDossier manager in _listeManager)
            {
                result.Merge(manager.ExecuterAvantEntreeDossier(dossierId, typeEntreeDossier));
            }
            return result;
        }

        public BusinessResult ExecuterApresEntreeDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier, Guid entrepriseId)
        {
            BusinessResult result = new BusinessResult();
            foreach (IManagerTraitementESDossier manager in _listeManager)
            {
                result.Merge(manager.ExecuterApresEntreeDossier(dossierId, typeEntreeDossier, entrepriseId));
            }
            return result;
        }

        /// <summary>
        /// Méthode exécutée à la fermeture d'un dossier
        /// </summary>
        public void ExecuterFermetureDossier(Guid dossierId, TypeEntreeDossier typeEntreeDossier)
        {
            foreach (IManagerTraitementESDossier manager in _listeManager)
            {
                manager.ExecuterFermetureDossier(dossierId, typeEntreeDossier);
            }
        }

        /// <summary>
        /// Gives each registered handler a chance to reset its own folder filter state.
        /// </summary>
        public void ExecuterRemiseAZeroFiltreDossier()
        {
            foreach (IManagerTraitementESDossier manager in _listeManager)
            {
                manager.ExecuterRemiseAZeroFiltreDossier();
            }
        }
    }
}
