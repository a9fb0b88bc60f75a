/*
 * Root of the contract consultation screen: the dossier, the module visa fields, the filter, and
 * the lists of radicals, closing lines, contracts and charge situations. The extensions rebuild a
 * module visa object from the root's visa fields and look up a contract line by Id. None of the
 * lists is created here, so each one is null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public class RacineConsultationContratVisuel
    {
        public string CollaborateurPoseVisaModule { get; set; }

        public string CollaborateurRetraitVisaModule { get; set; }

        public Guid DossierId { get; set; }

        public string Commentaire { get; set; }

        public DateTime? DatePoseVisaModule { get; set; }

        public DateTime? DateRetraitVisaModule { get; set; }

        public bool IsChargesDebutExeModifiables { get; set; }

        public Guid RadicauxMetier { get; set; }

        public List<RadicalConsultationContratVisuel> Radicaux { get; set; }

        public List<LigneClotureConsultationContratVisuel> LignesCloture { get; set; }

        public FiltresConsultationContrat Filtre { get; set; }

        public List<ContratConsultationContratVisuel> Contrats { get; set; }

        public List<SituationChargesConsultationContratVisuel> SituationsCharges { get; set; }
    }

    public static class RacineConsultationContratVisuelExtensions
    {
        /// <summary>
        /// Builds the visa from the root's fields, then replaces its comment with the one given;
        /// the root's own Commentaire is not changed.
        /// </summary>
        public static Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ReconstruireVisaModule(this RacineConsultationContratVisuel racine,
            string commentaire)
        {
            var visaModule = racine.ReconstruireVisaModule();
            visaModule.Commentaire = commentaire;
            return visaModule;
        }
        public static Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ReconstruireVisaModule(this RacineConsultationContratVisuel racine)
        {
            return new Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule
            {
                CollaborateurPoseVisa = racine.CollaborateurPoseVisaModule,
                CollaborateurRetraitVisa = racine.CollaborateurRetraitVisaModule,
                DatePoseVisa = racine.DatePoseVisaModule,
                DateRetraitVisa = racine.DateRetraitVisaModule,
                Commentaire = racine.Commentaire,
            };
        }

        /// <summary>
        /// Returns the first contract line whose ContratId matches according to GuidHelper.IsEqual,
        /// or null when none matches; a null Contrats list makes Where throw ArgumentNullException.
        /// </summary>
        public static ContratConsultationContratVisuel ObtenirContrat(
            this RacineConsultationContratVisuel racine,
            Guid idContrat)
        {
            return
                racine.Contrats.Where(ligne => GuidHelper.IsEqual(ligne.ContratId, idContrat)).
                FirstOrDefault();
        }
    }
}
