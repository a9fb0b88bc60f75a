namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Rights;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Classe contenant le paramètres regroupant les différents critères de recherche pour la liste des partenaires.
    /// </summary>
    public class PartenairesParams
    {
        /// <summary>
        /// Constructeur du paramètre de recherche de partenaires
        /// </summary>
        public PartenairesParams()
        {
            // Both rights default to read-write, so a caller that sets nothing gets full access to
            // change the type and to see hidden partners.
            this.TypePartenaireModifiableRightType = RightType.Update;
            this.VoirPartenairesMasquesRightType = RightType.Update;
        }

        public TypePartenaire? TypePartenaire { get; set; }

        /// <summary>
        /// Nullable, so that no restriction on partner types can be told apart from an explicit
        /// set.
        /// </summary>
        public Nullable<TypesPartenairesAutorises> TypesPartenairesAccessibles { get; set; }

        public String Nom { get; set; }

        public RightType TypePartenaireModifiableRightType { get; set; }

        public Boolean VoirPartenairesMasques { get; set; }

        public RightType VoirPartenairesMasquesRightType { get; set; }

        public bool UtiliseVisaFiscal { get; set; }

        /// <summary>
        /// Narrows the search to these partner ids.
        /// </summary>
        public List<System.Guid> ListePartenaireId { get; set; }
    }
}
