/*
 * Exposes the Compte and Libelle values of a CaracteristiqueCompteEmprunt entity as typed string
 * properties. Each property only forwards to the inherited GetValue and SetValue, passing a static
 * EntityValueProperty descriptor built from a string key.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    public class CaracteristiqueCompteEmpruntView : EntityViewBase<CaracteristiqueCompteEmprunt>
    {
        #region Properties

        /// <summary>
        /// The descriptor is static, so all views of this type share one instance, and the key
        /// string given here must match what the base class looks up.
        /// </summary>
        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, string> CompteProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, string>("Compte");

        public string Compte
        {
            get { return GetValue(CompteProperty); }
            set { SetValue(CompteProperty, value); }
        }

        public static readonly EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, string> LibelleProperty = new EntityValueProperty<CaracteristiqueCompteEmprunt, CaracteristiqueCompteEmpruntView, string>("Libelle");

        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        #endregion
    }
}
