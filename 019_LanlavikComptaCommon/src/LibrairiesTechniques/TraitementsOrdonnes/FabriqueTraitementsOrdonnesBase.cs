using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.CFGIP.Common;


using System.Collections;

using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;

using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
    /// <summary>
    /// Materialise la fabrique d'exécutable contenant des TraitementOrdonneBase. Chaque traitement
    /// ajouté à la fabrique pourra aussi ajouter des TraitementOrdonneBase qui seront exécuté de manière encapsulée autour du TraitementOrdonneBase ajouté à la fabrique
    /// </summary>
    public abstract class FabriqueTraitementsOrdonnesBase<TDefinition> : IExecutableProvider
        where TDefinition : DefinitionTraitementOrdonneBase
    {
        /// <summary>
        /// Contructeur de la fabrique des traitements ordonnés.
        /// </summary>
        protected FabriqueTraitementsOrdonnesBase()
        {
            // SortedList keeps each group in ascending short-key order, and that is the run order.
            _traitements = new SortedList<short, TraitementOrdonneBase<TDefinition>>();
            _traitementsApres = new SortedList<short, TraitementOrdonneBase<TDefinition>>();
            _traitementsAvant = new SortedList<short, TraitementOrdonneBase<TDefinition>>();

        }

        /// <summary>
        /// Notifiable des traitements ordonnés.
        /// </summary>
        public NotifiableTraitementsOrdonnes NotifiableTraitementsOrdonnes
        {
            get;
            set;
        }

        /// <summary>
        /// DefinitionTraitementsOrdonnes.
        /// </summary>
        public TDefinition DefinitionTraitementOrdonne
        {
            get;
            set;
        }

        /// <summary>
        /// Liste des traitements à ordonnancer.
        /// </summary>
        private SortedList<short, TraitementOrdonneBase<TDefinition>> _traitements
        {
            get;
            set;
        }

        /// <summary>
        /// Traitements avant la liste des traitements à ordonnancer.
        /// </summary>
        private SortedList<short, TraitementOrdonneBase<TDefinition>> _traitementsAvant
        {
            get;
            set;
        }

        /// <summary>
        /// Traitements à la suite de la liste des traitements à ordonnancer.
        /// </summary>
        private SortedList<short, TraitementOrdonneBase<TDefinition>> _traitementsApres
        {
            get;
            set;
        }
        /// <summary>
        /// Donne l'exécutable de gestion des traitements ordonnés
        /// </summary>
        /// <returns>Retourne l'exécutable de gestion des traitements ordonnés inséré dans un composite</returns>
        public IExecutable ObtenirExecutable()
        {
            CompositeExecutable executableParent = new CompositeExecutable();
            // Subclasses fill the lists here, so every call to ObtenirExecutable adds again;
            // duplicate keys are ignored.
            AjouterTraitements();
            int elementsAExecuter = 0;
            // Groups run in the order before, main, after; only steps with NeedExecute set count
            // toward the total given to the notifiable.
            elementsAExecuter += FabriqueTraitementsOrdonnesBase<TDefinition>.AjouterTraitementsNeeded(executableParent, _traitementsAvant);
            elementsAExecuter += FabriqueTraitementsOrdonnesBase<TDefinition>.AjouterTraitementsNeeded(executableParent, _traitements);
            elementsAExecuter += FabriqueTraitementsOrdonnesBase<TDefinition>.AjouterTraitementsNeeded(executableParent, _traitementsApres);
            // NotifiableTraitementsOrdonnes must be set before this call, or it throws.
            NotifiableTraitementsOrdonnes.Initialiser(elementsAExecuter);
            return executableParent;
        }

        /// <summary>
        /// Ajoute les executables dans l'executable parent pour la liste de traitements potentiel
        /// </summary>
        /// <param name="executableParent">Matérialise l'exécutable où l'on veut insérer les exécutables issus de la liste <paramref name="traitementsPotentielsAAjouter"/></param>
        /// <param name="traitementsPotentielsAAjouter">Liste de traitements potentiels à insérer (sous forme d'éxécutable)</param>
        /// <returns>Retourne le nombre de traitement insérés</returns>
        private static int AjouterTraitementsNeeded(CompositeExecutable executableParent, SortedList<short, TraitementOrdonneBase<TDefinition>> traitementsPotentielsAAjouter)
        {
            int nombreElement = 0;
            if (!traitementsPotentielsAAjouter.IsNullOrEmpty())
            {
                foreach (TraitementOrdonneBase<TDefinition> traitement in traitementsPotentielsAAjouter.Values)
                {
                    // NeedExecute is read while the executable is being built, not when it runs.
                    if (traitement.NeedExecute)
                    {
                        executableParent.Add(traitement);
                        nombreElement++;
                    }
                }
            }
            return nombreElement;
        }

        /// <summary>
        /// Ajoute le traitement à ordonnancer.
        /// </summary>
        /// <param name="positionDeLancement">Position du traitement.</param>
        /// <param name="traitementAAjouter"></param>
        protected void AjouterTraitement(short positionDeLancement, TraitementOrdonneBase<TDefinition> traitementAAjouter)
        {
            if (traitementAAjouter != null)
            {
                // When a position is already taken, the first step stays and the new one is
                // dropped with no error.
                if (_traitements.ContainsKey(positionDeLancement))
                {
                    return;
                }
                _traitements.Add(positionDeLancement, traitementAAjouter);
            }
        }

        /// <summary>
        /// Ajoute le traitement à ordonnancer avant les traitements.
        /// </summary>
        /// <param name="positionDeLancement">Position du traitement.</param>
        /// <param name="traitementAAjouter">Traitement à ajouter.</param>
        protected void AjouterTraitementAvant(short positionDeLancement, TraitementOrdonneBase<TDefinition> traitementAAjouter)
        {
            if (traitementAAjouter != null)
            {
                if (_traitementsAvant.ContainsKey(positionDeLancement))
                {
                    return;
                }
                _traitementsAvant.Add(positionDeLancement, traitementAAjouter);
            }
        }

        /// <summary>
        /// Ajoute le traitement à ordonnancer après les traitements.
        /// </summary>
        /// <param name="positionDeLancement">Position du traitement.</param>
        /// <param name="traitementAAjouter"></param>
        protected void AjouterTraitementApres(short positionDeLancement, TraitementOrdonneBase<TDefinition> traitementAAjouter)
        {
            if (traitementAAjouter != null)
            {
                if (_traitementsApres.ContainsKey(positionDeLancement))
                {
                    return;
                }
                // Only the after group marks its steps as mandatory, and this happens before the
                // duplicate check would add them.
                traitementAAjouter.EstTraitementObligatoire = true;
                _traitementsApres.Add(positionDeLancement, traitementAAjouter);
            }
        }

        /// <summary>
        /// Ajoute les traitements à ordonnancer.
        /// </summary>
        protected virtual void AjouterTraitements()
        {
        }
    }
}
