namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.CreationExerciceAnterieur
{
    /// <summary>
    /// Vue sur l'entité métier <see cref="CreationExerciceAnterieurUI"/>.
    /// </summary>
    public partial class CreationExerciceAnterieurUIView : Lanlavik.Windows.Data.EntityViewBase<CreationExerciceAnterieurUI>
    {
        //
        // Constructeur
        //
        
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CreationExerciceAnterieurUIView()
        {
#pragma warning disable 0612, 0618
            // The handler is attached per view instance on a static description and is never
            // detached here.
            CreationExerciceAnterieurUIViewInstance.Validating +=
                CreationExerciceAnterieurUIViewInstance_Validating;
#pragma warning restore 0612, 0618
        }

        #region Validation

        /// <summary>
        /// Gérer la vérification de la validité de l'exercice saisie
        /// Ne doit pas se chevaucher avec un autre exercice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreationExerciceAnterieurUIViewInstance_Validating(object sender,
            Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView> e)
        {
            // Existing fiscal years are loaded for the current folder of the default context, so
            // the check compares only against years of that folder.
            var businessResult = Module
                .InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                .ChargerListeExercice(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);

            e.BusinessResult.Merge(businessResult);

            // The overlap check only runs when loading the fiscal years succeeded and returned a
            // list; on failure the load errors already merged above stand alone.
            if (e.BusinessResult.IsSuccess && businessResult.Value != null)
            {
                e.BusinessResult.Merge(
                    ExerciceRules.EstExerciceValide(e.EntityView.ExerciceAnterieur.UpdatingEntity,
                    businessResult.Value));
            }
        }

        #endregion

    }
}
