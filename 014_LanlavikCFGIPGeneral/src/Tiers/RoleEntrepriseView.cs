/*
 * Wraps a RoleEntreprise entity as a view with two bindable values: one Guid, EntrepriseTiersId,
 * and a list of Guids, Roles. Both properties read and write through the base class's GetValue and
 * SetValue, keyed by the static descriptors declared below.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class RoleEntrepriseView : EntityViewBase<Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise>
    {
        /// <summary>
        /// Instance descriptor tied to this view type; unlike the two value descriptors it takes no
        /// property name.
        /// </summary>
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView> RoleEntrepriseViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView>();
        /// <summary>
        /// The string passed here matches the CLR property name EntrepriseTiersId, so both refer to
        /// the same stored value.
        /// </summary>
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView, System.Guid> EntrepriseTiersIdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView, System.Guid>("EntrepriseTiersId");
        /// <summary>
        /// List descriptor for primitive Guid items; the Roles property below exposes it as an
        /// IList.
        /// </summary>
        public static readonly EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView, System.Guid> RolesProperty = new EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Parametres.Droits.RoleEntreprise, RoleEntrepriseView, System.Guid>("Roles");
        public System.Guid EntrepriseTiersId
        {
            get { return GetValue(EntrepriseTiersIdProperty); }
            set { SetValue(EntrepriseTiersIdProperty, value); }
        }

        public System.Collections.Generic.IList<System.Guid> Roles
        {
            get { return GetValue(RolesProperty); }
            set { SetValue(RolesProperty, value); }
        }
    }
}
