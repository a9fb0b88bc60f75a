using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Méthodes de migration des informations client fiscales.
    /// </summary>
    public class MigrationInformationClientFiscalesRules : MigrationInformationClientRulesBase<InformationClientFiscales>
    {
        #region Constantes

        /// <summary>
        /// Dictionnaire "Divers - Saisie"
        /// </summary>
        private const string DVISA = "DVISA";
        /// <summary>
        /// Membre du dictionnaire "Divers - Saisie"
        /// Balance Fiscale, Filiale, Model 2, Ind. SCA
        /// </summary>
        private const string DVISA_RGFILAG = "RGFILAG";

        /// <summary>
        /// Dictionnaire "Groupe"
        /// </summary>
        private const string GROUP = "GROUP";
        /// <summary>
        /// Membre du dictionnaire "Groupe"
        /// Déclaration de groupe fiscal
        /// </summary>
        private const string GROUP_DECGRP = "DECGRP";

        /// <summary>
        /// Dictionnaire "Filiales fiscales (Modèle 2039)"
        /// </summary>
        private const string FILI2 = "FILI2";
        /// <summary>
        /// Membre du dictionnaire "Filiales fiscales (Modèle 2039)"
        /// Date d'entrée
        /// </summary>
        private const string FILI2_DTENTRRG = "DTENTRRG";
        /// <summary>
        /// Membre du dictionnaire "Filiales fiscales (Modèle 2039)"
        /// Date de sortie
        /// </summary>
        private const string FILI2_DTSORTRG = "DTSORTRG";

        /// <summary>
        /// Dictionnaire "Déclarations fiscales"
        /// </summary>
        private const string DECLA = "DECLA";

        /// <summary>
        /// Membre du dictionnaire "Déclarations fiscales"
        /// Début d'exercice
        /// </summary>
        private const string DECLA_DEGRST = "DEGRST";

        /// <summary>
        /// Membre du dictionnaire "Déclarations fiscales"
        /// Date de sortie
        /// </summary>
        private const string DECLA_DTSORTRG = "DTSORTRG";

        #endregion

        #region Constructeurs

        /// <inheritdoc />
        public MigrationInformationClientFiscalesRules(List<Exercice> exercices) : base(exercices)
        {
        }

        #endregion

        #region Methodes privees

        /// <summary>
        /// Affecter la valeur d'intégration fiscale.
        /// </summary>
        private void AffecterEstIntegrationFiscale(Dictionary<string, Dictionnaire> dicos)
        {
            var valeurDicoDvisa = ObtenirValeurDico(dicos, DVISA, DVISA_RGFILAG, ExerciceActifLePlusAncien);
            // A missing or non-boolean RGFILAG leaves EstIntegrationFiscale at its default, while
            // a readable false is copied as false.
            if (valeurDicoDvisa != null && valeurDicoDvisa.Valeur.TryConvertToBool(out bool estIntegrationFiscale))
            {
                Entite.EstIntegrationFiscale = estIntegrationFiscale;
            }
        }

        /// <summary>
        /// Affecter la valeur de périmètre
        /// </summary>
        private void AffecterPerimetre(Dictionary<string, Dictionnaire> dicos)
        {
            var valeurDicoDvisa = ObtenirValeurDico(dicos, DVISA, DVISA_RGFILAG, ExerciceActifLePlusAncien);
            // Perimetre is set only for companies flagged as integrated. Otherwise it keeps the
            // default of a new InformationClientFiscales, so the three steps below share the same
            // RGFILAG guard.
            if (valeurDicoDvisa != null && valeurDicoDvisa.Valeur.TryConvertToBool(out var estIntegrationFiscale) && estIntegrationFiscale == true)
            {
                var valeurDicoDecgrp = ObtenirValeurDico(dicos, GROUP, GROUP_DECGRP, ExerciceActifLePlusAncien);
                // Any DECGRP value that is missing or not readable as a boolean falls back to
                // plain Integration. Only an explicit true gives EncoursIntegration.
                if (valeurDicoDecgrp != null && valeurDicoDecgrp.Valeur.TryConvertToBool(out var encoursInt) && encoursInt)
                {
                    Entite.Perimetre = PerimetreIntegrationFiscale.EncoursIntegration;
                }
                else
                {
                    Entite.Perimetre = PerimetreIntegrationFiscale.FilialeIntegree;
                }
            }
        }

        /// <summary>
        /// Affecter la valeur de date d'entrée.
        /// </summary>
        private void AffecterDateEntree(Dictionary<string, Dictionnaire> dicos)
        {
            var valeurDicoDvisa = ObtenirValeurDico(dicos, DVISA, DVISA_RGFILAG, ExerciceActifLePlusAncien);
            // No entry date is migrated for a company that is not fiscally integrated, even if the
            // date dictionaries hold values.
            if (valeurDicoDvisa != null && valeurDicoDvisa.Valeur.TryConvertToBool(out var estIntegrationFiscale) && estIntegrationFiscale == true)
            {
                var valeurDicoDecgrp = ObtenirValeurDico(dicos, GROUP, GROUP_DECGRP, ExerciceActifLePlusAncien);
                var valeurDicoFili2 = ObtenirValeurDico(dicos, FILI2, FILI2_DTENTRRG, ExerciceActifLePlusAncien);
                // DECLA is read without a fiscal year because it is listed among the permanent
                // dictionaries, while the other three are read for the oldest active fiscal year.
                var valeurDicoDecla = ObtenirValeurDico(dicos, DECLA, DECLA_DEGRST);
                AffecterDateEntree(valeurDicoDecgrp, valeurDicoFili2, valeurDicoDecla);
            }
        }

        /// <summary>
        /// Affecter la valeur de date d'entrée avec les valeurs dico fournies en paramètre.
        /// </summary>
        /// <param name="valeurDecgrp">Valeur dico décgrp</param>
        /// <param name="valeurDtentrrg">Valeur dtentrrg</param>
        /// <param name="valeurDegrst">Valeur degrst</param>
        private void AffecterDateEntree(ValeurVariableDico valeurDecgrp, ValeurVariableDico valeurDtentrrg, ValeurVariableDico valeurDegrst)
        {
            if (valeurDecgrp != null && valeurDecgrp.Valeur.TryConvertToBool(out var encoursInt) && encoursInt)
            {
                // The entry date is taken only when it parses and differs from
                // MigrationsHelper.MIN_DATE_DELPHI. That value marks an empty legacy date, so
                // DateEntree stays unset rather than holding it.
                if (valeurDtentrrg != null && valeurDtentrrg.Valeur.TryConvertToDateTime(out var dateEntree) && !DateTime.Equals(dateEntree, MigrationsHelper.MIN_DATE_DELPHI))
                {
                    Entite.DateEntree = dateEntree;
                }
            }
            else
            {
                // When the group declaration flag is missing, unreadable or false, the entry date
                // comes from the permanent DECLA dictionary instead of the fiscal-year FILI2 one.
                if (valeurDegrst != null && valeurDegrst.Valeur.TryConvertToDateTime(out var dateEntree) && !DateTime.Equals(dateEntree, MigrationsHelper.MIN_DATE_DELPHI))
                {
                    Entite.DateEntree = dateEntree;
                }
            }
        }

        /// <summary>
        /// Affecter la valeur de date de sortie.
        /// </summary>
        private void AffecterDateSortie(Dictionary<string, Dictionnaire> dicos)
        {
            var valeurDicoDvisa = ObtenirValeurDico(dicos, DVISA, DVISA_RGFILAG, ExerciceActifLePlusAncien);
            // The exit date uses the same integration guard as the entry date.
            if (valeurDicoDvisa != null && valeurDicoDvisa.Valeur.TryConvertToBool(out var estIntegrationFiscale) && estIntegrationFiscale == true)
            {
                var valeurDicoDecgrp = ObtenirValeurDico(dicos, GROUP, GROUP_DECGRP, ExerciceActifLePlusAncien);
                var valeurDicoFili2Dtsortrg = ObtenirValeurDico(dicos, FILI2, FILI2_DTSORTRG, ExerciceActifLePlusAncien);
                // These values are fetched even when they end up unused. Only the DECGRP flag
                // decides which of the two dates is kept.
                var valeurDicoDeclaDtsortrg = ObtenirValeurDico(dicos, DECLA, DECLA_DTSORTRG);
                AffecterDateSortie(valeurDicoDecgrp, valeurDicoFili2Dtsortrg, valeurDicoDeclaDtsortrg);
            }
        }

        /// <summary>
        /// Affecter la valeur de date de sortie avec les valeurs dico fournies en paramètre.
        /// </summary>
        /// <param name="valeurDecgrp">Valeur dico décgrp</param>
        /// <param name="valeurFili2Dtsortrg">Valeur fili2 dtsortrg</param>
        /// <param name="valeurDeclaDtsortrg">Valeur décla dtsortrg</param>
        private void AffecterDateSortie(ValeurVariableDico valeurDecgrp, ValeurVariableDico valeurFili2Dtsortrg, ValeurVariableDico valeurDeclaDtsortrg)
        {
            if (valeurDecgrp != null && valeurDecgrp.Valeur.TryConvertToBool(out var encoursInt) && encoursInt)
            {
                // Same sentinel check as for the entry date. A parsed MIN_DATE_DELPHI leaves
                // DateSortie unset.
                if (valeurFili2Dtsortrg != null && valeurFili2Dtsortrg.Valeur.TryConvertToDateTime(out var dateSortie) && !DateTime.Equals(dateSortie, MigrationsHelper.MIN_DATE_DELPHI))
                {
                    Entite.DateSortie = dateSortie;
                }
            }
            else
            {
                // The exit date mirrors the entry date rule: the permanent DECLA value is used
                // when DECGRP is not a readable true, and the Delphi minimum date counts as no
                // date.
                if (valeurDeclaDtsortrg != null && valeurDeclaDtsortrg.Valeur.TryConvertToDateTime(out var tmpDate) && !DateTime.Equals(tmpDate, MigrationsHelper.MIN_DATE_DELPHI))
                {
                    Entite.DateSortie = tmpDate;
                }
            }
        }

        /// <inheritdoc />
        protected override void AffecterValeurs(Dictionary<string, Dictionnaire> dicos)
        {
            // A fresh entity is built on every call, so a property whose guard fails keeps its
            // default value and nothing carries over from a previous migration. The four steps
            // each read the dictionaries themselves and can run in any order.
            Entite = new InformationClientFiscales();
            AffecterEstIntegrationFiscale(dicos);
            AffecterPerimetre(dicos);
            AffecterDateEntree(dicos);
            AffecterDateSortie(dicos);
        }
        #endregion

        #region Override

        /// <inheritdoc />
        public override List<Dictionnaire> ObtenirListeDictionnairePermanents()
        {
            // Only DECLA is read independently of fiscal years. Adding a code here without reading
            // it without an exercise would leave it unused.
            return new List<Dictionnaire>
            {
                new Dictionnaire {Code = DECLA}
            };
        }

        /// <inheritdoc />
        public override List<Dictionnaire> ObtenirListeDictionnaireLiesExercice()
        {
            // These dictionaries are read per fiscal year. The rules above only look at
            // ExerciceActifLePlusAncien.
            return new List<Dictionnaire>
            {
                new Dictionnaire {Code = DVISA},
                new Dictionnaire {Code = GROUP},
                new Dictionnaire {Code = FILI2}
            };
        }
        #endregion
    }
}
