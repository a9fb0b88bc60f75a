using System.ServiceModel;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.Administrations.AuditeurClient
{
    /// <summary>Service utilisé pour remonter les informations d'audit des clients sur l'ensemble des sociétés</summary>
    public class AuditeurClientServiceV1 : ServiceBase, IAuditeurClientServiceV1
    {
        /// <summary>Obtenir les données d'audite en fonction des dossiers qualifiés 'audite'</summary>
        /// <param name="contexte">Contexte en cours</param>
        /// <param name="estIndiv">S'il s'agit d'un service individuel(true) ou d'un service collectif(false)</param>
        /// <returns>Données de l'audit pour les sociétés qualifiées 'audite'</returns>
        public SimpleBusinessResultV2<List<AuditeV1>> ChargerDonneesAuditeur(ExternalContextV1 contexte, bool estIndiv)
        {
            // Value starts as an empty list, so callers get an empty list rather than null when
            // the inner service fails.
            SimpleBusinessResultV2<List<AuditeV1>> reponse = new SimpleBusinessResultV2<List<AuditeV1>>();
            reponse.Value = new List<AuditeV1>();

            // The external context must be copied into the current service context before the
            // inner service is called, since that call runs under the current context.
            ServiceContext.Current.CopyFromExternalContext(contexte);

            BusinessResult<List<global::Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>> recupAudite
                    = new global::Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeurClientService().ChargerDonneesAuditeur(estIndiv);
            // Merge carries the inner result's errors into the response using the Erreur code;
            // IsSuccess below reflects them.
            reponse.Merge(recupAudite, COSimpleBusinessResultV2.Erreur);

            // Conversion runs only on success, so recupAudite.Value is read only when the inner
            // call succeeded.
            if (reponse.IsSuccess)
            {
                foreach (global::Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite auditWebService in recupAudite.Value)
                {
                    // The order of the inner list is kept, one AuditeV1 per Audite.
                    reponse.Value.Add(TransformationAuditeVersAuditeV1(auditWebService));
                }
            }
            return reponse;
        }

        /// <summary>Envoi les informations d'audit des clients sur l'ensemble des sociétés</summary>
        /// <param name="contexte">Contexte en cours</param>
        /// <param name="lstAuditeV1">Liste des données AuditeV1 des sociétés</param>
        /// <returns>Le résultat de l'envoi (en erreur si un problème a été constaté)</returns>
        public SimpleBusinessResultV2 EnvoyerDonneesAuditeur(ExternalContextV1 contexte, List<AuditeV1> lstAuditeV1)
        {
            SimpleBusinessResultV2 reponse = new SimpleBusinessResultV2();
            // The context is copied first, as in ChargerDonneesAuditeur, so the inner send runs
            // under the caller's context.
            ServiceContext.Current.CopyFromExternalContext(contexte);
            List<global::Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite> lstAudite = new List<global::Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite>();
            // lstAuditeV1 must not be null; an empty list still reaches the inner service as an
            // empty list.
            foreach (AuditeV1 auditeV1 in lstAuditeV1)
            {
                lstAudite.Add(TransformationAuditeV1VersAudite(auditeV1));
            }

            // Any error from the inner send is merged with the Erreur code; otherwise the response
            // stays successful.
            reponse.Merge(new global::Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.AuditeurClientService().EnvoyerDonneesAuditeur(lstAudite), COSimpleBusinessResultV2.Erreur);
            return reponse;
        }

        /// <summary>Transformation entre les objets Audit issus du WebSerice vers les objets externe Audit V1</summary>
        /// <param name="auditWebService">Données de l'audit provenant du Web Service</param>
        /// <returns>L'audit V1</returns>
        private static AuditeV1 TransformationAuditeVersAuditeV1(global::Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite auditWebService)
        {
            AuditeV1 auditResultat = new AuditeV1
            {
                ClientId = auditWebService.IdClient,
                Produit = auditWebService.Produit,
                Version = auditWebService.Version,
                DomaineId = auditWebService.Domaine,
            };
            // Only Sur and NonSur are mapped. Any other value leaves Protection at the default of
            // TypeProtectionV1.
            switch (auditWebService.Protection)
            {
                case TypeProtection.Sur:
                    {
                        auditResultat.Protection = TypeProtectionV1.Sur;
                        break;
                    }
                case TypeProtection.NonSur:
                    {
                        auditResultat.Protection = TypeProtectionV1.NonSur;
                        break;
                    }
            }
            // Qualifs must not be null, because the helper enumerates it directly.
            auditResultat.Qualifs = TransformationTblQualifsVersTblQualifsV1(auditWebService.Qualifs);
            return auditResultat;
        }

        /// <summary>Récupération du tableau de qualification en type Qualification V1</summary>
        /// <param name="tableauQualification">Tableau de Qualification</param>
        /// <returns>Tableau de Qualification V1</returns>
        private static QualificationV1[] TransformationTblQualifsVersTblQualifsV1(Qualification[] tableauQualification)
        {
            List<QualificationV1> lstQualificationV1 = new List<QualificationV1>();
            // Each entry is copied by Code and Valeur into a new object, and the order is kept. An
            // empty array gives an empty array.
            foreach (Qualification qualificationWebService in tableauQualification)
                lstQualificationV1.Add(new QualificationV1
                {
                    Code = qualificationWebService.Code,
                    Valeur = qualificationWebService.Valeur,
                });
            return lstQualificationV1.ToArray();
        }

        /// <summary>Cast entre les objets Audit V1 vers les objets Audit W.S</summary>
        /// <param name="auditExterne">Données de l'audit</param>
        private static Audite TransformationAuditeV1VersAudite(AuditeV1 auditExterne)
        {
            Lanlavik.Compta.ComptaGenerale.Administrations.AuditeurClient.Audite auditWebService
                    = new Audite
                    {
                        IdClient = auditExterne.ClientId,
                        Produit = auditExterne.Produit,
                        Version = auditExterne.Version,
                        Domaine = auditExterne.DomaineId,                            
                    };
            // This is the reverse of the mapping in TransformationAuditeVersAuditeV1. Values other
            // than Sur and NonSur leave Protection at its default.
            switch (auditExterne.Protection)
            {
                case TypeProtectionV1.Sur:
                    {
                        auditWebService.Protection = TypeProtection.Sur;
                        break;
                    }
                case TypeProtectionV1.NonSur:
                    {
                        auditWebService.Protection = TypeProtection.NonSur;
                        break;
                    }
            }
            // auditExterne.Qualifs must not be null, because the helper enumerates it directly.
            auditWebService.Qualifs = TransformationTblQualifsV1VersTblQualifs(auditExterne.Qualifs);
            return auditWebService;
        }

        /// <summary>Récupération du tableau de qualification V1 en type Qualification</summary>
        /// <param name="tableauQualificationV1">Tableau de Qualification V1</param>
        /// <returns>Tableau de Qualification</returns>
        private static Qualification[] TransformationTblQualifsV1VersTblQualifs(QualificationV1[] tableauQualificationV1)
        {
            List<Qualification> lstQualificationWebService = new List<Qualification>();
            // Each entry is copied field by field into a new Qualification, and the order is kept.
            foreach (QualificationV1 qualificationV1 in tableauQualificationV1)
                lstQualificationWebService.Add(new Qualification
                {
                    Code = qualificationV1.Code,
                    Valeur = qualificationV1.Valeur,
                });
            return lstQualificationWebService.ToArray();
        }
    }
}
