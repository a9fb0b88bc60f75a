/*
 * Exposes the closing steps as a tree module and reports whether the user has validated every node
 * currently listed. The constructor hooks the node view's instance-initialization event, and
 * EstArbreValide walks CurrentItems, stopping at the first node whose EstValideParUtilisateur flag
 * is false.
 */
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArbreClotureExercice
{
	/// <summary>
	/// arbre listant les étapes de cloture de l'erxecice.
    /// </summary>	
    public class ArbreClotureExerciceModule : ArbreModuleBase<ArbreClotureExerciceModule, NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView>
    {
        #region Constructors
        public ArbreClotureExerciceModule()
            : base()
        {
            NoeudProcessusClotureExerciceView.NoeudProcessusClotureExerciceViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView>>(NoeudProcessusClotureExerciceViewInstance_Initialized);
        }

        /// <summary>
        /// The handler body is empty, so the subscription made in the constructor has no effect
        /// yet.
        /// </summary>
        void NoeudProcessusClotureExerciceViewInstance_Initialized(object sender, EntityInstancePropertyBaseEventArgs<NoeudProcessusClotureExercice, NoeudProcessusClotureExerciceView> e)
        {
        }
        #endregion

        #region public methodes        
        public bool EstArbreValide()
        {
            // Only CurrentItems is scanned, and each node's ListeNoeudEnfant is not read here. An
            // empty list gives true, and a single unvalidated node gives false.
            foreach (NoeudProcessusClotureExerciceView noeud in CurrentItems)
            {
                if (!noeud.EstValideParUtilisateur)
                    return false;
            }
            return true;
        }
        #endregion
    }
}
