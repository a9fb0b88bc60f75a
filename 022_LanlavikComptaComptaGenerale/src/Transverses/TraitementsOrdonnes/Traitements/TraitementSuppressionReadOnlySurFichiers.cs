namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using System.IO;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Data;

    /// <summary>
    /// Définit le traitement de suppression des fichiers readonly des répertoires MAJ fichiers et MAJ base 
    /// </summary>
    public class TraitementSuppressionReadOnlySurFichiers : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TraitementSuppressionReadOnlySurFichiers"/>.
        /// </summary>
        /// <param name="definition">Définition du traitement concerné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Le comportement à appliquer en cas d'erreur.</param>
        /// <param name="donneesPartagees">Données partagées entre les traitements.</param>
        public TraitementSuppressionReadOnlySurFichiers(
            DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.*")
        {
        }

        /// <summary>
        /// Obtient le message associé à la suppression de l'attribut lecture seule
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementSuppressionReadOnlySurFichiers"); }
        }

        /// <summary>
        /// Initialise la liste des répertoires sur lesquels agit le traitement.
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            this.AjouterRepertoireMAJ();
            this.AjouterRepertoireMAJBase();
        }

        /// <summary>
        /// Indique si le traitement doit être execute
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                return !ApplicationHelper.EstModeFAH && base.NeedExecute;
            }
        }

        /// <summary>
        /// Exécuteur de traitement interne.
        /// </summary>
        /// <returns>Exécution de traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            var executionResult = new BusinessResult();

            if (this.PossedeFichiersATraiter)
            {
                foreach (var fichier in this.FichiersATraiter)
                {
                    FileInfo info = new FileInfo(fichier);
                    info.IsReadOnly = false;
                }
            }

            return executionResult;
        }
    }
}
