using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public static class ContratConsultationContratVisuelExtensions
    {
        /// <summary>
        /// Valorise le visuel à partir de l'entité métier.
        /// </summary>
        public static void Valoriser(this ContratConsultationContratVisuel visuel, Entities.Contrat.Contrat metier)
        {
            // Copies only the modification stamps; description, schedule and analytics are loaded
            // by their own methods below.
            visuel.DateModifDescription = metier.DateModifDescription;
            visuel.DateModifEcheancier = metier.DateModifEcheancier;
            visuel.DateModifCritereEcheancier = metier.DateModifCriteresEcheancier;
            visuel.DateModifImmo = metier.DateModifImmobilisation;
            visuel.DateModifAnalytique = metier.DateModifAnalytique;
        }

        /// <summary>
        /// Mirror of Valoriser; the two must list the same five stamps or a round trip through the
        /// screen loses one.
        /// </summary>
        public static void ValoriserMetier(this ContratConsultationContratVisuel visuel, Entities.Contrat.Contrat metier)
        {
            metier.DateModifDescription = visuel.DateModifDescription;
            metier.DateModifEcheancier = visuel.DateModifEcheancier;
            metier.DateModifCriteresEcheancier = visuel.DateModifCritereEcheancier;
            metier.DateModifImmobilisation = visuel.DateModifImmo;
            metier.DateModifAnalytique = visuel.DateModifAnalytique;
        }




        /// <summary>
        /// Requires a resolved account: a null account throws rather than leaving the row without
        /// CompteId or Compte.
        /// </summary>
        public static void ValoriserDescription(
            this ContratConsultationContratVisuel visuel,
            Entities.Contrat.DescriptionContrat metier,
            Lanlavik.Compta.ComptaGenerale.Contrat.CompteContrat compte)
        {
            if (compte == null)
            {
                throw new ArgumentException("compte == null : Le cache des comptes contrat n'est pas à jour");
            }

            visuel.Compte = compte;

            visuel.CompteId = compte.Id;
            visuel.CompteFournisseur = metier.CompteFournisseur;
            visuel.CompteFournisseurId = metier.CompteFournisseurId;
            visuel.DateRealisation = metier.DateRealisation;
            visuel.Groupe = metier.Groupe;
            visuel.Libelle = metier.Libelle;
            // A missing original amount shows as zero; writing the screen back then stores zero,
            // not null.
            visuel.MontantOrigine = metier.MontantOrigine.GetValueOrDefault();
            visuel.MontantTVA = metier.MontantTVA;
            visuel.Numero = metier.Numero;
            visuel.NumeroOrdre = metier.NumeroOrdre;
            visuel.OrganismeLoueur = metier.OrganismeLoueur;
            visuel.PlafonnementDeductLoyers = metier.PlafonnementDeductLoyers;
            visuel.Simulation = metier.Simulation;
            visuel.TVAId = metier.TVAId;
            visuel.TVANonRecuperable = metier.TVANonRecuperable;
            visuel.TypeBien = metier.TypeBienContrat;
            visuel.TypeContrat = metier.TypeContrat;

            visuel.CoefficientSIG = metier.CoefficientSIG;
            visuel.PourcentageLoyerPasserEnAmort = metier.PourcentageLoyerPasserEnAmort;

            visuel.Etablissement = metier.Etablissement;
            // Commentaire is copied to the screen here but ValoriserMetierDescription never writes
            // it back.
            visuel.Commentaire = metier.Commentaire;
        }

        /// <summary>
        /// Account and Commentaire are not written back; the account stays whatever the business
        /// entity already holds.
        /// </summary>
        public static void ValoriserMetierDescription(
            this ContratConsultationContratVisuel visuel,
            Entities.Contrat.DescriptionContrat metier)
        {
            metier.CompteFournisseur = visuel.CompteFournisseur;
            metier.CompteFournisseurId = visuel.CompteFournisseurId;
            metier.DateRealisation = visuel.DateRealisation;
            metier.Groupe = visuel.Groupe;
            metier.Libelle = visuel.Libelle;
            metier.MontantOrigine = visuel.MontantOrigine;
            metier.MontantTVA = visuel.MontantTVA;
            metier.Numero = visuel.Numero;
            metier.NumeroOrdre = visuel.NumeroOrdre;
            metier.OrganismeLoueur = visuel.OrganismeLoueur;
            metier.PlafonnementDeductLoyers = visuel.PlafonnementDeductLoyers;
            metier.Simulation = visuel.Simulation;
            metier.TVAId = visuel.TVAId;
            metier.TVANonRecuperable = visuel.TVANonRecuperable;
            metier.TypeBienContrat = visuel.TypeBien;
            metier.TypeContrat = visuel.TypeContrat;
            metier.CoefficientSIG = visuel.CoefficientSIG;
            metier.PourcentageLoyerPasserEnAmort = visuel.PourcentageLoyerPasserEnAmort;
            metier.Etablissement = visuel.Etablissement;
        }
        /// <summary>
        /// A null analytic block clears the assignments so a previous contract's values do not
        /// linger on the row.
        /// </summary>
        public static void ValoriserAnalytiqueContrat(this ContratConsultationContratVisuel visuel, Entities.Contrat.AnalytiqueContrat metier)
        {
            if (metier != null)
            {
                visuel.Affectations = metier.Affectations;
            }
            else
            {
                visuel.Affectations = null;
            }
        }

        public static void ValoriserLeveeOptionRealisationContrat(this ContratConsultationContratVisuel visuel,
            MoteurComptable.Contrat.LeveeOptionResiliationContrat metier)
        {
            visuel.DateRachat = metier.DateRachat;
            visuel.DateResiliation = metier.DateResiliation;
            visuel.MontantRachat = metier.MontantRachat;
        }



        /// <summary>
        /// A null calculation leaves every amount as it was. Otherwise MontantLoyersExercice must
        /// have a value, since Value throws on null.
        /// </summary>
        public static void ValoriserCalculContrat(this ContratConsultationContratVisuel visuel, Entities.Contrat.CalculContrat calculContrat)
        {
            if (calculContrat != null)
            {
                visuel.MontantCumulContrat = calculContrat.MontantLoyersExercice.Value;
                visuel.MontantAssurances = calculContrat.MontantAssurances;
                visuel.MontantChargesExercice = calculContrat.MontantChargesExercice;
                visuel.MontantEcheancesTotalite = calculContrat.MontantEcheancesTotalite;
                visuel.MontantLoyersAnterieurs = calculContrat.MontantLoyersAnterieurs;
                visuel.MontantPrestAnnexes = calculContrat.MontantPrestAnnexes;
                // Overwrites the VAT amount set from the description when both are loaded, so the
                // call order decides what is shown.
                visuel.MontantTVA = calculContrat.MontantTVA;
                visuel.MontantLoyersExercice = calculContrat.MontantLoyersExercice;
                visuel.DateDernierEcheancePayees = calculContrat.DateDernierEcheancePayees;
                // Without an invoice date for the last instalment the screen gets
                // DateTime.MinValue rather than null.
                visuel.DateDerniereEcheance =
                    calculContrat.DerEchPeriodeDateFacture.HasValue &&
                    calculContrat.DerEchPeriodeDateFacture.HasValue
                        ? calculContrat.DerEchPeriodeDateFacture.Value
                        : DateTime.MinValue;
                visuel.DateDebutDerniereEcheance = calculContrat.DerEchPeriodeDateDebutPeriode;

                visuel.EchSuivanteDateFacture = calculContrat.EchSuivanteDateFacture;
                visuel.DateFactureMaximum = calculContrat.DateFactureMaximum;
            }
        }

        /// <summary>
        /// With a null stamp nothing changes, including IsVisaPose, which keeps its former value.
        /// </summary>
        public static void ValoriserVisaEntite(this ContratConsultationContratVisuel visuel, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEntite, bool estVisaPose)
        {
            if (visaEntite != null)
            {
                visuel.DatePoseVisa = visaEntite.DatePoseVisa;
                visuel.DateRetraitVisa = visaEntite.DateRetraitVisa;
                visuel.CollaborateurPoseVisa = visaEntite.CollaborateurPoseVisa;
                visuel.CollaborateurRetraitVisa = visaEntite.CollaborateurRetraitVisa;
                visuel.IsVisaPose = estVisaPose;
            }
        }

        /// <summary>
        /// The rebuilt stamp carries the contract id as its own Id.
        /// </summary>
        public static Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ReconstruireVisaEntite(this ContratConsultationContratVisuel visuel)
        {
            return new Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite()
            {
                CollaborateurPoseVisa = visuel.CollaborateurPoseVisa,
                DatePoseVisa = visuel.DatePoseVisa,
                CollaborateurRetraitVisa = visuel.CollaborateurRetraitVisa,
                DateRetraitVisa = visuel.DateRetraitVisa,
                Id = visuel.ContratId
            };
        }

        /// <summary>
        /// Module-level stamp; its comment lands on the root's Commentaire, which
        /// ReconstruireVisaModule sends back.
        /// </summary>
        public static void ValoriserVisaModule(this RacineConsultationContratVisuel visuel, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule)
        {
            if (visaModule != null)
            {
                visuel.CollaborateurPoseVisaModule = visaModule.CollaborateurPoseVisa;
                visuel.CollaborateurRetraitVisaModule = visaModule.CollaborateurRetraitVisa;
                visuel.Commentaire = visaModule.Commentaire;
                visuel.DatePoseVisaModule = visaModule.DatePoseVisa;
                visuel.DateRetraitVisaModule = visaModule.DateRetraitVisa;
            }
        }
    }
}
