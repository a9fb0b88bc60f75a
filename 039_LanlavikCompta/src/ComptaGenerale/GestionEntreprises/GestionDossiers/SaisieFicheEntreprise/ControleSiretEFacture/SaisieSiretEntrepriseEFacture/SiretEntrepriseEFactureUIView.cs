namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFacture
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Classe représentant la vue de l'entité <see cref="SiretEntrepriseEFactureUI"/>
    /// </summary>
    public class SiretEntrepriseEFactureUIView : EntityViewBase<SiretEntrepriseEFactureUI>
    {
        #region Instance des télescopes

        /// <summary>
        ///  Instance de l'accès aux champs de l'entité <see cref="SiretEntrepriseEFactureUI"/> via la vue <see cref="SiretEntrepriseEFactureUIView"/>
        /// </summary>
        public static readonly EntityInstanceProperty<SiretEntrepriseEFactureUI, SiretEntrepriseEFactureUIView>
            SiretEntrepriseEFactureUIViewInstance = new EntityInstanceProperty<SiretEntrepriseEFactureUI, SiretEntrepriseEFactureUIView>();

        /// <summary>
        ///  Instance de l'accès à la propriété <see cref="Siret"/> de l'entité <see cref="SiretEntrepriseEFactureUI"/> via la vue <see cref="SiretEntrepriseEFactureUIView"/>
        /// </summary>
        public static readonly EntityValueProperty<SiretEntrepriseEFactureUI, SiretEntrepriseEFactureUIView, string>
            SiretProperty = new EntityValueProperty<SiretEntrepriseEFactureUI, SiretEntrepriseEFactureUIView, string>("Siret");
        #endregion Instance des télescopes

        #region Propriétés Getter Setter

        /// <summary>
        /// Obtient ou définit la propriété SIRET.
        /// </summary>
        public string Siret
        {
            // The value is read and written through the static SiretProperty descriptor, so its
            // name "Siret" must match this property's name.
            get { return GetValue(SiretProperty); }
            set { SetValue(SiretProperty, value); }
        }
        #endregion Propriétés Getter Setter
    }
}
