/*
 * Applies editing rules to a form view. The target state type is editable, and kept, only while
 * the form type is the grouped tabular state. The structure flag becomes read-only once the linked
 * version accepts a document header or footer.
 */
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme
{
    public partial class FormeView : EntityViewBase<Forme>
    {
        private static void TypeFormeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Forme, FormeView, TypeForme> e)
        {
            // Clears the target on any other form type, so no stale value stays behind once its
            // field turns read-only.
            if (e.EntityView.TypeForme != TypeForme.EtatRegroupeTabulaire)
            {
                e.EntityView.TypeEtatCible = null;
            }
        }

        [DependOn("TypeForme")]
        public RightType TypeEtatCibleRightType
        {
            get
            {
                return TypeForme == TypeForme.EtatRegroupeTabulaire ? RightType.Update : RightType.ReadOnly;
            }
        }

        [DependOn("Version.AccepteHautDocument")]
        [DependOn("Version.AccepteBasDocument")]
        public RightType EstStructureRightType
        {
            get
            {
                // Comparing with true treats a null flag as false, so unset flags leave the
                // structure flag editable.
                return Version.AccepteHautDocument == true || Version.AccepteBasDocument == true ? RightType.ReadOnly : RightType.Update;
            }
        }
    }
}
