/*
 * Creates and initialises the entry-input modules through a replaceable static instance. Each
 * public static method forwards to a protected virtual method of the current instance, so a
 * subclass installed with SetInstance can change how modules are built, and RestorDefaultInstance
 * puts back a plain factory. Every creation method stores the return value of InitialiserModule in
 * EstModuleInitialise before handing the module back.
 */
using Lanlavik.Windows.Data;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisieEcrituresModuleFactory
    {
        #region Champs privés

        /// <summary>
        /// Set by the static constructor and replaced only through SetInstance or
        /// RestorDefaultInstance; all static creation calls go through it.
        /// </summary>
        private static SaisieEcrituresModuleFactory _instance; 

        #endregion

        /// <summary>
        /// Hidden from editor completion; the instance given here is used for every later creation
        /// until it is replaced.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetInstance(SaisieEcrituresModuleFactory instance)
        {
            _instance = instance;
        }

        public static void RestorDefaultInstance()
        {
            _instance = new SaisieEcrituresModuleFactory();
        }

        /// <summary>
        /// Initializes static members of the <see cref="SaisieEcrituresModuleFactory"/> class.
        /// </summary>
        static SaisieEcrituresModuleFactory()
        {
            _instance = new SaisieEcrituresModuleFactory();
        }

        #region Méthodes protégées

        /// <summary>
        /// Créer une instance du module de saisie.
        /// </summary>
        /// <returns>Instance du module.</returns>
        protected virtual SaisieEcrituresModuleBase CreerInstanceModuleInterne(ContexteSaisieEcriture contexte)
        {
            SaisieEcrituresModuleBase module;
            // Planning contexts get the model-based module; any other TypeSaisieEcriture value
            // gets the per-document module.
            if(contexte.TypeSaisieEcriture == TypeSaisieEcriture.Planning)
            {
                module = new SaisiePourModeleModule(contexte);
            }
            else
            {
               module = new SaisieSurPieceModule(contexte);
            }           
            // Initialisation runs after construction, and its result is kept on the module for
            // callers to read rather than being discarded.
            module.EstModuleInitialise = module.InitialiserModule();
            return module;
        }

        /// <summary>
        /// Créer une instance du module de saisie.
        /// </summary>
        /// <returns>Instance du module.</returns>
        public static SaisieEcrituresModuleBase CreerInstanceModule(ContexteSaisieEcriture contexte)
        {
            return _instance.CreerInstanceModuleInterne(contexte);
        }

        public static SaisieReleveBancaireModule CreerSaisieReleveBancaireModule()
        {
            return _instance.CreerSaisieReleveBancaireModuleInterne();
        }

        protected virtual SaisieReleveBancaireModule CreerSaisieReleveBancaireModuleInterne()
        {
            SaisieReleveBancaireModule module = new SaisieReleveBancaireModule();
            module.EstModuleInitialise = module.InitialiserModule();
            return module;
        }

        public static SaisieReleveReconnaissanceModule CreerSaisieReleveReconnaissanceModule()
        {
            return _instance.CreerSaisieReleveReconnaissanceModuleInterne();
        }

        protected virtual SaisieReleveReconnaissanceModule CreerSaisieReleveReconnaissanceModuleInterne()
        {
            SaisieReleveReconnaissanceModule module = new SaisieReleveReconnaissanceModule();
            module.EstModuleInitialise = module.InitialiserModule();
            return module;
        }
        #endregion
    }
}
