/*
 * Declares the progress and reporting callbacks of a PFD document migration. A main gauge counts
 * folder steps and a secondary gauge counts document steps. Each document gets a migrated or
 * not-migrated notice. Two report methods take a BusinessResult and return one.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.PFD;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    public interface INotifiableMigrationDocumentEnLigne
    {
        void NotifierLancementJaugePrincipaleDossier(int nbEtape);
        void NotifierLancementJaugeSecondaireDocument(int nbEtape);
        void NotifierDossierCourant(Dossier dossier);
        void NotifierDocumentCourant(DocumentMigrationPFD document);
        void NotifierEtapeSuivanteMigrationDossier();
        void NotifierEtapeSuivanteMigrationDocument(int nbDocument);
        void NotifierArretJaugePrincipaleDossier();
        void NotifierDocumentMigreDossier(Dossier dossier, int nbTotalDocumentAMigrer);
        void NotifierDocumentNonMigre(DocumentMigrationPFD document);
        void NotifierDocumentMigre(DocumentMigrationPFD document);
        BusinessResult NotifierContenuRapportDossier(BusinessResult br, Guid idDossier);
        BusinessResult NotifierFinalisationRapport(BusinessResult br);
    }
}
