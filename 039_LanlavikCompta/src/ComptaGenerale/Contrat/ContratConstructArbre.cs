namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Rights;
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Constructeur de l'arborescence pour le module contrat dans les préférences du dossier.
    /// </summary>    
    internal class ContratConstructArbre : PrefDossierConstructeurArbreBase
    {
        /// <summary>
        /// Retourne la commande permettant d'ouvrir la fenêtre de préférences pour le module considéré.
        /// </summary>
        /// <param name="rubriqueId">Identifiant de la rubrique pour laquelle retrouver la commande</param>
        /// <returns>Renvoit la commande à executer</returns>
        public override System.Windows.Input.ICommand ObtenirCommande(System.Guid rubriqueId)
        {
            // The rubric id is ignored: every rubric of the contract module opens the same
            // contract preferences dialog.
            return Lanlavik.Windows.UIFormProxy<ContratPrefFormProxy>.ShowCommand;
        }

        /// <summary>
        /// Indique si l'arbre des rubriques peut être affiché par l'utilisateur courant.
        /// </summary>
        protected override bool EstVisibleInterne
        {
            // Only a right type of exactly Restriction makes the contract branch visible; any
            // other right type hides it from the dossier preferences tree.
            get
            {
                //On ajoute le module contrat s'il a les droits (sinon pas besoin ajoute à la liste des dossiers)
                return FunctionManagerHelper.GetFunctionRightType(Modules.Contrats.ContratsEtiquette) == RightType.ReadOnly;
            }
        }

    }
}
