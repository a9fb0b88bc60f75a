/*
 * Collects participation data (shareholders, subsidiaries, holdings) from dictionary variable
 * values into ParticipationAMigrer entities, merges the duplicates, then converts the result into
 * tiers objects. AffecterValeur overrides the base hook for each variable value: it records the
 * exercise, then sends the value to a per-dictionary setter that fills SIREN, name, address,
 * dates, percentages and fiscal integration perimeter. FiltreVariablesIdentifiantes and
 * RechercheEntiteCorrespondante give the base class the SIREN/SIRET variables that identify an
 * entry and the SIREN match that finds it again. FusionnerEntitesAMigrer drops entries without
 * SIREN and folds entries sharing SIREN and exercise code into the first one, filling only gaps.
 * The public static converters then build one Entreprise per SIREN, and InterlocuteurV1 or fiche
 * Participation objects from a participation and its Entreprise.
 */
using Lanlavik.CFGIP.General.Tiers;
using Entreprise = Lanlavik.CFGIP.General.Tiers.Entreprise;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Implementation pour la migration des participations.
    /// </summary>
    public sealed class MigrationParticipationsRules : MigrationDPRulesBase<IParticipationAMigrer, ParticipationAMigrer>
    {

        #region Membres

        #region Constantes

        /// <summary>
        /// Code du dictionnnaire "Section associés intégration comptable".
        /// </summary>
        public static readonly string ASSOC = "ASSOC";

        /// <summary>
        /// Code du dictionnnaire "Participations et filiales".
        /// </summary>
        public static readonly string FIL = "FIL";

        /// <summary>
        /// Code du dictionnnaire "Section filiales et participations intégration comptable".
        /// </summary>
        public static readonly string IMPSP = "IMPSP";

        /// <summary>
        /// Code du dictionnnaire "Section filiales 1 ère occurence 48401 – intégration comptable".
        /// </summary>
        public static readonly string FILIA = "FILIA";

        /// <summary>
        /// Code du dictionnnaire "Section filiales 2 ème occurence 48401 – intégration comptable".
        /// </summary>
        public static readonly string FILI2 = "FILI2";

        /// <summary>
        /// Code du dictionnnaire "Section filiales directes de second rang".
        /// </summary>
        public static readonly string FILI3 = "FILI3";

        /// <summary>
        /// Code du dictionnnaire "Annexe filiales et participations".
        /// </summary>
        public static readonly string FILI4 = "FILI4";

        /// <summary>
        /// Variable codes of the ASSOC dictionary, matched in AffecterValeurASSOC; NRSIREN and
        /// NUMSIRET are also the identifying variables returned for ASSOC by
        /// FiltreVariablesIdentifiantes.
        /// </summary>
        private const string ASSOC_NRSIREN = "NRSIREN";

        private const string ASSOC_NUMSIRET = "NUMSIRET";

        private const string ASSOC_DENOMINA = "DENOMINA";

        private const string ASSOC_FORJUR = "FORJUR";

        private const string ASSOC_NUMADRE = "NUMADRE";

        private const string ASSOC_LIBEVOIE = "LIBEVOIE";

        private const string ASSOC_CODPADRE = "CODPADRE";

        private const string ASSOC_COMMADRE = "COMMADRE";

        private const string ASSOC_NUMDEPART = "NUMDEPART";

        /// <summary>
        /// The constant name differs from its value: the switch and any lookups use the text
        /// "PAYSADRESS", not the constant name.
        /// </summary>
        private const string ASSOC_PAYSADRE = "PAYSADRESS";

        private const string ASSOC_DATENTREE = "DATENTREE";

        private const string ASSOC_DATCES = "DATCES";

        private const string ASSOC_NBREPART = "NBREPART";

        /// <summary>
        /// Percentage of direct holding; passes through EvaluerValeurVariablePourcentage, so only
        /// values in (0, 100] are kept.
        /// </summary>
        private const string ASSOC_POURDET = "POURDET";

        /// <summary>
        /// Variable codes of the IMPSP dictionary; SIREN and SIRET identify the entry, the others
        /// fill identity and address fields.
        /// </summary>
        private const string IMPSP_SIREN = "SIREN";

        private const string IMPSP_SIRET = "SIRET";

        private const string IMPSP_NOM = "NOM";

        private const string IMPSP_RUE = "RUE";

        private const string IMPSP_CP = "CP";

        private const string IMPSP_VILLE = "VILLE";

        /// <summary>
        /// This code and the seven that follow are alternative sources of the direct holding
        /// percentage; AffecterValeurIMPSP treats them as one case where the first valid one wins.
        /// </summary>
        private const string IMPSP_PDETAPP = "PDETAPP";

        private const string IMPSP_PDCIFAM = "PDCIFAM";

        private const string IMPSP_PDCIINT = "PDCIINT";

        private const string IMPSP_PDCIART = "PDCIART";

        private const string IMPSP_PDETBIO = "PDETBIO";

        private const string IMPSP_PDCIDT = "PDCIDT";

        private const string IMPSP_PDETFCE = "PDETFCE";

        private const string IMPSP_PDCIMR = "PDCIMR";

        /// <summary>
        /// Variable codes of the FILIA dictionary; TSSIRFIL and TSSIFIL both carry the identifier,
        /// the ADRFIL codes fill the address parts.
        /// </summary>
        private const string FILIA_TSSIRFIL = "TSSIRFIL";

        private const string FILIA_TSSIFIL = "TSSIFIL";

        private const string FILIA_DENOSOC = "DENOSOC";

        private const string FILIA_ADRFILR = "ADRFILR";

        private const string FILIA_ADRFILRC = "ADRFILRC";

        private const string FILIA_ADRFILCP = "ADRFILCP";

        private const string FILIA_ADRFILV = "ADRFILV";

        /// <summary>
        /// Same text as FILIA_TSSIFIL, which is why FiltreVariablesIdentifiantes can use the FILIA
        /// constant for FILI2 and still match this variable.
        /// </summary>
        private const string FILI2_TSSIFIL = "TSSIFIL";

        /// <summary>
        /// Entry and exit dates of the group, each written to both the direct and the group date
        /// fields.
        /// </summary>
        private const string FILI2_DTENTRRG = "DTENTRRG";

        private const string FILI2_DTSORTRG = "DTSORTRG";

        /// <summary>
        /// Variable codes of the FILI3 dictionary; FLSTINTETR drives the fiscal integration
        /// perimeter, PRDETDIR and PRDETIDIR the holding percentages.
        /// </summary>
        private const string FILI3_TSSIFIL = "TSSIFIL";

        private const string FILI3_FORMJUR = "FORMJUR";

        private const string FILI3_PRDETDIR = "PRDETDIR";

        private const string FILI3_PRDETIDIR = "PRDETIDIR";

        private const string FILI3_FLSTINTETR = "FLSTINTETR";

        /// <summary>
        /// Street number value that is ignored by AffecterValeurASSOC instead of being put in front
        /// of the street label.
        /// </summary>
        private const string _numeroAdresseZero = "0";

        #endregion Constantes

        #endregion Membres

        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="exercices">Liste des exercices de la période.</param>
        public MigrationParticipationsRules(List<Exercice> exercices) : base(exercices)
        {
        }

        #endregion Constructeur

        #region Méthodes protégées

        /// <summary>
        /// Affecte les valeurs sur l'entité.
        /// </summary>
        /// <param name="entite">Entité.</param>
        /// <param name="valeurVariable">valeurVariable.</param>
        private void AffecterValeursCommunes(ParticipationAMigrer entite, ValeurVariableDico valeurVariable)
        {
            // The exercise is resolved once per entity: the first value carrying an exercise id
            // sets it, and later values are ignored. If no exercise of the period has that id,
            // Find returns null and the next value gets another try. Both the merge and the
            // conversions read Exercice.Code, so an entity left without exercise cannot be handled
            // there.
            if (valeurVariable.Exercice != null && entite.Exercice == null)
            {
                // Exercices is the period list given to the constructor and kept by the base
                // class.
                entite.Exercice = Exercices.Find(e => e.Id.IsEqual(valeurVariable.Exercice.Value));
            }
        }

        /// <summary>
        /// Affecte les valeurs de dictionnaire ASSOC sur l'entité.
        /// </summary>
        /// <param name="entite">Entité.</param>
        /// <param name="codeVariable">Code variable.</param>
        /// <param name="valeurVariable">valeurVariable.</param>
        private static void AffecterValeurASSOC(ParticipationAMigrer entite, string codeVariable, ValeurVariableDico valeurVariable)
        {
            // Codes not listed here are ignored, so the entity only changes for known ASSOC
            // variables.
            switch (codeVariable)
            {
                // NRSIREN overwrites SIREN unconditionally, so it wins over a SIREN already
                // derived from NUMSIRET whatever the order of the two variables.
                case ASSOC_NRSIREN:
                    entite.Siren = valeurVariable.Valeur.ToString();
                    break;

                case ASSOC_NUMSIRET:
                    // SIRET is only a fallback: it is read when no SIREN is set yet, and only a
                    // 14-character value is used. Example: "12345678900012" gives SIREN
                    // "123456789"; a 13-character value leaves SIREN empty.
                    if (string.IsNullOrEmpty(entite.Siren))
                    {
                        var siret = valeurVariable.Valeur.ToString();
                        if (siret.Length == 14)
                        {
                            entite.Siren = siret.Substring(0, 9);
                        }
                    }
                    break;

                case ASSOC_DENOMINA:
                    entite.Nom = valeurVariable.Valeur.ToString();
                    break;

                case ASSOC_FORJUR:
                    entite.CategorieJuridique = valeurVariable.Valeur.ToString();
                    break;

                case ASSOC_NUMADRE:
                    // The address is built from two variables in either order: the number is put
                    // in front and the street label appended. Example: label "rue Haute" then
                    // number "12" gives "12 rue Haute", and number "12" then label "rue Haute"
                    // gives the same. A number equal to "0" is skipped, so the address stays just
                    // the label.
                    if (!valeurVariable.Valeur.ToString().Equals(_numeroAdresseZero))
                    {
                        if (string.IsNullOrEmpty(entite.Adresse))
                            entite.Adresse = valeurVariable.Valeur.ToString();
                        else
                            entite.Adresse = $"{valeurVariable.Valeur} {entite.Adresse}";
                    }
                    break;

                // If the label comes after the number, it is appended after a space to the number
                // already stored.
                case ASSOC_LIBEVOIE:
                    if (string.IsNullOrEmpty(entite.Adresse))
                        entite.Adresse = valeurVariable.Valeur.ToString();
                    else
                        entite.Adresse = $"{entite.Adresse} {valeurVariable.Valeur}";
                    break;

                case ASSOC_CODPADRE:
                    entite.CodePostal = valeurVariable.Valeur.ToString();
                    break;

                case ASSOC_COMMADRE:
                    entite.Commune = valeurVariable.Valeur.ToString();
                    break;

                // A single department variable fills both the address department and the
                // affiliation department.
                case ASSOC_NUMDEPART:
                    entite.Departement = valeurVariable.Valeur.ToString();
                    entite.DepartementAffiliation = valeurVariable.Valeur.ToString();
                    break;

                case ASSOC_PAYSADRE:
                    entite.Pays = valeurVariable.Valeur.ToString();
                    break;

                // The converter returns the date or null; the same value becomes the direct entry
                // date and the group entry date used by fiscal integration.
                case ASSOC_DATENTREE:
                    var dateEntree = ValeurVariableDicoConverter.ConvertValeurVariableDicoToDateTime(valeurVariable);
                    entite.DateEntree = dateEntree;
                    entite.DateEntreeGroupe = dateEntree;
                    break;

                // Same pairing for the exit date: direct exit date and group exit date take the
                // same converted value.
                case ASSOC_DATCES:
                    var dateSortie = ValeurVariableDicoConverter.ConvertValeurVariableDicoToDateTime(valeurVariable);
                    entite.DateSortie = dateSortie;
                    entite.DateSortieGroupe = dateSortie;
                    break;

                case ASSOC_NBREPART:
                    // Valeur is unboxed straight to decimal?, so this variable must hold a boxed
                    // decimal or null.
                    entite.NbPartsActions = (decimal?)valeurVariable.Valeur;
                    break;

                case ASSOC_POURDET:
                    // Unlike IMPSP and FILI3, ASSOC always overwrites the direct percentage, even
                    // with null when the value is outside (0, 100].
                    entite.PourcDetentionDirecte = EvaluerValeurVariablePourcentage(valeurVariable, codeVariable);
                    break;
            }
        }

        /// <summary>
        /// Excécute le traitement d'affectation de variable sur l'entité au dictionnaire IMPSP.
        /// </summary>
        /// <param name="entite">Entité participation.</param>
        /// <param name="codeVariable">Code de la variable à traiter.</param>
        /// <param name="valeurVariable">Valeur de la variablee à traiter.</param>
        private static void AffecterValeurIMPSP(ParticipationAMigrer entite, string codeVariable, ValeurVariableDico valeurVariable)
        {
            // Same per-code dispatch for IMPSP; unknown codes change nothing.
            switch (codeVariable)
            {
                case IMPSP_SIREN:
                    entite.Siren = valeurVariable.Valeur.ToString();
                    break;

                case IMPSP_SIRET:
                    // Same fallback as ASSOC: a 14-character SIRET gives its first nine characters
                    // as SIREN, and only when no SIREN is set.
                    if (string.IsNullOrEmpty(entite.Siren) && valeurVariable.Valeur.ToString().Length == 14)
                    {
                        entite.Siren = valeurVariable.Valeur.ToString().Substring(0, 9);
                    }
                    break;

                case IMPSP_NOM:
                    entite.Nom = valeurVariable.Valeur.ToString();
                    break;

                case IMPSP_RUE:
                    // The street replaces the whole address here; IMPSP has no separate street
                    // number to combine.
                    entite.Adresse = valeurVariable.Valeur.ToString();
                    break;

                case IMPSP_CP:
                    entite.CodePostal = valeurVariable.Valeur.ToString();
                    break;

                case IMPSP_VILLE:
                    entite.Commune = valeurVariable.Valeur.ToString();
                    break;

                // All eight percentage codes target the direct holding percentage. Only the first
                // one that yields a valid value is kept, because later ones are skipped once the
                // field is set. A value outside (0, 100] gives null, so the next code still gets a
                // chance. Example: PDETAPP = 0 leaves null, then PDCIFAM = 40 sets 40, then
                // PDCIINT = 60 is ignored.
                case IMPSP_PDETAPP:
                case IMPSP_PDCIFAM:
                case IMPSP_PDCIINT:
                case IMPSP_PDCIART:
                case IMPSP_PDETBIO:
                case IMPSP_PDETFCE:
                case IMPSP_PDCIDT:
                case IMPSP_PDCIMR:
                    if (entite.PourcDetentionDirecte == null)
                    {
                        entite.PourcDetentionDirecte = EvaluerValeurVariablePourcentage(valeurVariable, codeVariable);
                    }
                    break;
            }
        }

        /// <summary>
        /// Excécute le traitement d'affectation de variable sur l'entité au dictionnaire FILIA.
        /// </summary>
        /// <param name="entite">Entité participation.</param>
        /// <param name="codeVariable">Code de la variable à traiter.</param>
        /// <param name="valeurVariable">Valeur de la variablee à traiter.</param>
        private static void AffecterValeurFILIA(ParticipationAMigrer entite, string codeVariable, ValeurVariableDico valeurVariable)
        {
            // Before any FILIA code is handled, a perimeter is chosen once from the occurrence
            // index: Indice 1 gives 1, any other index gives 2. It is never overwritten here, only
            // by FLSTINTETR in FILI3 or by the merge.
            if (!entite.PerimetreIntegrationFiscaleId.HasValue)
                entite.PerimetreIntegrationFiscaleId = valeurVariable.Indice == 1 ? System.Convert.ToInt16(1) : System.Convert.ToInt16(2);
            switch (codeVariable)
            {
                case FILIA_TSSIRFIL:
                case FILIA_TSSIFIL:
                    // Either identifier variable may fill SIREN, the first one read wins.
                    // EvaluerSirenDepuisValeurVariable cuts a 14-character SIRET down to nine
                    // characters and keeps any other length as is.
                    if (string.IsNullOrEmpty(entite.Siren))
                    {
                        entite.Siren = EvaluerSirenDepuisValeurVariable(valeurVariable);
                    }
                    break;

                case FILIA_DENOSOC:
                    entite.Nom = valeurVariable.Valeur.ToString();
                    break;

                case FILIA_ADRFILR:
                    entite.Adresse = valeurVariable.Valeur.ToString();
                    break;

                // The address complement is only filled by FILIA; the other dictionaries leave it
                // to the merge.
                case FILIA_ADRFILRC:
                    entite.Complement = valeurVariable.Valeur.ToString();
                    break;

                case FILIA_ADRFILCP:
                    entite.CodePostal = valeurVariable.Valeur.ToString();
                    break;

                case FILIA_ADRFILV:
                    entite.Commune = valeurVariable.Valeur.ToString();
                    break;
            }
        }

        /// <summary>
        /// Renvoi la liste des participations dont le SIREN est différent du dossier courant.
        /// </summary>
        /// <param name="entites">Liste des entrées.</param>
        /// <param name="siren">SIREN du dossier couran.</param>
        /// <returns>Liste des IParticipationAMigrer dont le SIREN est différent du dossier courant.</returns>
        public static IEnumerable<IParticipationAMigrer> ObtenirListeParticipationHorsDossierCourant(IEnumerable<IParticipationAMigrer> entites, string siren)
        {
            // With no SIREN for the current dossier the sequence is returned unchanged. Otherwise
            // entries whose SIREN equals it, ignoring case, are left out. Where is lazy, so the
            // filter runs each time the result is enumerated.
            return siren.IsNullOrEmpty() ? entites : entites.Where(p => !string.Equals(p.Siren, siren, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Complete l'identifiant des participations du dossier courant.
        /// </summary>
        /// <param name="entites">Liste des participations à migrer.</param>
        /// <param name="siren">SIREN du dossier courant.</param>
        /// <param name="idEntreprise">Identifiant du dossier courant.</param>
        public static void CompleteIdentifiantParticipationDossierCourant(IEnumerable<IParticipationAMigrer> entites, string siren, Guid idEntreprise)
        {
            // Every entry whose SIREN equals the current dossier's SIREN, ignoring case, takes the
            // dossier id as Identifiant. The entries are changed in place, so the caller's objects
            // carry the id afterwards.
            foreach (var participation in entites.Where(p => string.Equals(p.Siren, siren, StringComparison.OrdinalIgnoreCase)))
            {
                participation.Identifiant = idEntreprise;
            }
        }

        /// <summary>
        /// Excécute le traitement d'affectation de variable sur l'entité au dictionnaire FILI2.
        /// </summary>
        /// <param name="entite">Entité participation.</param>
        /// <param name="codeVariable">Code de la variable à traiter.</param>
        /// <param name="valeurVariable">Valeur de la variablee à traiter.</param>
        private static void AffecterValeurFILI2(ParticipationAMigrer entite, string codeVariable, ValeurVariableDico valeurVariable)
        {
            // Same one-time default as FILIA: index 1 gives perimeter 1, any other index gives 2.
            if (!entite.PerimetreIntegrationFiscaleId.HasValue)
                entite.PerimetreIntegrationFiscaleId = valeurVariable.Indice == 1 ? Convert.ToInt16(1) : Convert.ToInt16(2);

            switch (codeVariable)
            {
                // FILI2 only supplies the identifier and the group dates; the name and address
                // come from the other dictionaries through the merge.
                case FILI2_TSSIFIL:
                    if (string.IsNullOrEmpty(entite.Siren))
                    {
                        entite.Siren = EvaluerSirenDepuisValeurVariable(valeurVariable);
                    }
                    break;

                // The converted date fills both entry date fields, so a later ASSOC DATENTREE on
                // the same entity overwrites both.
                case FILI2_DTENTRRG:
                    var dateEntree = ValeurVariableDicoConverter.ConvertValeurVariableDicoToDateTime(valeurVariable);
                    entite.DateEntree = dateEntree;
                    entite.DateEntreeGroupe = dateEntree;
                    break;

                case FILI2_DTSORTRG:
                    var dateSortie = ValeurVariableDicoConverter.ConvertValeurVariableDicoToDateTime(valeurVariable);
                    entite.DateSortie = dateSortie;
                    entite.DateSortieGroupe = dateSortie;
                    break;
            }
        }

        /// <summary>
        /// Excécute le traitement d'affectation de variable sur l'entité au dictionnaire FILI3.
        /// </summary>
        /// <param name="entite">Entité participation.</param>
        /// <param name="codeVariable">Code de la variable à traiter.</param>
        /// <param name="valeurVariable">Valeur de la variablee à traiter.</param>
        private static void AffecterValeurFILI3(ParticipationAMigrer entite, string codeVariable, ValeurVariableDico valeurVariable)
        {
            // Same one-time default perimeter from the index, which FLSTINTETR below can replace
            // with 3.
            if (!entite.PerimetreIntegrationFiscaleId.HasValue)
                entite.PerimetreIntegrationFiscaleId = valeurVariable.Indice == 1 ? Convert.ToInt16(1) : Convert.ToInt16(2);

            switch (codeVariable)
            {
                case FILI3_TSSIFIL:
                    if (string.IsNullOrEmpty(entite.Siren))
                    {
                        entite.Siren = EvaluerSirenDepuisValeurVariable(valeurVariable);
                    }

                    break;

                // Legal form overwrites any value already read, as in ASSOC.
                case FILI3_FORMJUR:
                    entite.CategorieJuridique = valeurVariable.Valeur.ToString();
                    break;

                // The direct percentage from FILI3 is only used when none is set yet.
                case FILI3_PRDETDIR:
                    if (entite.PourcDetentionDirecte == null)
                        entite.PourcDetentionDirecte = EvaluerValeurVariablePourcentage(valeurVariable, codeVariable);

                    break;

                // The indirect percentage fills two fields: the holding indirect percentage and
                // the one passed later to fiscal integration. Both are set only while the first is
                // still null.
                case FILI3_PRDETIDIR:
                    if (entite.PourcDetentionIndirecte == null)
                    {
                        var pourcentage = EvaluerValeurVariablePourcentage(valeurVariable, codeVariable);
                        entite.PourcDetentionIndirecte = pourcentage;
                        entite.PourcDetentionIndirecteIntegrationFiscale = pourcentage;
                    }
                    break;

                // A true flag sets perimeter 3 and replaces the default 1 or 2 chosen above. False
                // or an unconvertible value returns null and leaves the current perimeter as it
                // is.
                case FILI3_FLSTINTETR:
                    var perimetreIntegrationFiscaleId = EvaluerPerimIntegrFiscIdDepuisValeurVariableDico(valeurVariable);
                    if (perimetreIntegrationFiscaleId != null)
                        entite.PerimetreIntegrationFiscaleId = perimetreIntegrationFiscaleId;
                    break;
            }
        }

        /// <summary>
        /// Converti la valeur du paramètre [<paramref name="valeurVariable"/>] en type numérique, retourne un résultat null si la valeur du paramètre n'est pas convertible ou si la valeur n'est pas comprise entre 0 (exclu) et 100 (inclus). 
        /// </summary>
        /// <param name="valeurVariable">Valeur de la variable.</param>
        /// <param name="codeVariable">Code de la variable.</param>
        /// <returns>la valeur du paramètre [<paramref name="valeurVariable"/>] en type numérique, ou null si la valeur n'est pas comprise entre 0 (exclu) et 100 (inclus)</returns>
        private static decimal? EvaluerValeurVariablePourcentage(ValeurVariableDico valeurVariable, string codeVariable)
        {
            // Accepted range is 0 excluded to 100 included. Example: 0 gives null, 0.5 gives 0.5,
            // 100 gives 100, 120 gives null, and an unconvertible value gives null.
            const Int32 borneSuperieur = 100;
            const Int32 borneInferieur = 0;

            decimal? valeurConvertie = null;
            var valeurDicoConvertie = ValeurVariableDicoConverter.ConvertValeurVariableDicoToDecimal(valeurVariable);
            if (valeurDicoConvertie.HasValue && valeurDicoConvertie > borneInferieur && valeurDicoConvertie <= borneSuperieur)
            {
                valeurConvertie = valeurDicoConvertie;
            }
            // The trace is requested for every value, but it only writes for values below 0 or
            // above 100. So a value of exactly 0 returns null without any trace.
            EcrireTraceSiPourcentageInvalide(valeurVariable, codeVariable);
            return valeurConvertie;
        }

        /// <summary>
        /// Écrit une trace si la valeur du paramètre [<paramref name="valeurVariable"/>] est != null et n'est pas comprise entre 0 (inclus) et 100 (inclus). 
        /// </summary>
        /// <param name="valeurVariable">Valeur de la variable.</param>
        /// <param name="codeVariable">Code de la variable.</param>
        private static void EcrireTraceSiPourcentageInvalide(ValeurVariableDico valeurVariable, string codeVariable)
        {
            const Int32 borneSuperieur = 100;

            // The check works on the raw value unboxed to decimal?, not on the converter result
            // used above, so it needs a boxed decimal or null.
            var valeurPourcentage = (decimal?)valeurVariable.Valeur;
            if (valeurPourcentage != null && (valeurPourcentage < 0 || valeurPourcentage > borneSuperieur))
            {
                // The detail text is built as a brace-wrapped list, the doubled braces being
                // escaped literal braces. Example: "{codeVariable: POURDET, Dossier: …,
                // TypeEcriture: …}". Optional parts appear only when set; TypeEcriture is always
                // written, and Indice only together with Subdivision.
                var detailErreur = $"{{codeVariable: {codeVariable}";
                detailErreur += valeurVariable.Dossier.IsNullOrEmpty() ? string.Empty : $", Dossier: {valeurVariable.Dossier}";
                detailErreur += valeurVariable.Exercice.IsNullOrEmpty() ? string.Empty : $", Exercice: {valeurVariable.Exercice}";
                detailErreur += string.IsNullOrEmpty(valeurVariable.Activite) ? string.Empty : $", Activite: {valeurVariable.Activite}";
                detailErreur += valeurVariable.Associe.IsNullOrEmpty() ? string.Empty : $", Associe: {valeurVariable.Associe}";
                detailErreur += valeurVariable.Utilisateur.IsNullOrEmpty() ? string.Empty : $", Utilisateur: {valeurVariable.Utilisateur}";
                detailErreur += $", TypeEcriture: {valeurVariable.TypeEcriture}";
                detailErreur += string.IsNullOrEmpty(valeurVariable.Subdivision) ? string.Empty : $", Subdivision: {valeurVariable.Subdivision}, Indice: {valeurVariable?.Indice}";
                detailErreur += $"}}";

                // The message is taken from the application resources with the invalid value and
                // the detail text as arguments, and written at Verbose level, so nothing stops the
                // migration.
                Trace.WriteLine(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.DossierPermanents.MigrationParticipationsRules.MessageErreurPourcentageIncorrecte", valeurVariable.Valeur, detailErreur), TraceLevel.Verbose);
            }
        }

        /// <summary>
        /// Détermine et renvoi l'identifiant du perimetre d'intégration fiscale.
        /// </summary>
        /// <param name="valeurVariable">Valeur de la variable dictionnaire.</param>
        /// <returns>L'identifiant du perimetre ou null s'il ne peut être déterminé.</returns>
        private static short? EvaluerPerimIntegrFiscIdDepuisValeurVariableDico(ValeurVariableDico valeurVariable)
        {
            // Only a value converted to true gives perimeter 3. False, null or an unconvertible
            // value gives null, which callers read as "keep the current perimeter".
            short? perimetreIntegrationFiscaleId = null;
            bool? conditionPerimetreIntegratiFiscale = ValeurVariableDicoConverter.ConvertValeurVariableDicoToBool(valeurVariable);
            if (conditionPerimetreIntegratiFiscale.HasValue && conditionPerimetreIntegratiFiscale.Value)
            {
                perimetreIntegrationFiscaleId = 3;

            }

            return perimetreIntegrationFiscaleId;
        }

        /// <summary>
        /// Trouve le Siren au sein de la variable.
        /// </summary>
        /// <param name="valeurVariable">Variable dico.</param>
        /// <returns>Le siren trouvé.</returns>
        private static string EvaluerSirenDepuisValeurVariable(ValeurVariableDico valeurVariable)
        {
            var siren = string.Empty;
            // A 14-character value is taken as a SIRET and reduced to its first nine characters.
            // Example: "12345678900012" gives "123456789". A nine-character SIREN, or any other
            // length, is returned unchanged.
            if (valeurVariable.Valeur.ToString().Length == 14)
            {
                siren = valeurVariable.Valeur.ToString().Substring(0, 9);
            }
            else
            {
                siren = valeurVariable.Valeur.ToString();
            }

            return siren;
        }
        #endregion Méthodes protégées
        #region Fusion participation

        /// <summary>
        /// Fusionne deux <see cref="IParticipationAMigrer"/>.
        /// </summary>
        /// <param name="source">Provenance des valeurs manquantes de la destination.</param>
        /// <param name="destination">Destination des valeurs manquantes de la source.</param>
        private static void FusionnerParticipationAMigrer(IParticipationAMigrer source, IParticipationAMigrer destination)
        {
            // Merge rule: the destination keeps every value it already has and only its gaps are
            // filled from the source. The name is merged here, then address and legal fields in
            // the helpers.
            if (string.IsNullOrEmpty(destination.Nom))
            {
                destination.Nom = source.Nom;
            }

            FusionnerAdresseParticipationAMigrer(source, destination);
            FusionnerJuridiqueParticipationAMigrer(source, destination);
        }

        /// <summary>
        /// Fusionne les valeurs juridiques des <see cref="IParticipationAMigrer"/>.
        /// </summary>
        /// <param name="source">Provenance des valeurs manquantes de la destination.</param>
        /// <param name="destination">Destination des valeurs manquantes de la source.</param>
        private static void FusionnerJuridiqueParticipationAMigrer(IParticipationAMigrer source, IParticipationAMigrer destination)
        {
            // Legal form, dates and holding figures are each filled on their own, so the merged
            // entry may mix values from several sources.
            if (string.IsNullOrEmpty(destination.CategorieJuridique))
            {
                destination.CategorieJuridique = source.CategorieJuridique;
            }

            if (destination.DateEntree == null)
            {
                destination.DateEntree = source.DateEntree;
            }

            // The group entry date gap is filled with the source's direct entry date, not the
            // source's group entry date.
            if (destination.DateEntreeGroupe == null)
            {
                destination.DateEntreeGroupe = source.DateEntree;
            }

            if (destination.DateSortie == null)
            {
                destination.DateSortie = source.DateSortie;
            }

            // Same for the exit side: the group exit date gap takes the source's direct exit date.
            if (destination.DateSortieGroupe == null)
            {
                destination.DateSortieGroupe = source.DateSortie;
            }

            // For the numeric fields, zero counts as missing as well as null. A destination at 0
            // takes the source value, even when that value is null.
            if (destination.NbPartsActions == null || destination.NbPartsActions == 0)
            {
                destination.NbPartsActions = source.NbPartsActions;
            }

            // Same zero-or-null rule for the direct holding percentage.
            if (destination.PourcDetentionDirecte == null || destination.PourcDetentionDirecte == 0)
            {
                destination.PourcDetentionDirecte = source.PourcDetentionDirecte;
            }

            if (destination.PourcDetentionIndirecte == null || destination.PourcDetentionIndirecte == 0)
            {
                destination.PourcDetentionIndirecte = source.PourcDetentionIndirecte;
            }

            if (destination.PourcDetentionIndirecteIntegrationFiscale == null || destination.PourcDetentionIndirecteIntegrationFiscale == 0)
            {
                destination.PourcDetentionIndirecteIntegrationFiscale = source.PourcDetentionIndirecteIntegrationFiscale;
            }

            // The perimeter follows another rule than the other fields. The source wins when the
            // destination has none, or when the source holds 3, the value set by the FILI3 flag.
            // Example: destination 2 and source 3 gives 3; destination 3 and source 1 stays 3;
            // destination 1 and source 2 stays 1.
            if (destination.PerimetreIntegrationFiscaleId == null || (int?)source.PerimetreIntegrationFiscaleId == 3)
            {
                destination.PerimetreIntegrationFiscaleId = source.PerimetreIntegrationFiscaleId;
            }
        }

        /// <summary>
        /// Fusionne les valeurs d'adresse des <see cref="IParticipationAMigrer"/>.
        /// </summary>
        /// <param name="source">Provenance des valeurs manquantes de la destination.</param>
        /// <param name="destination">Destination des valeurs manquantes de la source.</param>
        private static void FusionnerAdresseParticipationAMigrer(IParticipationAMigrer source, IParticipationAMigrer destination)
        {
            // Each address part is filled on its own, so street, postal code and town may come
            // from different source entries.
            if (string.IsNullOrEmpty(destination.Adresse))
            {
                destination.Adresse = source.Adresse;
            }

            if (string.IsNullOrEmpty(destination.Complement))
            {
                destination.Complement = source.Complement;
            }

            if (string.IsNullOrEmpty(destination.CodePostal))
            {
                destination.CodePostal = source.CodePostal;
            }

            if (string.IsNullOrEmpty(destination.Commune))
            {
                destination.Commune = source.Commune;
            }

            if (string.IsNullOrEmpty(destination.Departement))
            {
                destination.Departement = source.Departement;
            }

            if (string.IsNullOrEmpty(destination.Pays))
            {
                destination.Pays = source.Pays;
            }

            if (string.IsNullOrEmpty(destination.DepartementAffiliation))
            {
                destination.DepartementAffiliation = source.DepartementAffiliation;
            }
        }
        #endregion Fusion participation

        #region Fabrique

        /// <summary>
        /// Crée une participation à migrer depuis une entreprise.
        /// </summary>
        /// <param name="entreprise">Entreprise concernée.</param>
        /// <returns><see cref="IParticipationAMigrer"/>.</returns>
        public static IParticipationAMigrer CreerParticipationtAMigrer(Entreprise entreprise)
        {
            // A null enterprise still yields an empty participation, with no SIREN and no
            // identifier.
            var participationAMigrer = new ParticipationAMigrer();
            if (entreprise != null)
            {
                participationAMigrer.Siren = entreprise.Siren;
                participationAMigrer.Identifiant = entreprise.Id;
            }

            return participationAMigrer;
        }

        /// <summary>
        /// Affecte la valeur d'une variable sur l'entité selon le dictionnaire.
        /// </summary>
        /// <param name="entite">Entité participation.</param>
        /// <param name="codeDictionnaire">Code du dictionnaire.</param>
        /// <param name="codeVariable">Code de la variable à traiter.</param>
        /// <param name="valeurVariable">Valeur de la variable à traiter.</param>
        protected override void AffecterValeur(ParticipationAMigrer entite, string codeDictionnaire, string codeVariable, ValeurVariableDico valeurVariable)
        {
            // The exercise is set first for every dictionary. The dictionary code is then compared
            // ignoring case. A value from any dictionary other than ASSOC, IMPSP, FILIA, FILI2 and
            // FILI3 only contributes the exercise.
            AffecterValeursCommunes(entite, valeurVariable);
            if (codeDictionnaire.EqualsIgnoreCase(ASSOC))
            {
                AffecterValeurASSOC(entite, codeVariable, valeurVariable);
            }
            else if (codeDictionnaire.EqualsIgnoreCase(IMPSP))
            {
                AffecterValeurIMPSP(entite, codeVariable, valeurVariable);
            }
            else if (codeDictionnaire.EqualsIgnoreCase(FILIA))
            {
                AffecterValeurFILIA(entite, codeVariable, valeurVariable);
            }
            else if (codeDictionnaire.EqualsIgnoreCase(FILI2))
            {
                AffecterValeurFILI2(entite, codeVariable, valeurVariable);
            }
            else if (codeDictionnaire.EqualsIgnoreCase(FILI3))
            {
                AffecterValeurFILI3(entite, codeVariable, valeurVariable);
            }
        }

        /// <summary>
        /// Rempli les parties vides du résultat par les parties renseignées de l'entité fournie.
        /// </summary>
        /// <param name="entites">Entrées renseignées.</param>
        /// <returns>Participations valorisées.</returns>
        protected override List<IParticipationAMigrer> FusionnerEntitesAMigrer(List<IParticipationAMigrer> entites)
        {
            var result = new List<IParticipationAMigrer>();
            // Entries without SIREN are removed from the caller's list itself, not from a copy,
            // because they can never be matched or converted.
            entites.RemoveAll(participation => string.IsNullOrEmpty(participation.Siren));
            foreach (var participation in entites)
            {
                // Merge key is SIREN ignoring case plus exercise code. The first entry with a
                // given key goes into the result and later ones only fill its gaps. Example: two
                // SIREN X entries for exercise 5 give one entry, while SIREN X for exercises 5 and
                // 6 gives two. Each entry must have an exercise for the code comparison.
                var participationFusionnee = result.Find(e => e.Siren.EqualsIgnoreCase(participation.Siren) && e.Exercice.Code == participation.Exercice.Code);
                if (participationFusionnee != null)
                {
                    FusionnerParticipationAMigrer(participation, participationFusionnee);
                }
                else
                {
                    result.Add(participation);
                }
            }

            return result;
        }

        #region Conversion infos tiers

        /// <summary>
        /// Converti <see cref="IParticipationAMigrer"/> en <see cref="List{Entreprise}"/>.
        /// </summary>
        /// <param name="participations">Liste de <see cref="IParticipationAMigrer"/> à convertir en <see cref="Entreprise"/>.</param>
        /// <returns><see cref="Entreprise"/>.</returns>
        public static List<Entreprise> ConvertirIParticipationEnEntreprise(List<IParticipationAMigrer> participations)
        {
            // Two steps: group fresh Entreprise objects by exercise code, then keep one per SIREN.
            var dicoEntp = ValoriserDictionnaireEntrepriseParCodeExercice(participations);
            return ValoriserListeEntrepriseATraiter(dicoEntp);
        }

        /// <summary>
        /// Valorise le dictionnaire d'entreprise par code exercice.
        /// </summary>
        /// <param name="participations">Liste des infos à migrer.</param>
        /// <returns>Dictionnaire <see cref="int"/>, <see cref="List{Entreprise}"/>.</returns>
        public static Dictionary<int, List<Entreprise>> ValoriserDictionnaireEntrepriseParCodeExercice(List<IParticipationAMigrer> participations)
        {
            var dicoEntp = new Dictionary<int, List<Entreprise>>();
            foreach (var participation in participations)
            {
                // Every participation gets a new Entreprise with a new Guid, even when its SIREN
                // was already seen in another exercise.
                var entp = CreerEntrepriseDepuisIParticipation(participation);
                // Entries are grouped by exercise code, and the list order inside each group is
                // the order of the participations.
                if (dicoEntp.ContainsKey(participation.Exercice.Code))
                {
                    dicoEntp[participation.Exercice.Code].Add(entp);
                }
                else
                {
                    dicoEntp.Add(participation.Exercice.Code, new List<Entreprise> { entp });
                }
            }

            return dicoEntp;
        }

        /// <summary>
        /// Valorise la liste d'entreprise à traiter.
        /// </summary>
        /// <param name="dicoEntp">Dictionnaire <see cref="List{Entreprise}"/>, <see cref="int"/>.</param>
        /// <returns>Liste d'entreprise formaté.</returns>
        private static List<Entreprise> ValoriserListeEntrepriseATraiter(Dictionary<int, List<Entreprise>> dicoEntp)
        {
            var result = new List<Entreprise>();
            // Exercise codes are read from highest to lowest, so a SIREN found in several
            // exercises keeps the Entreprise built from the highest code. Example: codes 6 and 5
            // both holding SIREN X keep the one from code 6.
            var keys = dicoEntp.Keys.OrderByDescending(c => c).ToList();
            foreach (var codeExercice in keys)
            {
                foreach (var entp in dicoEntp[codeExercice])
                {
                    // The SIREN comparison here is ordinal and case-sensitive, while the merge
                    // ignores case.
                    if (result.Find(e => string.Equals(e.Siren, entp.Siren)) == null)
                    {
                        result.Add(entp);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Crée une entreprise GI depuis une participation.
        /// </summary>
        /// <param name="participation"><see cref="IParticipationAMigrer"/>.</param>
        /// <returns><see cref="Entreprise"/>.</returns>
        private static Entreprise CreerEntrepriseDepuisIParticipation(IParticipationAMigrer participation)
        {
            // One Guid serves as both the enterprise Id and Description.EntrepriseId, so the
            // description points back to its enterprise.
            var identifiant = Guid.NewGuid();
            // The participation name fills both Nom and NomCommercial. Head office and
            // correspondence addresses are two separate Adresse objects, each with its own Guid.
            // Coordonnees only gets a new id.
            var result = new Entreprise()
            {
                Id = identifiant,
                Siren = participation.Siren,
                Description = new EntrepriseDescription
                {
                    EntrepriseId = identifiant,
                    TypeEntreprise = Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination.Societe,
                    Nom = participation.Nom,
                    NomCommercial = participation.Nom,
                    AdresseSiegeSocial = ConvertirIParticipationEnAdresse(participation),
                    AdresseCorrespondance = ConvertirIParticipationEnAdresse(participation),
                    DateDescription = DateTime.Now,
                },
                Coordonnees = new Coordonnees()
                {
                    Id = Guid.NewGuid(),
                },
            };
            return result;
        }

        /// <summary>
        /// Converti une <see cref="IParticipationAMigrer"/> en <see cref="Adresse"/>.
        /// </summary>
        /// <param name="participation">Participation à migrer <see cref="IParticipationAMigrer"/>.</param>
        /// <returns><see cref="Adresse"/>.</returns>
        private static Adresse ConvertirIParticipationEnAdresse(IParticipationAMigrer participation)
        {
            // An empty country falls back to "FR"; the other parts are copied as they are, even
            // when empty.
            return new Adresse
            {
                Id = Guid.NewGuid(),
                LibelleAdresse = participation.Adresse,
                Complement = participation.Complement,
                CodePostal = participation.CodePostal,
                Commune = participation.Commune,
                Pays = !string.IsNullOrEmpty(participation.Pays) ? participation.Pays : "FR",
            };
        }

        #endregion Conversion infos tiers

        #region Conversion

        /// <summary>
        /// Convertir un <see cref="IParticipationAMigrer"/> en <see cref="InterlocuteurV1"/>.
        /// </summary>
        /// <param name="participation"><see cref="IParticipationAMigrer"/>.</param>
        /// <param name="entreprise"><see cref="Entreprise"/>.</param>
        /// <returns></returns>
        public static InterlocuteurV1 ConvertirIParticipationEnInterlocuteurV1(IParticipationAMigrer participation, Entreprise entreprise)
        {
            // The interlocutor reuses the enterprise id. The address reuses the head office
            // address id, so the enterprise needs a description with a head office address, as
            // built by CreerEntrepriseDepuisIParticipation.
            var result = new InterlocuteurV1()
            {
                Id = entreprise.Id,
                DateDescription = DateTime.Now,
            };

            result.AdresseInterlocuteur = new Lanlavik.GI.External.GestionInterne.Tiers.AdresseV2
            {
                Id = entreprise.Description.AdresseSiegeSocial.Id,
                Rue = participation.Adresse,
                Complement = participation.Complement,
                CodePostal = participation.CodePostal,
                Ville = participation.Commune,
                Departement = participation.Departement,
                PaysCodeIso = !string.IsNullOrEmpty(participation.Pays) ? participation.Pays : "FR",
            };

            // Name fills both Denomination and NomCommercial, as in the enterprise description.
            result.Participation = new Lanlavik.GI.External.GestionInterne.Tiers.DPParticipationV1
            {
                Denomination = participation.Nom,
                NomCommercial = participation.Nom,
                Siren = participation.Siren,
                CodeFormeJuridique = participation.CategorieJuridique,
                DateEntree = participation.DateEntree,
                DateSortie = participation.DateSortie,
            };

            // The participation address maps the complement to Extension and defaults the country
            // to "FR", like the interlocutor address.
            result.Participation.Adresse = new Lanlavik.GI.External.GestionInterne.Tiers.AdresseV1
            {
                Rue = participation.Adresse,
                CodePostal = participation.CodePostal,
                Extension = participation.Complement,
                Ville = participation.Commune,
                Departement = participation.Departement,
                PaysCodeIso = !string.IsNullOrEmpty(participation.Pays) ? participation.Pays : "FR",
            };

            // The exercise start and end dates come from participation.Exercice, so the
            // participation must have its exercise set.
            result.Participation.ParticipationExo = new Lanlavik.GI.External.GestionInterne.Tiers.DPParticipationExoV1
            {
                NbPartsActions = participation.NbPartsActions,
                PourcDetentionDirecte = participation.PourcDetentionDirecte,
                PourcDetentionIndirecte = participation.PourcDetentionIndirecte,
                DateDebutExercice = participation.Exercice.DtDeb,
                DateFinExercice = participation.Exercice.DtFin,
            };

            // Fiscal integration uses the group dates and the integration indirect percentage
            // filled by FILI3, next to the direct percentage.
            result.Participation.ParticipationExo.IntegrationFiscale = new Lanlavik.GI.External.GestionInterne.Tiers.IntegrationFiscaleV1
            {
                PerimetreId = participation.PerimetreIntegrationFiscaleId,
                PourcDetentionDirecte = participation.PourcDetentionDirecte,
                PourcDetentionIndirecte = participation.PourcDetentionIndirecteIntegrationFiscale,
                DateEntreeGroupe = participation.DateEntreeGroupe,
                DateSortieGroupe = participation.DateSortieGroupe,
            };

            return result;
        }

        /// <summary>
        /// Converti en <see cref="ParticipationAMigrer"/>  en <see cref="Participation"/>.
        /// </summary>
        /// <param name="participation"><see cref="ParticipationAMigrer"/>.</param>
        /// <param name="entrepriseTiers"><see cref="Entreprise"/>.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <returns><see cref="Participation"/>.</returns>
        public static Participation ConvertirIParticipationEnParticipationFicheEntreprise(IParticipationAMigrer participation, Entreprise entrepriseTiers, Guid entrepriseId)
        {
            // The given enterprise is changed in place: an empty Denomination takes NomCommercial,
            // which CreerEntrepriseDepuisIParticipation sets from the participation name.
            if (entrepriseTiers.Description.Denomination.IsNullOrEmpty())
            {
                entrepriseTiers.Description.Denomination = entrepriseTiers.Description.NomCommercial;
            }

            // The Participation takes the tiers enterprise id. Its association links the current
            // dossier's id (entrepriseId) to that tiers with the direct entry and exit dates.
            // Fiscal integration gets the group dates and the converted perimeter.
            var result = new Participation()
            {
                Id = entrepriseTiers.Id,
                Entreprise = entrepriseTiers,
                Association = new Lanlavik.CFGIP.General.Tiers.AssociationEntrepriseTiers()
                {
                    TiersId = entrepriseId,
                    EntrepriseTiersId = entrepriseTiers.Id,
                    DateEntree = participation.DateEntree,
                    DateSortie = participation.DateSortie,
                },
                NbPartsActions = participation.NbPartsActions,
                PourcentageDetentionDirecte = participation.PourcDetentionDirecte,
                PourcentageDetentionIndirecte = participation.PourcDetentionIndirecte,
                IntegrationFiscale = new Lanlavik.CFGIP.General.Tiers.IntegrationFiscale()
                {
                    PerimetreIntegrationFiscale = ConvertirPerimetreIntegrationFiscaleIdEnPerimetreIntegrationFiscale(participation.PerimetreIntegrationFiscaleId),
                    DateEntree = participation.DateEntreeGroupe,
                    DateSortie = participation.DateSortieGroupe,
                    DetentionDirecte = participation.PourcDetentionDirecte,
                    DetentionIndirecte = participation.PourcDetentionIndirecte,
                },
            };

            return result;
        }

        /// <summary>
        /// Convertir l'identifiant du périmètre d'intégration fiscale de <see cref="ParticipationAMigrer"/> en <see cref="Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale"/>.
        /// </summary>
        /// <param name="perimetreId">Id du périmetre de <see cref="ParticipationAMigrer"/>.</param>
        /// <returns><see cref="Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale"/>.</returns>
        private static Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale? ConvertirPerimetreIntegrationFiscaleIdEnPerimetreIntegrationFiscale(short? perimetreId)
        {
            // A null id stays null. Otherwise the short is cast to int and mapped by EnumHelper to
            // the enum value; this class only sets perimeter ids 1, 2 and 3.
            Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale? perimetreIntegrationFiscale = null;
            if (perimetreId != null)
            {
                perimetreIntegrationFiscale = EnumHelper.GetValueOfEnum<Lanlavik.CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale?>((int)perimetreId);
            }

            return perimetreIntegrationFiscale;
        }

        #endregion Conversion

        #endregion Fabrique

        #region Filtres

        /// <summary>
        /// Retourne la fonction de filtrage des variables identifiantes en fonction du dictionnaire courant.
        /// </summary>
        /// <param name="dictionnaire">Dictionnaire en cours de lecture dans le dossier de l'utilisateur.</param>
        /// <returns>Fonction de filtrage des variables identifiantes.</returns>
        protected override Func<Variable, bool> FiltreVariablesIdentifiantes(Dictionnaire dictionnaire)
        {
            // For each dictionary, the variables whose value can identify an entry are the SIREN
            // and SIRET ones, compared ignoring case.
            if (dictionnaire.Code.EqualsIgnoreCase(IMPSP))
            {
                return variable => variable.Code.EqualsIgnoreCase(IMPSP_SIREN) || variable.Code.EqualsIgnoreCase(IMPSP_SIRET);
            }
            else if (dictionnaire.Code.EqualsIgnoreCase(ASSOC))
            {
                return variable => variable.Code.EqualsIgnoreCase(ASSOC_NRSIREN) || variable.Code.EqualsIgnoreCase(ASSOC_NUMSIRET);
            }
            else if (dictionnaire.Code.EqualsIgnoreCase(FILIA))
            {
                return variable => variable.Code.EqualsIgnoreCase(FILIA_TSSIFIL) || variable.Code.EqualsIgnoreCase(FILIA_TSSIRFIL);
            }
            else if (dictionnaire.Code.EqualsIgnoreCase(FILI2))
            {
                // FILIA_TSSIFIL has the same text as FILI2_TSSIFIL, so FILI2 is filtered on its
                // own identifier variable.
                return variable => variable.Code.EqualsIgnoreCase(FILIA_TSSIFIL);
            }
            else
            {
                // Any other dictionary, FILI3 included, is filtered on the TSSIFIL code.
                return variable => variable.Code.EqualsIgnoreCase(FILI3_TSSIFIL);
            }
        }

        /// <summary>
        /// Retourne la fonction de filtrage des entrées correspondante en fonction du dictionnaire courant et de la valeur de la variable identifiante.
        /// </summary>
        /// <param name="dictionnaire">Dictionnaire en cours.</param>
        /// <param name="valeurIdentifiante">Valeur de variable supposée identifier une entrée.</param>
        /// <returns>Fonction de filtrage des variables.</returns>
        protected override Func<IParticipationAMigrer, bool> RechercheEntiteCorrespondante(Dictionnaire dictionnaire, ValeurVariableDico valeurIdentifiante)
        {
            // The dictionary is not used: for every dictionary an entry matches when its SIREN
            // equals, ignoring case, the value returned by ObtenirCodeSiren for the identifying
            // value.
            return participation => participation.Siren.EqualsIgnoreCase(ObtenirCodeSiren(valeurIdentifiante.Valeur.ToString()));
        }

        #endregion Filtres
    }
}
