namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionActivite
{
    public partial class RepartitionActiviteUIView
    {
        #region Properties

        /// <summary>
        /// Code activité pour la répartition
        /// </summary>
        Parametrages.CodeActivite IRepartitionActivite.CodeActivite
        {
            get { return CodeActivite.UpdatingEntity; }
        }

        /// <summary>
        /// L'ordre pour l'algo de report
        /// </summary>
        int IRepartitionActivite.Ordre
        {
            get
            {
                // Ordre is a nullable int, so reading it through the interface throws
                // InvalidOperationException when no order has been set yet.
                return this.Ordre.Value;
            }
            set
            {
                if (!IsEditing)
                {
                    // An edit is opened first when none is in progress, so the interface setter
                    // can be called on a view outside any edit session.
                    this.BeginEdit();
                }
                this.Ordre = value;
            }
        }

        #endregion

        /// <summary>
        /// Gérer la validation spécifique de l'entité
        /// </summary>
        /// <param name="sender">L'objet envoyeur</param>
        /// <param name="e">Les données d'événement liées à la validation</param>
        private void RepartitionActiviteUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<RepartitionActiviteUI, RepartitionActiviteUIView> e)
        {
            // The rules check the underlying entity, not the view; their result is merged into the
            // validation result instead of replacing it.
            Data.BusinessResult result = RepartitionActiviteRules.ControlerValiditeRepartitionActivite(e.EntityView.UpdatingEntity);

            e.BusinessResult.Merge(result);
        }
    }
}
