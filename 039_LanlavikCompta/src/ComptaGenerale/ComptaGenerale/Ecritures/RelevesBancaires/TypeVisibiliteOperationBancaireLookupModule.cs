namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System.Collections.Generic;
    using Lanlavik.Windows.Lookups;

    /// <summary>
    /// Paramètres du lookup TypeVisibiliteOperationBancaire.
    /// </summary>
    public class TypeVisibiliteOperationBancaireLookupParam
    {
        /// <summary>
        /// Permet de savoir si l'on se trouve en mode collaboratif.
        /// </summary>
        public bool ModeCollaboratif
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Module de gestion du Lookup Type de visibilité une OB.
    /// </summary>
    public class TypeVisibiliteOperationBancaireLookupModule : EnumLookupModule<TypeVisibiliteOperationBancaireLookupModule, TypeVisibiliteOperationBancaire, TypeVisibiliteOperationBancaireLookupParam>
    {
        /// <summary>
        /// Charge les valeurs du lookup.
        /// </summary>
        /// <returns>Retourne la liste des valeurs du lookup.</returns>
        protected override IEnumerable<TypeVisibiliteOperationBancaire> LoadValues()
        {
            // The order of the additions is the order shown to the user: collaborative types or OD
            // first, then Individuelle and Profil.
            List<TypeVisibiliteOperationBancaire> listeTypesVisibiliteOb = new List<TypeVisibiliteOperationBancaire>();

            // Without parameters or without an entity, the list falls back to the
            // non-collaborative set: OD, Individuelle, Profil.
            if (this.Params != null && this.Params.Entity != null && this.Params.Entity.ModeCollaboratif)
            {
                // Les types de visibilité collaboratifs ne sont disponibles qu'en mode collaboratif
                listeTypesVisibiliteOb.Add(TypeVisibiliteOperationBancaire.CompteCollaboratif);
                listeTypesVisibiliteOb.Add(TypeVisibiliteOperationBancaire.GroupeCollaboratif);
            }
            else
            {
                // Le type de visibilité 'OD' n'est disponible qu'en mode non collaboratif
                listeTypesVisibiliteOb.Add(TypeVisibiliteOperationBancaire.OD);
            }

            // Ces types de visibilité sont disponibles dans les deux modes
            listeTypesVisibiliteOb.Add(TypeVisibiliteOperationBancaire.Individuelle);
            // In collaborative mode the list has four values, otherwise three; the enumeration
            // itself is never read here, so a new TypeVisibiliteOperationBancaire value shows only
            // once it is added in this method.
            listeTypesVisibiliteOb.Add(TypeVisibiliteOperationBancaire.Profil);

            return listeTypesVisibiliteOb;
        }
    }
}
