using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using System.Collections.ObjectModel;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Règles métiers de CEtatForme et EtatForme
    /// </summary>
    public static class EtatFormeRules
    {
        /// <summary>
        /// Méthode de migration d'un CEtatForme en EtatForme
        /// </summary>
        /// <param name="cEtatForme">Objet à migrer</param>
        /// <param name="perimetreBellatroId">Périmètre Id du propriétaire</param>
        /// <param name="perimetreUtiId">Périmètre Id du dossier</param>
        /// <param name="estLancementAncienneEdition">Indique si on doit migrer les paramètres pour les éditions via l'ancien chemin</param>
        public static EtatForme MigrerCEtatForme(CEtatForme cEtatForme, Guid perimetreBellatroId, Guid perimetreUtiId, bool estLancementAncienneEdition)
        {
            EtatForme etatForme = null;
            //Sélection des CEtatForme dont le flag "FlGrille" est à 0
            //Ou dont on souhaite utiliser les attributs du CEtatForme pour l'ancienne édition.
            if (cEtatForme.FlGrille == 0 | estLancementAncienneEdition)
            {
                etatForme = new EtatForme
                {
                    Id = Guid.NewGuid(),
                    CodeForme = cEtatForme.Forme,
                    TypeFormeId = cEtatForme.TypEdif,
                    PerimetreIdForme = cEtatForme.Proprietef == TypePropriete.IS ? perimetreBellatroId : perimetreUtiId,
                    MdeAffichageSommaire = cEtatForme.FlSomm.HasValue
                                            ? EnumHelper.GetValueOfEnum<ModeAffichageSommaire?>(cEtatForme.FlSomm.Value)
                                            : null,
                    EstCriterePrioritaire = cEtatForme.FlCritFormes,
                    Image1 = cEtatForme.Image1,
                    Image2 = cEtatForme.Image2,
                    LibelleSommaire = cEtatForme.LibSomm,
                    LibelleTitre = cEtatForme.LibTitre,
                    Ordre = cEtatForme.NrOrd,
                    QualiteBrouillon = EtatRules.MigrerQualiteImpression(cEtatForme.QualiteBrouillon),
                    QualiteNormale = EtatRules.MigrerQualiteImpression(cEtatForme.QualiteNormale),
                    ExpressionSommaire = null,
                    ExpressionTitre = null,
                    ListeDestinataire = null,
                    ListeConditionVisibilite = null
                };

                // This relies on TypeFormeId having been set from TypEdif just above.
                // MigrerCriteres returns null for a null blob, an empty blob content, or a form
                // type without a criteria migration.
                etatForme.CriteresGeneration = MigrerCriteres(cEtatForme.Criteres, etatForme.TypeFormeId.Value);
                // A form cannot keep criteria priority when it has no criteria to apply, so the
                // flag is cleared.
                if (etatForme.CriteresGeneration == null && etatForme.EstCriterePrioritaire)
                {
                    etatForme.EstCriterePrioritaire = false;
                }

                if (!EnumerableHelper.IsNullOrEmpty(cEtatForme.ParamImpression))
                {
                    // Carriage returns are stripped so that Windows and Unix line endings split
                    // the same way. The stripped text is written back into
                    // cEtatForme.ParamImpression, so the source object is changed.
                    cEtatForme.ParamImpression = cEtatForme.ParamImpression.Replace("\r", "");
                    // The expected layout is one "key=value" pair per line: line 1 holds the
                    // duplex mode and the optional line 2 holds the printer tray. For
                    // "rv=in\nbac=2", the mode is "in" and the tray is "2".
                    string[] strs = cEtatForme.ParamImpression.Split('\n');
                    // The first line must contain '='. Without it, index 1 of the split does not
                    // exist and an exception is thrown.
                    string strModeERectoVerso = strs[0].Split('=')[1];
                    // The tray is only read when a second line exists and contains '='. Otherwise
                    // it stays null.
                    string strBacATiroir = strs.Count() > 1 && strs[1].Contains('=') ? strs[1].Split('=')[1] : null;

                    etatForme.ModeRectoVerso = MigrerModeRectoVerso(strModeERectoVerso);
                    // The tray is forced for every mode except Inverse. This includes an unknown
                    // mode code, which migrates to null.
                    etatForme.EstBacForce = etatForme.ModeRectoVerso != ModeRectoVerso.Inverse;
                    etatForme.BacImprimante = strBacATiroir;
                }
                else
                {
                    // With no print parameters, duplex mode and tray are cleared and the tray is
                    // not forced.
                    etatForme.ModeRectoVerso = null;
                    etatForme.EstBacForce = false;
                    etatForme.BacImprimante = null;
                }

                // Display conditions are only migrated for form types that handle parameterised
                // data, which here means ControleTVA alone.
                if (!EnumerableHelper.IsNullOrEmpty(cEtatForme.Condition) && EstCEtatFormeGereDonneesParametrees(cEtatForme.TypEdif))
                {
                    // Only the condition argument is supplied. The other inputs of the condition
                    // string are passed as null.
                    string condition = EtatRules.CreerChaineCondition(null, null, null, null, null, null, cEtatForme.Condition, null);
                    // An empty converted condition leaves ListeConditionVisibilite at null,
                    // meaning no visibility filter.
                    if (!EnumerableHelper.IsNullOrEmpty(condition))
                    {
                        etatForme.ListeConditionVisibilite = Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.ConversionFiltreEvolueCompta.CreerFiltreDepuisConditionDelphi(condition);
                    }
                    
                }
            }

            return etatForme;
        }

        /// <summary>
        /// Permet de migrer le mode recto verso
        /// </summary>
        /// <param name="modeRectoVerso">Mode recto verso au format delphi</param>
        /// <returns>Retorune le mode recto verso correspondant au format delphi</returns>
        private static ModeRectoVerso? MigrerModeRectoVerso(string modeRectoVerso)
        {
            // An empty or unrecognised code gives null rather than a default mode.
            ModeRectoVerso? modeRectoVersoFinaux = null;

            if (!EnumerableHelper.IsNullOrEmpty(modeRectoVerso))
            {
                // The codes are compared case-sensitively: only "in", "re" and "ve" are
                // recognised.
                switch (modeRectoVerso)
                {
                    case "in":
                        modeRectoVersoFinaux = Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ModeRectoVerso.Inverse;
                        break;
                    case "re":
                        modeRectoVersoFinaux = Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ModeRectoVerso.Recto;
                        break;
                    case "ve":
                        modeRectoVersoFinaux = Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ModeRectoVerso.Verso;
                        break;
                }
            }

            return modeRectoVersoFinaux;
        }

        /// <summary>
        /// Détermine si un CEtatForme doit récupérer des données paramétrées
        /// </summary>
        /// <param name="typeForme">Type de forme a évaluer</param>
        /// <returns>retourne vrai si la forme peut bien utiliser les données paramétrees</returns>
        private static bool EstCEtatFormeGereDonneesParametrees(TypeForme typeForme)
        {
            // ControleTVA is the only form type whose legacy condition is migrated into display
            // conditions.
            return typeForme == TypeForme.ControleTVA;
        }

        /// <summary>
        /// Permet de lire les critères à partir du blob critères d'un CEtatForme
        /// </summary>
        /// <param name="blobCriteres">Le contenu du blob critères</param>
        /// <returns>Une liste de valeur de critères à interpréter en fonction du type de forme</returns>
        private static List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur> LireCriteres(byte[] blobCriteres)
        {
            return Lanlavik.Compta.ComptaGenerale.AccesValeursDico.BlobDicoHelper.InterpreteChampBlob(blobCriteres);
        }

        /// <summary>
        /// Permet de migrer les critères à partir du contenu du blob critères d'un CEtatForme
        /// </summary>
        /// <param name="blobCriteres">Le contenu du blob critères</param>
        /// <param name="typeForme">Type de forme</param>
        /// <returns>Les criteres repondant a la forme passee en parametre</returns>
        private static CriteresEditionBase MigrerCriteres(byte[] blobCriteres, TypeForme typeForme)
        {
            CriteresEditionBase criteres = null;
            // A null blob yields null criteria whatever the form type.
            if (blobCriteres != null)
            {
                switch (typeForme)
                { 
                    // Only these five form types have a migration from the legacy blob. Any other
                    // type gets null criteria even when a blob is present.
                    case TypeForme.Balance:
                    case TypeForme.GrandLivre:
                    case TypeForme.Journal:
                    case TypeForme.ControleTVA:
                    case TypeForme.SuiviDesTiers:
                        {
                            var listeValeurCritere = LireCriteres(blobCriteres);
                            // A blob that decodes to no variables yields null criteria, not an
                            // empty criteria object.
                            if (!EnumerableHelper.IsNullOrEmpty(listeValeurCritere))
                            {
                                switch (typeForme)
                                {
                                    case TypeForme.Balance:
                                        criteres = MigrerCriteresBalance(listeValeurCritere);
                                        break;
                                    case TypeForme.GrandLivre:
                                        criteres = MigrerCriteresGrandLivre(listeValeurCritere);
                                        break;
                                    case TypeForme.Journal:
                                        criteres = MigrerCriteresJournaux(listeValeurCritere);
                                        break;
                                    case TypeForme.ControleTVA:
                                        criteres = MigrerCriteresTVA(listeValeurCritere);
                                        break;
                                    case TypeForme.SuiviDesTiers:
                                        criteres = MigrerCriteresSuiviTiers(listeValeurCritere);
                                        break;
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            return criteres;
        }


        /// <summary>
        /// Méthode de migration des critères de CEtatForme pour Balance
        /// </summary>
        /// <param name="listeValeurCritere">Liste des variables et valeurs passées en paramètres dans le blob dico du CEtatForme </param>
        /// <returns>Retourne les critères de généréteur d'état pour une liste</returns>
        private static CriteresEditionBalance MigrerCriteresBalance(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur> listeValeurCritere)
        {
            var criteres = new CriteresEditionBalance();
            foreach (var varValCritere in listeValeurCritere)
            {
                switch (varValCritere.CodeVariable)
                { 
                    case "sCpteDeb":
                        // Whichever of sCpteDeb or sCpteFin comes first creates the single
                        // interval at index 0. The second one fills the same interval, so their
                        // order in the blob does not matter.
                        if (criteres.CriteresEditionSelectionIntervallesCpt == null)
                        {
                            criteres.CriteresEditionSelectionIntervallesCpt = new Editions.CriteresEditionSelectionIntervallesComptes();
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail());
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail[0].Ordre = 0;
                        }
                        // A value that is not a string becomes null through the as cast.
                        criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail[0].CompteDebut = varValCritere.ValeurVariable as string; 
                        break;
                    case "sCpteFin":
                        if (criteres.CriteresEditionSelectionIntervallesCpt == null)
                        {
                            criteres.CriteresEditionSelectionIntervallesCpt = new Editions.CriteresEditionSelectionIntervallesComptes();
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail());
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail[0].Ordre = 0;
                        }
                        criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail[0].CompteFin = varValCritere.ValeurVariable as string; 
                        break;
                    case "iCptMvtes":
                        // Unknown variable codes fall through the default branch and are ignored.
                        // A code that appears twice keeps its last value.
                        criteres.Mouvements = MigrerValeurCritereMouvementes(varValCritere);
                        break;
                    case "bDetailAuxi":
                        criteres.ComptesAuxiliairesDetailles = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "bAnvExclus":
                        criteres.ANouveauxExclus = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "CptSoldes":
                        criteres.Solde = MigrerValeurCritereSolde(varValCritere);
                        break;
                    case "CptTypSol":
                        criteres.Position = MigrerValeurCriterePosition(varValCritere);
                        break;
                    case "CptVises":
                        criteres.Visa = MigrerValeurCritereVisa(varValCritere);
                        break;
                    case "SolDeb":
                        // Legacy amounts and percentages are stored as invariant-culture strings,
                        // for example "1234.50".
                        criteres.MontantsSoldeDCMini = MigrerValeurCritereDecimal(varValCritere);
                        break;
                    case "SolFin":
                        criteres.MontantsSoldeDCMaxi = MigrerValeurCritereDecimal(varValCritere);
                        break;
                    case "PrcDeb":
                        criteres.VariationsPP1PourcMini = MigrerValeurCritereDecimal(varValCritere);
                        break;
                    case "PrcFin":
                        criteres.VariationsPP1PourcMaxi = MigrerValeurCritereDecimal(varValCritere);
                        break;
                    case "VarValDeb":
                        criteres.VariationsPP1ValeurMini = MigrerValeurCritereDecimal(varValCritere);
                        break;
                    case "VarValFin":
                        criteres.VariationsPP1ValeurMaxi = MigrerValeurCritereDecimal(varValCritere);
                        break;
                    default:
                        break;
                }
            
            }
            return criteres;
        }

        /// <summary>
        /// Méthode de migration des critères de CEtatForme pour GrandLivre
        /// </summary>
        /// <param name="listeValeurCritere">Liste des variables et valeurs passées en paramètres dans le blob dico du CEtatForme </param>
        /// <returns>Retourne les critères de généréteur d'état pour une liste</returns>
        private static Editions.GrandLivres.CriteresEditionGrandLivre MigrerCriteresGrandLivre(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur> listeValeurCritere)
        {
            var criteres = new Editions.GrandLivres.CriteresEditionGrandLivre();

            foreach (var varValCritere in listeValeurCritere)
            {
                switch (varValCritere.CodeVariable)
                {
                    case "bUnElementPage":
                        criteres.UnSeulCompteParPage = MigrerValeurCritereBooleen(varValCritere); 
                        break;
                    case "sCpteDeb":
                        // The account bounds map to a single interval at index 0, the same way as
                        // for the balance.
                        if (criteres.CriteresEditionSelectionIntervallesCpt == null)
                        {
                            criteres.CriteresEditionSelectionIntervallesCpt = new Editions.CriteresEditionSelectionIntervallesComptes();
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail());
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail[0].Ordre = 0;
                        }
                        criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail[0].CompteDebut = varValCritere.ValeurVariable as string; 
                        break;
                    case "sCpteFin":                        
                        if (criteres.CriteresEditionSelectionIntervallesCpt == null)
                        {
                            criteres.CriteresEditionSelectionIntervallesCpt = new Editions.CriteresEditionSelectionIntervallesComptes();
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail = new List<IntervalleDetail>();
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail.Add(new IntervalleDetail());
                            criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail[0].Ordre = 0;

                        }
                        criteres.CriteresEditionSelectionIntervallesCpt.IntervallesDetail[0].CompteFin = varValCritere.ValeurVariable as string; 
                        break;
                    case "iCptMvtes":
                        criteres.Mouvements = MigrerValeurCritereMouvementes(varValCritere);
                        break;
                    case "iCptSoldes":
                        criteres.Solde = MigrerValeurCritereSolde(varValCritere);
                        break;
                    case "iCptVises":
                        criteres.Visa = MigrerValeurCritereVisa(varValCritere);
                        break;
                    case "iLettrage":
                        criteres.LettrageMouvements = MigrerValeurCritereEtatLettrage(varValCritere);
                        break;
                    case "iPointage":
                        criteres.PointageMouvements = MigrerValeurCritereEtatPointage(varValCritere);
                        break;
                    case "bRgptMensuel":
                        criteres.RegroupementMensuelComptesCentralises = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "bDetailAuxi":
                        criteres.ComptesAuxiliairesDetailles = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "bCptLies":
                        criteres.AfficherMouvementsComptesLies = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "iTypeMt":
                        criteres.Position = MigrerValeurCriterePosition(varValCritere);
                        break;
                    case "sJnxDeb":
                        criteres.JournalMini = MigrerValeurCritereString(varValCritere); 
                        break;
                    case "sJnxFin":
                        criteres.JournalMaxi = MigrerValeurCritereString(varValCritere); 
                        break;
                    case "sEcriDeb":
                        criteres.PieceMini = MigrerValeurCritereString(varValCritere);
                        break;
                    case "sEcriFin":
                        criteres.PieceMaxi = MigrerValeurCritereString(varValCritere);
                        break;
                    case "sMtDeb":
                        criteres.MontantMini = MigrerValeurCritereDecimal(varValCritere); 
                        break;
                    case "sMtFin":
                        criteres.MontantMaxi = MigrerValeurCritereDecimal(varValCritere) ;
                        break;
                    case "sLettrDeb":
                        criteres.LettrageMini = MigrerValeurCritereString(varValCritere);
                        break;
                    case "sLettrFin":
                        criteres.LettrageMaxi = MigrerValeurCritereString(varValCritere); 
                        break;
                    case "sPointDeb":
                        // Pointing bounds are OLE Automation dates stored as decimals. See
                        // MigrerValeurCritereDateTime.
                        criteres.PointageMini = MigrerValeurCritereDateTime(varValCritere);
                        break;
                    case "sPointFin":
                        criteres.PointageMaxi = MigrerValeurCritereDateTime(varValCritere); 
                        break;
                    case "ChpTri1":
                        // The three sort keys are migrated independently. An unknown field name
                        // leaves that sort level at null.
                        criteres.CriteresTri1 = MigrerValeurCritereTriGL(varValCritere);
                        break;
                    case "ChpTri2":
                        criteres.CriteresTri2 = MigrerValeurCritereTriGL(varValCritere);
                        break;
                    case "ChpTri3":
                        criteres.CriteresTri3 = MigrerValeurCritereTriGL(varValCritere);
                        break;
                    case "TriDesc":
                        criteres.TriDescendant = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "ExclureEcriAN":
                        criteres.ExclureEcrituresANouveaux = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "Verrouillage":
                        criteres.Verrouillage = MigrerValeurCritereVerrouillage(varValCritere);
                        break;
                    case "RgptCentr":
                        criteres.RegroupementParCompteCentralisateur = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    default:
                        break;
                }
            
            }
            return criteres;
        }

        /// <summary>
        /// Méthode de migration des critères de CEtatForme pour Journaux
        /// </summary>
        /// <param name="listeValeurCritere">Liste des variables et valeurs passées en paramètres dans le blob dico du CEtatForme</param>
        /// <returns>Retourne les critères de généréteur d'état pour une liste</returns>
        private static Editions.Journaux.CriteresEditionJournaux MigrerCriteresJournaux(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur> listeValeurCritere)
        {
            var criteres = new Editions.Journaux.CriteresEditionJournaux();

            foreach (var varValCritere in listeValeurCritere)
            {
                switch (varValCritere.CodeVariable)
                {
                    case "bUnElementPage":
                        criteres.UnSeulJournalParPage = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "sJnxDeb":
                        criteres.CodeJournalDebut = MigrerValeurCritereString(varValCritere);
                        // Either journal bound switches the selection to an interval of journals,
                        // even when the other bound is absent.
                        criteres.TypeSelectionJournaux = Editions.Enumerations.CriteresEditionTypeSelectionJx.IntervalleJournaux;
                        break;
                    case "sJnxFin":
                        criteres.CodeJournalFin = MigrerValeurCritereString(varValCritere);
                        criteres.TypeSelectionJournaux = Editions.Enumerations.CriteresEditionTypeSelectionJx.IntervalleJournaux;
                        break;
                    case "ChpTri1":
                        criteres.CriteresTri1 = MigrerValeurCritereTriJournal(varValCritere);
                        break;
                    case "ChpTri2":
                        criteres.CriteresTri2 = MigrerValeurCritereTriJournal(varValCritere); 
                        break;
                    case "TriDesc":
                        criteres.TriDescendant = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "OnlyEcriWithRmq":
                        criteres.UniquementEcrituresAvecCommentaires = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    default:
                        break;
                }

            }
            return criteres;
        }


        /// <summary>
        /// Méthode de migration des critères de CEtatForme pour TVA
        /// </summary>
        /// <param name="listeValeurCritere">Liste des variables et valeurs passées en paramètres dans le blob dico du CEtatForme</param>
        /// <returns>Retourne les critères de généréteur d'état pour une liste</returns>
        private static Editions.TVAs.CriteresEditionTVA MigrerCriteresTVA(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur> listeValeurCritere)
        {
            var criteres = new Editions.TVAs.CriteresEditionTVA();
            // Both BANEXCLUS and BDETAIL must be in the list, matched without regard to case. Find
            // returns null when one is missing, and reading ValeurVariable from that null throws.
            // Any value above zero means true.
            var bAnExclus = Convert.ToInt32(listeValeurCritere.Find(val => string.Equals(val.CodeVariable.ToUpperInvariant(), "BANEXCLUS", StringComparison.Ordinal)).ValeurVariable, CultureInfo.InvariantCulture);
            criteres.EstANouveauExclu = bAnExclus > 0;

            var bDetail = Convert.ToInt32(listeValeurCritere.Find(val => string.Equals(val.CodeVariable.ToUpperInvariant(), "BDETAIL", StringComparison.Ordinal)).ValeurVariable, CultureInfo.InvariantCulture);
            criteres.EstEditionDetaillee = bDetail > 0;

            return criteres;
        }

        /// <summary>
        /// Méthode de migration des critères de CEtatForme pour Suivi des tiers
        /// </summary>
        /// <param name="listeValeurCritere">Liste des variables et valeurs passées en paramètres dans le blob dico du CEtatForme</param>
        /// <returns>Retourne les critères de généréteur d'état pour une liste</returns>
        private static Editions.SuiviDesTiers.CriteresEditionSuiviDesTiers MigrerCriteresSuiviTiers(List<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur> listeValeurCritere)
        {
            var criteres = new Editions.SuiviDesTiers.CriteresEditionSuiviDesTiers();

            foreach (var varValCritere in listeValeurCritere)
            {
                switch (varValCritere.CodeVariable)
                {
                    case "sCpteDeb":
                        // For third-party follow-up, the account bounds are plain strings on the
                        // criteria rather than an interval list.
                        criteres.CompteDebut = MigrerValeurCritereString(varValCritere);
                        break;
                    case "sCpteFin":
                        criteres.CompteFin = MigrerValeurCritereString(varValCritere);
                        break;
                    case "bUneClassePage":
                        criteres.UneClasseParPage = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "bEchSeul":
                        criteres.MouvementsAvecEcheanceSeulement = MigrerValeurCritereBooleen(varValCritere);
                        break;
                    case "dtEchDebut":
                        criteres.DateDebut = MigrerValeurCritereDateTime(varValCritere);
                        break;
                    case "dtEchFin":
                        criteres.DateFin = MigrerValeurCritereDateTime(varValCritere); 
                        break;
                    case "dtRef":
                        criteres.DateReference = MigrerValeurCritereDateTime(varValCritere);
                        break;
                    case "iPeriode":
                        // The periodicity is stored as an sbyte and widened to short.
                        criteres.Periodicite = MigrerValeurCritereShort(varValCritere);
                        break;
                    default:
                        break;
                }

            }
            return criteres;
        }

        /// <summary>
        /// Permet de convertir une valeur critère lu en Booléen en bool
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne true ou false en fonction de la valeur</returns>
        private static bool MigrerValeurCritereBooleen(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // ValeurVariable must be a boxed sbyte, because unboxing any other type throws. Only 1
            // maps to true; 0 and every other value map to false.
            return ((sbyte)valeurCritere.ValeurVariable) == 1 ? true : false;
        }

        /// <summary>
        /// Permet de convertir une valeur critère lu en double en décimal
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur décimale du critère</returns>
        private static decimal? MigrerValeurCritereDecimal(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // A null value means the bound was not set, and it stays null.
            if (valeurCritere.ValeurVariable == null)
                return null;
            // The value must be a string in invariant format. "12.5" gives 12.5m. A non-null value
            // that is not a string becomes null through the cast and converts to 0.
            return Convert.ToDecimal(valeurCritere.ValeurVariable as string, CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Permet de convertir une valeur critère lu en entier court
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur convertie en short</returns>
        private static short MigrerValeurCritereShort(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // ValeurVariable must be a boxed sbyte. For example, 12 gives (short)12.
            return Convert.ToInt16((sbyte)valeurCritere.ValeurVariable, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Permet de convertir une valeur critère en string, permet aussi de supporter les chaines null
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne un string pouvant être null</returns>
        private static string MigrerValeurCritereString(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // A null value or one of another type gives null.
            return valeurCritere.ValeurVariable as string;
        }

        /// <summary>
        /// Permet de convertir une valeur critère lu en Date
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la date convertie</returns>
        private static DateTime? MigrerValeurCritereDateTime(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // The value is an OLE Automation date boxed as a decimal. A null value or 0 means no
            // date. Any other boxed type makes the unboxing throw.
            if (valeurCritere.ValeurVariable == null || ((decimal)valeurCritere.ValeurVariable) == 0)
                return null;
            // The decimal is converted to double because FromOADate takes a double. The fractional
            // part carries the time of day.
            return DateTime.FromOADate(Convert.ToDouble(((decimal)valeurCritere.ValeurVariable)));
        }

        /// <summary>
        /// Retourne la valeur de critère CriteresEditionMouvementes associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static Editions.Enumerations.CriteresEditionMouvementes MigrerValeurCritereMouvementes(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // The legacy encoding is 0 and 1 for the two specific values. 2 and any other value
            // fall back to Tous. The same rule applies to every enum mapping below.
            switch ((sbyte)valeurCritere.ValeurVariable)
            {
                case 0: return Editions.Enumerations.CriteresEditionMouvementes.Debiteurs;
                case 1: return Editions.Enumerations.CriteresEditionMouvementes.Crediteurs;
                case 2: 
                default: return Editions.Enumerations.CriteresEditionMouvementes.Tous;
            }
        }

        /// <summary>
        /// Retourne la valeur de critère CriteresEditionSolde associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static Editions.Enumerations.CriteresEditionSolde MigrerValeurCritereSolde(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // 0 means balanced accounts, 1 means unbalanced, and anything else means all.
            switch ((sbyte)valeurCritere.ValeurVariable)
            {
                case 0: return Editions.Enumerations.CriteresEditionSolde.Soldes;
                case 1: return Editions.Enumerations.CriteresEditionSolde.NonSoldes;
                case 2: 
                default: return Editions.Enumerations.CriteresEditionSolde.Tous;
            }
        }


        /// <summary>
        /// Retourne la valeur de critère CriteresEditionPosition associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static Editions.Enumerations.CriteresEditionPosition MigrerValeurCriterePosition(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // 0 means debit position, 1 means credit, and anything else means all.
            switch ((sbyte)valeurCritere.ValeurVariable)
            {
                case 0: return Editions.Enumerations.CriteresEditionPosition.Debiteurs;
                case 1: return Editions.Enumerations.CriteresEditionPosition.Crediteurs;
                case 2: 
                default: return Editions.Enumerations.CriteresEditionPosition.Tous;
            }
        }


        /// <summary>
        /// Retourne la valeur de critère CriteresEditionVisa associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static Editions.Enumerations.CriteresEditionVisa MigrerValeurCritereVisa(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // 0 means not endorsed, 1 means endorsed, and anything else means all.
            switch ((sbyte)valeurCritere.ValeurVariable)
            {
                case 0: return Editions.Enumerations.CriteresEditionVisa.NonVise;
                case 1: return Editions.Enumerations.CriteresEditionVisa.Vise;
                case 2: 
                default: return Editions.Enumerations.CriteresEditionVisa.Tous;
            }
        }



        /// <summary>
        /// Retourne la valeur de critère EtatLettrage associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static EtatLettrage MigrerValeurCritereEtatLettrage(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // 0 means unlettered, 1 means lettered, and anything else means all.
            switch ((sbyte)valeurCritere.ValeurVariable)
            {
                case 0: return EtatLettrage.NonLettres;
                case 1: return EtatLettrage.Lettres;
                case 2: 
                default: return EtatLettrage.Tous;
            }
        }

        /// <summary>
        /// Retourne la valeur de critère EtatPointage associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static EtatPointage MigrerValeurCritereEtatPointage(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // 0 means not pointed, 1 means pointed, and anything else means all.
            switch ((sbyte)valeurCritere.ValeurVariable)
            {
                case 0: return EtatPointage.NonPointe;
                case 1: return EtatPointage.Pointe;
                case 2: 
                default: return EtatPointage.Tous;
            }
        }

        /// <summary>
        /// Retourne la valeur de critère CriteresEditionVerrouilage associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static Editions.Enumerations.CriteresEditionVerrouilage MigrerValeurCritereVerrouillage(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            // 0 means unlocked, 1 means locked, and anything else means all.
            switch ((sbyte)valeurCritere.ValeurVariable)
            {
                case 0: return Editions.Enumerations.CriteresEditionVerrouilage.NonVerrouille;
                case 1: return Editions.Enumerations.CriteresEditionVerrouilage.Verrouille;
                case 2: 
                default: return Editions.Enumerations.CriteresEditionVerrouilage.Tous;
            }
        }


        /// <summary>
        /// Retourne la valeur de critère CriteresTriGrandLivre associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static Editions.Enumerations.CriteresTriGrandLivre? MigrerValeurCritereTriGL(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            Editions.Enumerations.CriteresTriGrandLivre? critereTri = null;
            string strChampTriSelectionner = valeurCritere.ValeurVariable as string;
            if (!EnumerableHelper.IsNullOrEmpty(strChampTriSelectionner))
            {
                // The legacy sort value is a field name compared case-sensitively. "lettr;dtval"
                // is one composite key matched as a whole string.
                switch (strChampTriSelectionner)
                {
                    case "dtpie": critereTri = Editions.Enumerations.CriteresTriGrandLivre.Date; break;
                    case "DtOrigine": critereTri = Editions.Enumerations.CriteresTriGrandLivre.DateOrigine; break;
                    case "nrpie": critereTri = Editions.Enumerations.CriteresTriGrandLivre.Piece; break;
                    case "nr": critereTri = Editions.Enumerations.CriteresTriGrandLivre.Numero; break;
                    case "lib": critereTri = Editions.Enumerations.CriteresTriGrandLivre.Libelle; break;
                    case "lettr;dtval": critereTri = Editions.Enumerations.CriteresTriGrandLivre.LettrageSur; break;
                }
            }
            return critereTri;
        }


        /// <summary>
        /// Retourne la valeur de critère EnumCriteresTriJournal associée à l'enregistrement
        /// </summary>
        /// <param name="valeurCritere">Valeur critère lu depuis le dico</param>
        /// <returns>Retourne la valeur du critère associé par delphi</returns>
        private static EnumCriteresTriJournal? MigrerValeurCritereTriJournal(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableValeur valeurCritere)
        {
            EnumCriteresTriJournal? critereTri = null;
            string strChampTriSelectionner = valeurCritere.ValeurVariable as string;
            if (!EnumerableHelper.IsNullOrEmpty(strChampTriSelectionner))
            {
                // Only three legacy sort fields exist for journals. Any other name leaves the sort
                // unset.
                switch (strChampTriSelectionner)
                {
                    case "dtpie": critereTri = EnumCriteresTriJournal.Date; break;
                    case "nrpie": critereTri = EnumCriteresTriJournal.NumeroPiece; break;
                    case "nrfisc": critereTri = EnumCriteresTriJournal.Fiscal; break;
                }
            }
            return critereTri;
        }

        /// <summary>
        /// Permet de réordonner les etatformes d'une composition et de les insérer dans cette composition à la position "position"
        /// </summary>
        /// <param name="composition">Composition de destination</param>
        /// <param name="listeAjout">Liste des etatformes à ajouter</param>
        /// <param name="position">Position de l'insertion de la liste d'etatforme dans la composition</param>
        public static void InsererListeEtatFormeComposition(List<EtatForme> composition, List<EtatForme> listeAjout, int position)
        {
            // On recrée un étatformeid pour les nouveaux etatformes pour respecter les contraintes techniques 
            foreach (var ef in listeAjout)
            {
                // New ids are issued before any check, so the items in listeAjout get new ids even
                // when the insertion below is skipped.
                ef.Id = Guid.NewGuid();
            }

            if (!EnumerableHelper.IsNullOrEmpty(listeAjout))
            {
                // A position equal to Count appends at the end. A position beyond Count, or a null
                // composition, inserts nothing.
                if (composition != null && position <= composition.Count)
                {
                    if (composition.Count == 0)
                    {
                        composition.AddRange(listeAjout);
                        // When inserting into an empty composition, renumbering starts at index 0
                        // so the added forms get orders 1..n whatever position was given.
                        position = 0;
                    }
                    else
                    {
                        // Both lists are sorted by Ordre so that position counts in display order,
                        // and the added block keeps its own relative order.
                        composition.Sort((a, b) => a.Ordre.CompareTo(b.Ordre));
                        listeAjout.Sort((a, b) => a.Ordre.CompareTo(b.Ordre));
                        composition.InsertRange(position, listeAjout);
                    }

                    // Réordonner toutes les formes composition dont l'ordre est supérieur à celui du tableau formesAInserer
                    for (int i = position; i < composition.Count; i++)
                    {
                        // Orders are rewritten from the insertion point onward. For example, with
                        // orders 1,2,3 and two forms inserted at position 1, the result is
                        // 1,2,3,4,5, and the original forms 2 and 3 become 4 and 5. Entries before
                        // position keep their orders, so this assumes they already run
                        // 1..position.
                        composition[i].Ordre = i + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Supprime un état de la liste des états de la composition
        /// </summary>
        /// <param name="composition">Liste des Ids des états formes de la composition</param>
        /// <param name="position">Position de l'etat à supprimer</param>
        public static void SupprimerEtatFormeComposition(List<EtatForme> composition, int position)
        {
            // Position is a zero-based index in Ordre order, and an out-of-range position is
            // ignored. A negative position is not rejected here.
            if (!EnumerableHelper.IsNullOrEmpty(composition) && position < composition.Count     )
            {
                // Sorting first makes position designate the form with the (position+1)-th order
                // rather than a list index.
                composition.Sort((a, b) => a.Ordre.CompareTo(b.Ordre));
                composition.RemoveAt(position);

                // On redécale tous les suivants pour ne pas avoir un trou dans la numérotation
                for (int i = position; i < composition.Count; i++)
                {
                    // For example, removing position 1 from orders 1,2,3 leaves 1,2, so the old
                    // third form moves up to 2.
                    composition[i].Ordre = i + 1;
                }
            }
        }

        /// <summary>
        /// Remonte d'un cran un état de la composition
        /// </summary>
        /// <param name="composition">La composition</param>
        /// <param name="position">La position de l'état à remonter</param>
        public static void RemonterEtatFormeComposition(List<EtatForme> composition, int position)
        {
            // The first form cannot move up, so position 0 is ignored along with out-of-range
            // positions.
            if (!EnumerableHelper.IsNullOrEmpty(composition) && position > 0 && position < composition.Count)
            {
                composition.Sort((a, b) => a.Ordre.CompareTo(b.Ordre));

                // Reverse on a two-item range swaps the form with its predecessor. The two swapped
                // items are then renumbered position and position+1, which assumes the orders run
                // 1..n without gaps.
                composition.Reverse(position - 1, 2);
                composition[position - 1].Ordre = position;
                composition[position].Ordre = position + 1;
                // The final sort keeps the list order in line with the rewritten Ordre values.
                composition.Sort((a, b) => a.Ordre.CompareTo(b.Ordre));
            }
        }

        /// <summary>
        /// Descend d'un cran un état de la composition
        /// </summary>
        /// <param name="composition">La composition</param>
        /// <param name="position">La position de l'état à descendre</param>
        public static void DescendreEtatFormeComposition(List<EtatForme> composition, int position)
        {
            // The last form cannot move down, so the last index is ignored along with out-of-range
            // positions.
            if (!EnumerableHelper.IsNullOrEmpty(composition) && position >= 0 && position < composition.Count - 1)
            {
                composition.Sort((a, b) => a.Ordre.CompareTo(b.Ordre));

                // This swaps the form with its successor, then gives them orders position+1 and
                // position+2.
                composition.Reverse(position, 2);
                composition[position].Ordre = position + 1;
                composition[position + 1].Ordre = position + 2;
                composition.Sort((a, b) => a.Ordre.CompareTo(b.Ordre));
            }
        }


        /// <summary>
        /// Permet d'obtenir le mémo associé à un objet critères de génération
        /// </summary>
        /// <param name="criteresEdition">L'objet critères à extraire</param>
        /// <returns>Le mémo résultant de l'extraction au format string</returns>
        public static string ObtenirMemo(CriteresEditionBase criteresEdition)
        {
            List<PropertyInfo> listeProprieteCriteres;
            // criteresEdition must not be null, because GetType is called on it.
            Type typeCriteres = criteresEdition.GetType();
            StringBuilder resultat = new StringBuilder();

            // Public properties are read by reflection once per concrete criteria type and kept in
            // a static cache for later calls.
            if (!_dicoTypeCriteres.TryGetValue(typeCriteres, out listeProprieteCriteres))
            {
                listeProprieteCriteres = typeCriteres.GetProperties().ToList();
                _dicoTypeCriteres.Add(typeCriteres, listeProprieteCriteres);
            }

            object propValue;
            StringBuilder mobileString = new StringBuilder();
            foreach (PropertyInfo item in listeProprieteCriteres)
            {
                // Null properties are left out of the memo entirely. Non-nullable value types are
                // always written.
                propValue = item.GetValue(criteresEdition);
                if (propValue != null)
                {
                    mobileString.Clear();
                    // For financial statements, EstEditionDetaillee uses a dedicated resource
                    // label instead of the one named after the property.
                    if (criteresEdition is Editions.EtatsFinanciers.CriteresEditionEtatFinancier && item.Name.Equals("EstEditionDetaillee"))
                    {
                        mobileString.Append(ApplicationResources.Instance.GetString(_cstPrefixResx + "DetaillerComptes"));
                    }
                    else
                    {
                        // Each label is the resource named after the property, for example the
                        // prefix followed by "Solde".
                        mobileString.Append(ApplicationResources.Instance.GetString(_cstPrefixResx + item.Name));
                    }
                    mobileString.Append(" : ");
                    // Si l'item est de type booléen on regarde si on a la valeur true ou false
                    if (item.PropertyType == typeof(bool))
                    {
                        AjouterMemoBooleen(resultat, mobileString, (bool)propValue);
                    }
                    // Si l'item est de type enum ou une liste d'enum sur un seul niveau
                    else if (item.PropertyType.IsEnum || (item.PropertyType.IsGenericType && !EnumerableHelper.IsNullOrEmpty(item.PropertyType.GenericTypeArguments) && item.PropertyType.GenericTypeArguments[0].IsEnum))
                    {
                        //On ajoute au mémo la valeur de l'item
                        AjouterMemoEnum(resultat, mobileString.ToString(), propValue, item);
                    }
                    // Si item certains cas particulier
                    else if (item.PropertyType == typeof(Editions.CriteresEditionSelectionComptes))
                    {
                        AjouteMemoSelectionComptes(resultat, mobileString, (Editions.CriteresEditionSelectionComptes)propValue);
                    }
                    else if (item.PropertyType == typeof(Editions.CriteresEditionSelectionIntervallesComptes))
                    {
                        AjouterMemoIntervallesComptes(resultat, mobileString, (Editions.CriteresEditionSelectionIntervallesComptes)propValue);
                    }
                    else if (item.PropertyType == typeof(DateTime) || item.PropertyType == typeof(DateTime?))
                    {
                        resultat.Append(mobileString);
                        // A boxed DateTime? with a value unboxes as DateTime. Null values never
                        // reach this point because of the check above.
                        resultat.AppendLine(((DateTime)propValue).ToShortDateString());
                    }
                    // Les propriétés de type List<string> ne sont pas ajoutées au mémo
                    else if (item.PropertyType != typeof(List<string>))
                    {
                        resultat.Append(mobileString); 
                        resultat.AppendLine(propValue.ToString());
                    }
                }
            }

            return resultat.ToString();
        }

        /// <summary>
        /// Ajout de la valeur booléenne au Mémo à partir du nom de la critère
        /// </summary>
        /// <param name="memo">Mémo principal à fournir</param>
        /// <param name="nomPropriete">Nom de la propriété critère</param>
        /// <param name="propBool">Valeur booléenne de la propriété</param>
        private static void AjouterMemoBooleen(StringBuilder memo, StringBuilder nomPropriete, bool propBool)
        {
            // The label already ends with " : ", so only the localised true/false text is
            // appended.
            memo.Append(nomPropriete);
            if (propBool)
            {
                memo.AppendLine(ApplicationResources.Instance.GetString(_cstPrefixResx + "ValeurBoolTrue"));
            }
            else
            {
                memo.AppendLine(ApplicationResources.Instance.GetString(_cstPrefixResx + "ValeurBoolFalse"));
            }
        }

        /// <summary>
        /// Ajout des valeurs du critère Enum au Mémo à partir du nom de la critère
        /// </summary>
        /// <param name="memo">Mémo principal à fournir</param>
        /// <param name="nomPropriete">Nom de la propriété critère</param>
        /// <param name="valeurItem">Valeur de la propriété</param>
        /// <param name="item">Information de la propriété</param>
        private static void AjouterMemoEnum(StringBuilder memo, string nomPropriete, object valeurItem, PropertyInfo item)
        {
            memo.Append(nomPropriete);
            
            MethodInfo infoOfResource;
            // On récupère la méthode ressource suivant le type de l'item afin de sélectionner la bonne ressource.
            if (!_dicoMethodInfoEnum.TryGetValue(item.PropertyType, out infoOfResource))
            {
                // GetResourceString is closed over the property type, so a nullable or list enum
                // gets its own generic instance. Each instance is cached per type.
                infoOfResource = _infoGetResourceString.MakeGenericMethod(item.PropertyType);
                _dicoMethodInfoEnum.Add(item.PropertyType, infoOfResource);
            }
            
            // The method is static, hence the null target. Its result is turned into the text line
            // of the memo.
            string enumResource = infoOfResource.Invoke(null, new object[] { valeurItem }).ToString();
            memo.AppendLine(enumResource);
        }

        /// <summary>
        /// Ajouter au Mémo les valeurs du critère
        /// </summary>
        /// <param name="memo">Mémo principal à fournir</param>
        /// <param name="nomPropriete">Nom de la propriété critère</param>
        /// <param name="listeIntervalleCompte">Liste des intervalles de compte</param>
        private static void AjouterMemoIntervallesComptes(StringBuilder memo, StringBuilder nomPropriete, Editions.CriteresEditionSelectionIntervallesComptes listeIntervalleCompte)
        {
            // Permet d'eviter un si le nombre d'ingtervalles est à 0 de faire une meta information trop longue.
            if (!EnumerableHelper.IsNullOrEmpty(listeIntervalleCompte.IntervallesDetail))
            {
                memo.Append(nomPropriete);
                // At most MaxIntervallesComptesMemo (3) intervals are listed. With 5 intervals,
                // the first 3 are written as "a - b ; c - d ; e - f", followed by " ...".
                int nbIntervalleAAfficher = listeIntervalleCompte.IntervallesDetail.Count > MaxIntervallesComptesMemo ? MaxIntervallesComptesMemo : listeIntervalleCompte.IntervallesDetail.Count;
                for (int i = 0; i < nbIntervalleAAfficher; i++)
                {
                    if (i != 0)
                    {
                        memo.Append(" ; ");
                    }
                    memo.AppendFormat("{0} - {1}", listeIntervalleCompte.IntervallesDetail[i].CompteDebut, listeIntervalleCompte.IntervallesDetail[i].CompteFin);
                }
                if (listeIntervalleCompte.IntervallesDetail.Count > MaxIntervallesComptesMemo)
                {
                    // Permet de dire qu'il y a d'autres intervalles
                    memo.AppendLine(" ...");
                }
                else
                {
                    memo.AppendLine();
                }
            }
        }

        /// <summary>
        /// AJoute au Mémo les valeurs du Mémo dans le critère Selection comptes
        /// </summary>
        /// <param name="memo">Mémo principal à fournir</param>
        /// <param name="nomPropriete">Nom de la propriété critère</param>
        /// <param name="selectionCpt">Objet metier CriteresEditionSelectionComptes</param>
        private static void AjouteMemoSelectionComptes(StringBuilder memo, StringBuilder nomPropriete, Editions.CriteresEditionSelectionComptes selectionCpt)
        {
            // Selection by individual accounts shows a fixed text instead of the label, not taken
            // from resources. Any other type shows its start and end bounds.
            if (selectionCpt.TypeSelection == Editions.Enumerations.CriteresEditionTypeSelection.ParCompte)
            {
                memo.AppendLine("Comptes : Sélection");
            }
            else
            {
                memo.Append(nomPropriete);
                memo.AppendFormatLine("{0} - {1}", selectionCpt.CompteDebut, selectionCpt.CompteFin);
            }
        }

        /// <summary>
        /// Permet de désérialiser un xml de critère et d'obtenir un objet critères
        /// </summary>
        /// <param name="criteresXML">XML à désérialiser</param>
        /// <param name="typeForme">Type de forme associée</param>
        /// <returns>Retourne un type objet criteres</returns>
        public static CriteresEditionBase DeserialiserCriteres(string criteresXML, TypeForme typeForme)
        {
            CriteresEditionBase criteresEdition = null;

            // An empty XML string returns null without trying to deserialise.
            if (!EnumerableHelper.IsNullOrEmpty(criteresXML))
            {
                // Unlike the legacy migration, analytic and financial statement types are handled
                // here. Any other type returns null.
                switch (typeForme)
                {
                    case TypeForme.BalanceAnalytique:
                        criteresEdition = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<Editions.Analytiques.SaisieCriteresEditionBalanceAnalytique>(criteresXML);
                        break;
                    case TypeForme.GrandLivreAnalytique:
                        criteresEdition = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<Editions.Analytiques.SaisieCriteresEditionGrandLivreAnalytique>(criteresXML);
                        break;
                    case TypeForme.Balance:
                        criteresEdition = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<Editions.Balances.CriteresEditionBalance>(criteresXML);
                        break;
                    case TypeForme.EtatsFinanciers:
                        criteresEdition = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<Editions.EtatsFinanciers.CriteresEditionEtatFinancier>(criteresXML);
                        break;
                    case TypeForme.GrandLivre:
                        criteresEdition = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<Editions.GrandLivres.CriteresEditionGrandLivre>(criteresXML);
                        break;
                    case TypeForme.Journal:
                        criteresEdition = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<Editions.Journaux.CriteresEditionJournaux>(criteresXML);
                        break;
                    case TypeForme.ControleTVA:
                        criteresEdition = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<Editions.TVAs.CriteresEditionTVA>(criteresXML);
                        break;
                    case TypeForme.SuiviDesTiers:
                        criteresEdition = Lanlavik.Compta.Common.Serialization.SerializeHelper.Deserialize<Editions.SuiviDesTiers.CriteresEditionSuiviDesTiers>(criteresXML);
                        break;
                    default:
                        break;
                }
            }
            return criteresEdition;
        }




        /// <summary>
        /// Permet de Filtrer une liste d'EtatForme à partir d'une liste de conditions
        /// </summary>
        /// <param name="listeAFiltrer">Liste d'etatforme à filter</param>
        /// <param name="fournisseurFiltreEvolueCompta">Fournisseur de filtre</param>
        /// <param name="fournisseurDictionnaire">Fournisseur de dictionnaire</param>
        /// <param name="dossierId">Identifiant du dossier associé</param>
        /// <param name="entreprise">Correspond au dossier sur lequel nous travaillons</param>
        /// <param name="modeFonctionnementAppli">Mode de fonctionnement de l'application</param>
        /// <param name="utiliserDonneesParametrees">Correspond aux critères dépendants du backoffice</param>
        /// <returns>Retourne une liste de etatForme</returns>
        public static BusinessResult<List<EtatForme>> FiltrerListeSurConditions(
            IEnumerable<EtatForme> listeAFiltrer, ComptaGenerale.FiltresEvoluesCompta.IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta,
            Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IFournisseurDictionnaire fournisseurDictionnaire, Guid dossierId,
            Entreprise entreprise, Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementAppli, Lanlavik.Compta.Common.ApplicationParametree.Exploiter.UtiliserValeursBase utiliserDonneesParametrees)
        {
            BusinessResult<List<EtatForme>> resultat = new BusinessResult<List<EtatForme>>();
            resultat.Value = new List<EtatForme>();
            if (!EnumerableHelper.IsNullOrEmpty(listeAFiltrer))
            {
                // The field paths used by every visibility condition are gathered first. Their
                // values can then be loaded in one call before any condition is evaluated.
                List<string> listeChemin = new List<string>();
                foreach (EtatForme etatForme in listeAFiltrer)
                {
                    if (EnumerableHelper.IsNotNullOrEmpty(etatForme.ListeConditionVisibilite))
                    {
                        listeChemin.AddRange(FiltreEvolueComptaRules.DonnerListeAutresChamps(etatForme.ListeConditionVisibilite).Select(fe => fe.FilterFieldId));
                    }
                }

                if (EnumerableHelper.IsNotNullOrEmpty(listeChemin))
                {
                    // Duplicate paths are removed so each value is loaded only once.
                    resultat.Merge(fournisseurFiltreEvolueCompta.ChargerListeDonneeValeurDepuisChemin(utiliserDonneesParametrees, listeChemin.Distinct().ToList()));
                }

                // If loading fails, no form is evaluated and the list stays empty.
                if (resultat.IsSuccess)
                {
                    foreach (EtatForme etatForme in listeAFiltrer)
                    {
                        // Forms without conditions are passed to EstConditionValide like the
                        // others, so how they are treated is decided there.
                        BusinessResult<bool> isConditionValide = EtatRules.EstConditionValide(etatForme.ListeConditionVisibilite, fournisseurFiltreEvolueCompta,
                                                                                                              fournisseurDictionnaire, dossierId, entreprise, modeFonctionnementAppli, utiliserDonneesParametrees);
                        resultat.Merge(isConditionValide);
                        // A form is kept only when evaluation succeeds and returns true.
                        if (isConditionValide.IsSuccess && isConditionValide.Value)
                        {
                            resultat.Value.Add(etatForme);
                        }

                        // At the first failed evaluation the loop stops. The forms accepted before
                        // it remain in Value next to the errors.
                        if (!resultat.IsSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet de Filtrer une liste d'EtatForme à partir d'une liste de destinataire
        /// </summary>
        /// <param name="listeAFiltrer">Liste d'etatforme à filter</param>
        /// <param name="destinataireEdition">Liste destinataire a comparer</param>
        /// <returns>Retourne une liste de etatForme filtrée</returns>
        public static List<EtatForme> FiltrerListeSurDestinataire(List<EtatForme> listeAFiltrer, DestinataireEdition? destinataireEdition)
        {
            List<EtatForme> liste = new List<EtatForme>();
            // Without a recipient, every form is returned unfiltered. With one, forms that have no
            // recipient list are excluded.
            if (destinataireEdition.HasValue)
            {
                foreach (EtatForme etatForme in listeAFiltrer)
                {
                    if (EnumerableHelper.IsNotNullOrEmpty(etatForme.ListeDestinataire) &&
                        etatForme.ListeDestinataire.Any(dest => destinataireEdition.Value == dest.Destinataire))
                    {
                        liste.Add(etatForme);
                    }
                }
            }
            else
            {
                liste.AddRange(listeAFiltrer);
            }
            return liste;
        }

        /// <summary>
        /// Permet d'ordonner une liste d'etat forme
        /// </summary>
        /// <param name="etatFormes">Liste d'états pour filtrer</param>
        /// <returns>retourne la liste triée d'états</returns>
        public static IEnumerable<EtatForme> ReordonnerEtatForme(IEnumerable<EtatForme> etatFormes)
        {
            // The forms are deep-copied so the caller's objects keep their orders. OrderBy is
            // stable, so equal orders keep their input order.
            List<EtatForme> listeOrdonnee = etatFormes.DeepCopy().OrderBy(ef => ef.Ordre).ToList();

            for (int i = 0; i < listeOrdonnee.Count; i++)
            {
                // Orders are compacted to 1..n. For example, 5,10,30 becomes 1,2,3.
                listeOrdonnee[i].Ordre = i + 1;
            }

            return listeOrdonnee;
        }

        /// <summary>
        /// Permet de vérifier que chaque CEtatForme de la liste correspond bien à une CForme chargée.
        /// Pour chaque CEtatForme sans CForme correspondante, un avertissement est ajouté.
        /// </summary>
        /// <param name="listeFormesChargees">Liste de CForme correspond a la liste des formes charges  par le forme provider</param>
        /// <param name="listeIdentifiantsFormes">Liste d'identifiant de forme chargé depuis la composition.</param>
        /// <returns>Retourne un businessResult avec les warnings en fonction de mes formes trouver.</returns>
        public static BusinessResult VerifierListeCFormePresentesDansListeCEtatForme(List<CForme> listeFormesChargees, List<CEtatForme> listeIdentifiantsFormes)
        {
            var resultat = new BusinessResult();

            // On vérifie que toutes les CEtatForme sont bien présentes dans la liste des CForme
            foreach (var forme in listeIdentifiantsFormes)
            {
                // A CEtatForme is matched on code, form type and ownership together. A mismatch
                // only adds a warning, so the result stays a success.
                if (!listeFormesChargees.Any(e => 
                {
                    if (e.Code.Equals(forme.Forme))
                    {
                        if (e.TypeForme.Equals(forme.TypEdif))
                        {
                            return e.Propriete.Equals(forme.Proprietef);
                        }
                    }
                    return false;
                }))
                {
                    resultat.AddWarning(COBusinessErrorKinds.Administration.GenerateurEtat.WarningFormeIntrouvable, 
                                        ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.MigrationGERules.FormeIntrouvable", forme.Forme, forme.TypEdif));
                }
            }
            return resultat;
        }

        /// <summary>
        /// Permet d'obtenir les etatformes à partir d'une liste d'identifiant de formes.
        /// </summary>
        /// <param name="listeEtatForme">Liste des EtatForme à vérifier</param>
        /// <param name="listeIdForme">Liste des identifiants de formes à vérifier</param>
        /// <returns>Retourne une liste des EtatForme</returns>
        public static List<EtatForme> ObtenirEtatFormesPresentsDansListeForme(List<EtatForme> listeEtatForme, List<IdentifiantForme> listeIdForme)
        {
            var listeEtatFormes = new List<EtatForme>();
            // An empty or null list on either side gives an empty result, not null.
            if (!EnumerableHelper.IsNullOrEmpty(listeIdForme) && !EnumerableHelper.IsNullOrEmpty(listeEtatForme))
            {
                listeEtatFormes = listeEtatForme.Where(etatForme => EstEtatFormePresentDansListeForme(etatForme, listeIdForme)).ToList();
            }
            return listeEtatFormes;
        }


        /// <summary>
        /// Permet de savoir si un EtateFormee donnée est contenu dans une liste d'identifiantforme.
        /// </summary>
        /// <param name="etatFormeAVerifier">EtatForme à tester</param>
        /// <param name="listeIdForme">Liste des identifiants de forme à vérifier</param>
        /// <returns>Retourne True si l'etatforme est contenu dans la liste, sinon retourne false</returns>
        public static bool EstEtatFormePresentDansListeForme(EtatForme etatFormeAVerifier, List<IdentifiantForme> listeIdForme)
        {
            bool estPresent = false;
            if (!EnumerableHelper.IsNullOrEmpty(listeIdForme))
            {
                estPresent = listeIdForme.Any(idForme => VerifierEtatFormeContientForme(etatFormeAVerifier, idForme));
            }
            
            return estPresent;
        }

        /// <summary>
        /// Permet de vérifier si un EtatForme est contenu dans un id de Forme.
        /// </summary>
        /// <param name="etatForme">EtatForme à comparer</param>
        /// <param name="idForme">Identifient de forme à comparer</param>
        /// <returns>Retourne vrai si l'etatForme est dans idForme</returns>
        public static bool VerifierEtatFormeContientForme(EtatForme etatForme, IdentifiantForme idForme)
        {
            if (idForme == null || etatForme == null)
            {
                return false;
            }

            // Perimeter and type must be equal, while the code is compared without regard to case.
            return idForme.PerimetreId.IsEqual(etatForme.PerimetreIdForme) &&
                   idForme.Code.EqualsIgnoreCase(etatForme.CodeForme) &&
                   idForme.TypeForme == etatForme.TypeFormeId;
        }

        /// <summary>
        /// Méthode qui permet de générer le rapport du traitement.
        /// </summary>
        /// <param name="treatmentType">Type du rapport à générer</param>
        /// <param name="resx">ResX utilisé pour la génération du rapport</param>
        /// <param name="debut">Debut du traitement</param>
        /// <param name="br">Resultat du traitement</param>
        /// <param name="domaineId">Identifiant du domaine du dossier</param>
        /// <param name="login">Login de l'utilisateur connecté</param>
        /// <param name="contenu">Contenu du rapport</param>
        /// <returns>Retourne un rapport de traitement</returns>
        public static Progiciel.Data.Treatment.TreatmentReport GenererRapportTraitement(EnumTreatmentType treatmentType, String resx, DateTime debut, BusinessResult br, int domaineId, string login, String contenu)
        {
            Progiciel.Data.Treatment.TreatmentReport rapportTraitement = RapportTraitementHelper.Creer(domaineId, String.Empty, login, ApplicationResources.Instance.GetString(resx + ".TitreRapportTraitement"), Environment.MachineName, treatmentType, null);
            // contenu must not be null, because ToCharArray is called on it.
            rapportTraitement.Comment = contenu.ToCharArray();
            rapportTraitement.StartDate = debut;
            // The end date is the local time at which the report is built.
            rapportTraitement.EndDate = DateTime.Now;
            rapportTraitement.TreatmentReportInformations = new Collection<Progiciel.Data.Treatment.TreatmentReportInformation>();

            // A successful result means Success. A failed result carrying warnings means
            // Warning. Anything else means Error.
            if (br.IsSuccess)
            {
                rapportTraitement.TreatmentState = Progiciel.Data.Treatment.TreatmentState.Success;
            }
            else if (br.HasViolations(BusinessViolationLevel.Warning))
            {
                rapportTraitement.TreatmentState = Progiciel.Data.Treatment.TreatmentState.Warning;
            }
            else
            {
                rapportTraitement.TreatmentState = Progiciel.Data.Treatment.TreatmentState.Error;
            }

            return rapportTraitement;
        }


        /// <summary>
        /// Préfix des ressources à utiliser
        /// </summary>
        private const string _cstPrefixResx = "ComptaGenerale.Administrations.GenerateurEtats.ValeurMemoCriteres.";

        /// <summary>
        /// Le Maximum de séléction de compte à afficher pour le mémo
        /// </summary>
        private const int MaxIntervallesComptesMemo = 3;

        /// <summary>
        /// Dictionnaire contenant pour chaque type de critères, ses propriétés
        /// </summary>
        private static Dictionary<Type, List<PropertyInfo>> _dicoTypeCriteres = new Dictionary<Type, List<PropertyInfo>>();

        /// <summary>
        /// Information de la méthode générique GetResourceString
        /// </summary>
        private static MethodInfo _infoGetResourceString = typeof(EnumHelper).GetMethod("GetResourceString", BindingFlags.Public | BindingFlags.Static);
        
        /// <summary>
        /// Information des méthodes spécifique GetResourceString pour les types enum
        /// </summary>
        private static Dictionary<Type, MethodInfo> _dicoMethodInfoEnum = new Dictionary<Type, MethodInfo>();
    }
}
