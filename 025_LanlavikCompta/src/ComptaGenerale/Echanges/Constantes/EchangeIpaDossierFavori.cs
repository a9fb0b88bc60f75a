using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeIpaDossierFavori,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeIpaDossierFavori
    /// </summary>
    public class EchangeIpaDossierFavori
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "IpaDossierFavori"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "IpaDossierFavori"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteIpaDossierFavori"; } }

        /// <summary>
        /// Id
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }

        /// <summary>
        /// IpaInterfaceDomaineId
        /// </summary>
        public virtual DataColumn IpaInterfaceDomaineId { get { return new DataColumn("IpaInterfaceDomaineId", typeof(System.Int32)); } }
        /// <summary>
        /// IpaInterfaceId
        /// </summary>
        public virtual DataColumn IpaInterfaceId { get { return new DataColumn("IpaInterfaceId", typeof(System.Guid)); } }
        /// <summary>
        /// NoOrdre
        /// </summary>
        public virtual DataColumn NoOrdre { get { return new DataColumn("NoOrdre", typeof(System.Int32)); } }
        /// <summary>
        /// Libelle
        /// </summary>
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
        /// <summary>
        /// EstCptContrepartieJnl
        /// </summary>
        public virtual DataColumn EstCptContrepartieJnl { get { return new DataColumn("EstCptContrepartieJnl", typeof(System.Boolean)); } }
        /// <summary>
        /// EstCreeJnl
        /// </summary>
        public virtual DataColumn EstCreeJnl { get { return new DataColumn("EstCreeJnl", typeof(System.Boolean)); } }
        /// <summary>
        /// EstCreeJnlModifiable
        /// </summary>
        public virtual DataColumn EstCreeJnlModifiable { get { return new DataColumn("EstCreeJnlModifiable", typeof(System.Boolean)); } }
        /// <summary>
        /// EstLibCptFichierPrioSurEtalon
        /// </summary>
        public virtual DataColumn EstLibCptFichierPrioSurEtalon { get { return new DataColumn("EstLibCptFichierPrioSurEtalon", typeof(System.Boolean)); } }
        /// <summary>
        /// EstOrigineParametrage
        /// </summary>
        public virtual DataColumn EstOrigineParametrage { get { return new DataColumn("EstOrigineParametrage", typeof(System.Boolean)); } }
        /// <summary>
        /// EstSupprEcri
        /// </summary>
        public virtual DataColumn EstSupprEcri { get { return new DataColumn("EstSupprEcri", typeof(System.Boolean)); } }

        /// <summary>
        /// EstSupprLigneMontantsNuls
        /// </summary>
        public virtual DataColumn EstSupprLigneMontantsNuls { get { return new DataColumn("EstSupprLigneMontantsNuls", typeof(System.Boolean)); } }
        /// <summary>
        /// EstSurchargeCorrespondanceActivite
        /// </summary>
        public virtual DataColumn EstSurchargeCorrespondanceActivite { get { return new DataColumn("EstSurchargeCorrespondanceActivite", typeof(System.Boolean)); } }
        /// <summary>
        /// EstSurchargeCorrespondanceCpt
        /// </summary>
        public virtual DataColumn EstSurchargeCorrespondanceCpt { get { return new DataColumn("EstSurchargeCorrespondanceCpt", typeof(System.Boolean)); } }
        /// <summary>
        /// EstSurchargeCorrespondanceCptAuxiliaire
        /// </summary>
        public virtual DataColumn EstSurchargeCorrespondanceCptAuxiliaire { get { return new DataColumn("EstSurchargeCorrespondanceCptAuxiliaire", typeof(System.Boolean)); } }
        /// <summary>
        /// EstSurchargeCorrespondanceJnl
        /// </summary>
        public virtual DataColumn EstSurchargeCorrespondanceJnl { get { return new DataColumn("EstSurchargeCorrespondanceJnl", typeof(System.Boolean)); } }
        /// <summary>
        /// EstSurchargeCorrespondanceTVA
        /// </summary>
        public virtual DataColumn EstSurchargeCorrespondanceTVA { get { return new DataColumn("EstSurchargeCorrespondanceTVA", typeof(System.Boolean)); } }

        /// <summary>
        /// EstEcriVerrouillee
        /// </summary>
        public virtual DataColumn EstEcriVerrouillee { get { return new DataColumn("EstEcriVerrouillee", typeof(System.Boolean)); } }

        /// <summary>
        /// CptContrepartie
        /// </summary>
        public virtual DataColumn CptContrepartie { get { return new DataColumn("CptContrepartie", typeof(System.String)); } }
        /// <summary>
        /// CodeJnl
        /// </summary>
        public virtual DataColumn CodeJnl { get { return new DataColumn("CodeJnl", typeof(System.String)); } }
        /// <summary>
        /// EstMajLibCptSystematique
        /// </summary>
        public virtual DataColumn EstMajLibCptSystematique { get { return new DataColumn("EstMajLibCptSystematique", typeof(System.Boolean)); } }
        /// <summary>
        /// EstImportANouveauxAnterieurs
        /// </summary>
        public virtual DataColumn EstImportANouveauxAnterieurs { get { return new DataColumn("EstImportANouveauxAnterieurs", typeof(System.Boolean)); } }
        /// <summary>
        /// EstAffectationCodesTVA
        /// </summary>
        public virtual DataColumn EstAffectationCodesTVA { get { return new DataColumn("EstAffectationCodesTVA", typeof(System.Boolean)); } }
        /// <summary>
        /// CodeUtilisateurModif
        /// </summary>
        public virtual DataColumn CodeUtilisateurModification { get { return new DataColumn("CodeUtilisateurModif", typeof(System.String)); } }
        /// <summary>
        /// DateModif
        /// </summary>
        public virtual DataColumn DateModification { get { return new DataColumn("DateModif", typeof(System.DateTime)); } }
    }
}
