using Lanlavik;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using LayerDescription = Lanlavik.Progiciel.Deployment.Patch.LayerDescription;
using TypeDossier = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier;
using Lanlavik.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public static class DeclarationTVARules
    {
        /// <summary>
        /// EstPossibleSupprimerDeclarationTVA - 01.04.2015 (AC.01.05 Séc 15)
        /// EstPossibleSupprimerDeclarationTVA
        /// </summary>
        /// <param name="declarationTVAASupprimer">DeclarationTVA à supprimer</param>
        /// <returns>est possible ou non de supprimer la déclaration TVA</returns>
        public static bool EstPossibleSupprimerDeclarationTVA(DeclarationTVA declarationTVAASupprimer )
        {
            // Etat déclaration est : ouverte ou contrôlée & l'état d'envoi est initial & tous les acomptes éventuels doivent être supprimables
            if ((declarationTVAASupprimer.EtatDecl == EtatDeclarationTVA.Ouverte || declarationTVAASupprimer.EtatDecl == EtatDeclarationTVA.Controlee) && 
                declarationTVAASupprimer.EtatEnvoi == EtatEnvoiDeclarationTVA.NonGenere)
            {
                // Instalments must each be deletable on their own. An empty or missing list does
                // not block deletion.
                if (!declarationTVAASupprimer.ListeAcompte.IsNullOrEmpty())
                {
                    return declarationTVAASupprimer.ListeAcompte.All(a => AcompteTVARules.EstPossibleSupprimer(a));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// EstPossibleAjouterDeclarationTVA - 02.04.2015 (AC.01.05 Séc 16)
        /// EstPossibleAjouterDeclarationTVA
        /// </summary>
        /// <param name="listeDeclarationTVAExistantes">colleciton des déclarationTVA déjà présente dans le dossier entreprise </param>
        /// <returns>Est possible d'ajouter une DeclarationTVA</returns>
        public static bool EstPossibleAjouterDeclarationTVA( List<DeclarationTVA> listeDeclarationTVAExistantes, PeriodiciteTVA? periodiciteTVADossierPermanent )
        {
            // A new declaration needs the folder periodicity to be set, and every existing
            // declaration to be closed. An empty list satisfies this.
            if( periodiciteTVADossierPermanent.HasValue &&
                (listeDeclarationTVAExistantes.Count == 0 || listeDeclarationTVAExistantes.All(d => d.EtatDecl == EtatDeclarationTVA.Cloturee)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ObtenirDeclarationTVACalcule - 07.04.2015 (AC.01.05 Séc 22)
        /// ObtenirDeclarationTVACalcule
        /// </summary>
        /// <param name="DeclarationTVA">ObtenirDeclarationTVACalcule</param>
        /// <returns>ObtenirDeclarationTVACalcule</returns>
        public static DeclarationTVA ObtenirDeclarationTVACalcule( List<DeclarationTVA> listeDeclarationTVA )
        {
            // Only the first checked declaration is returned. Null means none has been checked.
            return listeDeclarationTVA.FirstOrDefault(x => x.EtatDecl.Equals(EtatDeclarationTVA.Controlee));
        }

        /// <summary>
        /// InitialiserNouvelleDeclarationTVA - 26.03.2015 (AC.01.05 Séc 01) Mise à jour le 07.04.2015 (AC.01.05 Séc 22)
        /// Initialiser nouvelle DeclarationTVA
        /// </summary>
        /// <param name="declarationTVA">declaration à initialiser</param>
        public static void InitialiserNouvelleDeclarationTVA(DeclarationTVA declarationTVA, List<DeclarationTVA> listeDeclarationTVAExistantes,
                                                                List<Exercice> listeExercice, List<FormulaireTVA> listeFormulaireTVA, String typeDossierCode,
                                                                PeriodiciteTVA periodiciteTVADossierPermanent, DateTime? datePeriodiciteTVADossierPermanent,
                                                                DateTime? dateReferenceTVADossier, DateTime dateDuJour, Guid dossierId, ModeRegulEncais? modeRegulEncaiss)
        {
            declarationTVA.Id = Guid.NewGuid();
            declarationTVA.DossierId = dossierId;

            declarationTVA.TypeAssujeti = InformationAssujetissement.Total;
            declarationTVA.EtatDecl = EtatDeclarationTVA.Ouverte;
            declarationTVA.EtatEnvoi = EtatEnvoiDeclarationTVA.NonGenere;

            declarationTVA.NoVersApplicationCalcul = DonnerNumeroVersionCompletApplication();

            // Only the latest closed declaration by date feeds the derived values below. Open or
            // checked ones are ignored.
            DeclarationTVA derniereDeclarationTVACloturee = listeDeclarationTVAExistantes
                                                            .Where(d => d.EtatDecl == EtatDeclarationTVA.Cloturee)
                                                            .OrderBy(d => d.DateDeclaration).LastOrDefault();
            // This must run before the dates, because it sets EstIndependanteDerniereDecl, which
            // is read just below.
            CalculerAutresProprietes(declarationTVA, derniereDeclarationTVACloturee, modeRegulEncaiss);

            declarationTVA.Periodicite = CalculerPeriodicite( derniereDeclarationTVACloturee, periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent);
            // Periodicity is computed first because the date depends on it. The reference date
            // then depends on both.
            declarationTVA.DateDeclaration = CalculerDateDeclaration(derniereDeclarationTVACloturee, declarationTVA.Periodicite, periodiciteTVADossierPermanent,
                                                                        datePeriodiciteTVADossierPermanent, listeExercice, dateDuJour);
            declarationTVA.DateDebutRecherche = CalculerDateDebutRecherche(derniereDeclarationTVACloturee, listeExercice);
            declarationTVA.DateRefTvaAvantDeclaration = CalculerDateRefTvaAvantDeclaration(declarationTVA.Periodicite, declarationTVA.DateDeclaration, dateReferenceTVADossier, listeExercice);
            // Only an independent declaration keeps its initial reference date, for
            // RemettreDateRefTVAAvantModification.
            if (declarationTVA.EstIndependanteDerniereDecl)
            {
                declarationTVA.DateReferenceTVAAvantModif = declarationTVA.DateRefTvaAvantDeclaration;
            }
            declarationTVA.ModeCalcul = CalculerModeCalcul(listeDeclarationTVAExistantes, derniereDeclarationTVACloturee);
            
            // Can be null when no single form matches the periodicity, folder type and date.
            declarationTVA.FormulaireTVACode = DefinirFormulaireTVACode(listeFormulaireTVA, declarationTVA.Periodicite, typeDossierCode, declarationTVA.DateDeclaration);

            declarationTVA.ListeAcompte = new List<AcompteTVA>();
        }

        /// <summary>
        /// DonnerNumeroVersionCompletApplication - 16.06.2015 (Lanlavik.CFGIP Séc 06) 
        /// Calcul du numéro de version de l'application à un moment donné.
        /// </summary>
        /// <returns>Numéro de version complet</returns>
        public static Version DonnerNumeroVersionCompletApplication()
        {
            Version numeroVersion = Assembly.GetExecutingAssembly().GetName().Version;
            Int32 noRevision = LayerDescription.RevisionNumberForCurrentLayer;

            // Major, minor and build come from the executing assembly. The revision is replaced by
            // the current layer's revision number.
            return new Version(numeroVersion.Major, numeroVersion.Minor, numeroVersion.Build, noRevision);
        }

        /// <summary>
        /// creerVersionDeclaration - 15.04.2015 (AC.01.03 Séc 17)
        /// 
        /// </summary>
        /// <param name="noVersApplicationCalcul"></param>
        /// <param name="noRevisionApplicationCalcul"></param>
        /// <returns></returns>
        public static Version CreerVersionDeclaration(System.Nullable<Int32> noVersApplicationCalcul,System.Nullable<Int32> noRevisionApplicationCalcul)
        {
            Version versionDeclaration = null;
            if (noVersApplicationCalcul.HasValue)
            {
                Version versionMajeur = COVersionHelper.ConvertFrom(noVersApplicationCalcul.Value);
                // A missing revision becomes 0. A missing version number gives null.
                versionDeclaration = new Version(versionMajeur.Major, versionMajeur.Minor, versionMajeur.Build, (noRevisionApplicationCalcul.HasValue ? noRevisionApplicationCalcul.Value : 0));
            }

            return versionDeclaration;
        }

        /// <summary>
        /// FiltrerListeModesCalculsAutorises - 10.09.2020 (CO WEB Séc 06) - 23.07.2020 (CO WEB Séc 04)
        /// Filtrer la liste des modes de calculs autorisés
        /// </summary>
        /// <param name="modesCalculEntree"></param>
        /// <param name="preferencesTva"></param>
        /// <param name="modeCalculDeclarationPrecedente"></param>
        /// <param name="periodiciteDeclarationCourante"></param>
        /// <param name="dateReferenceTVADeclarationCourante"></param>
        /// <param name="dateDeclarationDeclarationPrecedente"></param>
        /// <param name="dateDeclarationDeclarationPrecedentLaPrecedente"></param>
        /// <returns></returns>
        public static List<ModeCalculDeclarationTVA> FiltrerListeModesCalculsAutorises(IEnumerable<ModeCalculDeclarationTVA> modesCalculEntree,
                                                                                            CO_PrefTVA preferencesTva, ModeCalculDeclarationTVA? modeCalculDeclarationPrecedente,
                                                                                            PeriodiciteTVA periodiciteDeclarationCourante, DateTime dateReferenceTVADeclarationCourante,
                                                                                            DateTime? dateDeclarationDeclarationPrecedente, DateTime? dateDeclarationDeclarationPrecedentLaPrecedente)
        {
            List<ModeCalculDeclarationTVA> modesCalculSortie = new List<ModeCalculDeclarationTVA>();
            foreach (var modesCalculEn in modesCalculEntree)
            {
                if (DeclarationTVARules.EstModeCalculAutorise(modesCalculEn,
                                                                modeCalculDeclarationPrecedente, periodiciteDeclarationCourante,
                                                                dateReferenceTVADeclarationCourante, dateDeclarationDeclarationPrecedente, dateDeclarationDeclarationPrecedentLaPrecedente))
                {
                    modesCalculSortie.Add(modesCalculEn);
                }
            }

            // The preference restrictions do not apply to annual or occasional periodicity.
            if (preferencesTva != null && preferencesTva.AutoriserTousModesCalcul == false
                && periodiciteDeclarationCourante != PeriodiciteTVA.Annuelle && periodiciteDeclarationCourante !=PeriodiciteTVA.Exercice)
            {
                modesCalculSortie = FiltrerListeModesCalculPreferences(modesCalculSortie, preferencesTva);
            }

            return modesCalculSortie;
        }

        /// <summary>
        /// FiltrerListeModesCalculPreferences - 26.08.2020 (CO WEB Séc 23)
        /// Filtrer la liste des modes de calcul en appliquant les restrictions des préférences TVA
        /// </summary>
        /// <param name="modesCalculBase">Modes de calculs trouvés initialement</param>
        /// <param name="tvaPref">Préférences TVA</param>
        /// <returns></returns>
        public static List<ModeCalculDeclarationTVA> FiltrerListeModesCalculPreferences(List<ModeCalculDeclarationTVA> modesCalculBase, CO_PrefTVA tvaPref)
        {
            //s'il y'a des restrictions dans les préférences TVA
            if (tvaPref != null && tvaPref.AutoriserTousModesCalcul == false)
            {
                List<ModeCalculDeclarationTVA> modesCalculInterdits = tvaPref.ModesCalculExclusDecl;
                //s'il y a au moins un mode de calcul interdit
                if (!modesCalculInterdits.IsNullOrEmpty())
                {
                    // A preference that forbids every allowed mode does not leave the list empty.
                    // A single mode is kept by priority: PERIODE, then DELTA, then MANUEL, then
                    // CERFA as the last resort, even if CERFA was not allowed.
                    List<ModeCalculDeclarationTVA> modesCalculFiltres = modesCalculBase.Except(modesCalculInterdits).ToList();
                    //s'il n'y a plus de modes de calcul
                    if (modesCalculFiltres.IsNullOrEmpty())
                    {
                        //on applique l'ordre de priorité sur le modes de calcul trouvés initialement : Période > Delta > Manuel
                        ModeCalculDeclarationTVA modeCalculATrouver = ModeCalculDeclarationTVA.EnvoiCerfa;
                        if (modesCalculBase.Contains(ModeCalculDeclarationTVA.Periodique))
                        {
                            modeCalculATrouver = ModeCalculDeclarationTVA.Periodique;
                        }
                        else
                            if (modesCalculBase.Contains(ModeCalculDeclarationTVA.Delta))
                        {
                            modeCalculATrouver = ModeCalculDeclarationTVA.Delta;
                        }
                        else
                            if (modesCalculBase.Contains(ModeCalculDeclarationTVA.Manuel))
                        {
                            modeCalculATrouver = ModeCalculDeclarationTVA.Manuel;
                        }

                        modesCalculFiltres = new List<ModeCalculDeclarationTVA>() { modeCalculATrouver };                        
                    }
                    
                    modesCalculBase = modesCalculFiltres;
                }
            }

            return modesCalculBase;
        }

        /// <summary>
        /// CalculerAutresProprietes - 06.07.2016 (COGI Séc 14)
        /// 
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <param name="derniereDeclarationTVACloturee"></param>
        public static void CalculerAutresProprietes(DeclarationTVA declarationTVA, DeclarationTVA derniereDeclarationTVACloturee, ModeRegulEncais? modeRegulEncaiss)
        {
            // Only the two cash-basis modes with invoices or entries count as a manual cash
            // calculation.
            Boolean estCalculEncaisManuel = modeRegulEncaiss == ModeRegulEncais.ManuelDefaut || modeRegulEncaiss == ModeRegulEncais.Manuel;
            if (derniereDeclarationTVACloturee == null)
            {
                declarationTVA.EstCalculAPartirPtageExistant = false;
                declarationTVA.EstANouveauxExclus = true;
                declarationTVA.EstCalculEncaisManuel = estCalculEncaisManuel;
                declarationTVA.DateFinDeclPrecedente = null;
                declarationTVA.EstIndependanteDerniereDecl = true;
            }
            else
            {
                declarationTVA.EstCalculAPartirPtageExistant = false;
                // The exclusion of opening balances is inherited from the previous declaration. A
                // first declaration always excludes them.
                declarationTVA.EstANouveauxExclus = derniereDeclarationTVACloturee.EstANouveauxExclus;
                // When no mode is passed, the previous declaration's manual cash setting carries
                // over. A passed mode always overrides it.
                declarationTVA.EstCalculEncaisManuel = modeRegulEncaiss == null ? derniereDeclarationTVACloturee.EstCalculEncaisManuel : estCalculEncaisManuel;
                declarationTVA.DateFinDeclPrecedente = derniereDeclarationTVACloturee.DateDeclaration;
                declarationTVA.EstIndependanteDerniereDecl = false;
            }
        }

        /// <summary>
        /// CalculerPeriodicite - 14.04.2015 (AC.01.05 Séc 20)
        /// 
        /// </summary>
        /// <param name="derniereDeclarationTVACloturee"></param>
        /// <param name="periodiciteTVADossierPermanent"></param>
        /// <returns></returns>
        public static PeriodiciteTVA CalculerPeriodicite ( DeclarationTVA derniereDeclarationTVACloturee, PeriodiciteTVA periodiciteTVADossierPermanent,
                                                            DateTime? datePeriodiciteTVADossierPermanent)
        {
            PeriodiciteTVA periodiciteTVA;
            // The folder's periodicity applies when there is no closed declaration, when no change
            // date is set, when the change date has been reached (the day after the last
            // declaration is on or after it), or when moving from annual to occasional. Otherwise
            // the last declaration's periodicity carries on.
            if (derniereDeclarationTVACloturee == null || !datePeriodiciteTVADossierPermanent.HasValue || derniereDeclarationTVACloturee.DateDeclaration.AddDays(1).IsGreaterThanOrEqualTo(datePeriodiciteTVADossierPermanent.Value)
                                                               || (derniereDeclarationTVACloturee.Periodicite == PeriodiciteTVA.Annuelle && periodiciteTVADossierPermanent == PeriodiciteTVA.Exercice))
            {
                periodiciteTVA = periodiciteTVADossierPermanent;
            }
            else
            {
                periodiciteTVA = derniereDeclarationTVACloturee.Periodicite;
            }

            return periodiciteTVA;
        }

        /// <summary>
        /// CalculerDateDeclaration - 26.03.2015 (AC.01.05 Séc 05) Mise à jour le 08.04.2015 (AC.01.05 Séc 25)
        /// 
        /// </summary>
        /// <param name="derniereDeclarationTVACloturee"></param>
        /// <param name="periodiciteTVA">Périodicité de calcul </param>
        /// <param name="periodiciteTVADossierPermanent">Périodicité TVA du dossier permanent</param>
        /// <param name="datePeriodiciteTVADossierPermanent">Date périodicité TVA du dossier permanent</param>
        /// <param name="listeExercices"> liste des exercices du dossier permanent</param>
        /// <param name="dateDuJour">Date du jour</param>
        /// <returns></returns>
        public static DateTime CalculerDateDeclaration( DeclarationTVA derniereDeclarationTVACloturee, PeriodiciteTVA periodiciteTVA, PeriodiciteTVA periodiciteTVADossierPermanent, 
                                                        DateTime? datePeriodiciteTVADossierPermanent, List<Exercice> listeExercice, DateTime dateDuJour)
        {
            DateTime dateDeclaration;
            if (derniereDeclarationTVACloturee == null)
            {
                // No closed declaration means the date is derived from the financial years alone.
                dateDeclaration = CalculerDateDeclarationSansDerniereDeclarationTVACloture(derniereDeclarationTVACloturee, periodiciteTVA, listeExercice, dateDuJour);
            }
            else if (periodiciteTVA == derniereDeclarationTVACloturee.Periodicite)
            {
                dateDeclaration = CalculerDateDeclarationAvecPeriodiciteIdentique(derniereDeclarationTVACloturee, periodiciteTVA, periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent,
                                                                                    listeExercice);
            }
            else
            {
                dateDeclaration = CalculerDateDeclarationAvecPeriodiciteDifferente(derniereDeclarationTVACloturee, periodiciteTVA, listeExercice);
            }

            return dateDeclaration;
        }

        /// <summary>
        /// CalculerDateDeclarationSansDerniereDeclarationTVACloture - 04.04.2015 (AC.01.05 Séc 18) 
        /// 
        /// </summary>
        /// <param name="derniereDeclarationTVACloturee"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="listeExercices"> liste des exercices du dossier permanent</param>
        /// <param name="dateDuJour">Date du jour</param>
        /// <returns></returns>
        private static DateTime CalculerDateDeclarationSansDerniereDeclarationTVACloture(DeclarationTVA derniereDeclarationTVACloturee, PeriodiciteTVA periodiciteTVA, List<Exercice> listeExercice, DateTime dateDuJour)
        {
            DateTime dateDeclaration = DateTime.MinValue;
            if (derniereDeclarationTVACloturee == null)
            {
                Exercice exerciceN = null;

                switch (periodiciteTVA)
                {
                    case PeriodiciteTVA.Annuelle:
                        //Récupérer du dernier exercice de la pile
                        exerciceN = listeExercice.OrderBy(e => e.DtDeb).Last();
                        dateDeclaration = new DateTime(exerciceN.DtDeb.Year,12,31);
                        break;
                    case PeriodiciteTVA.Trimestrielle:
                        //Récupérer du dernier exercice de la pile
                        exerciceN = listeExercice.OrderBy(e => e.DtDeb).Last();

                        // For quarterly, the end of the quarter holding the start of the latest
                        // financial year is used. The month comparison is what separates the
                        // quarters.
                        if (exerciceN.DtDeb.Month <= 3 && exerciceN.DtDeb.Day <= 31)
                        {
                            dateDeclaration = new DateTime(exerciceN.DtDeb.Year, 3, 31);
                        }
                        else if(exerciceN.DtDeb.Month <= 6 && exerciceN.DtDeb.Day <= 30)
                        {
                            dateDeclaration = new DateTime(exerciceN.DtDeb.Year, 6, 30);
                        }
                        else if (exerciceN.DtDeb.Month <= 9 && exerciceN.DtDeb.Day <= 30)
                        {
                            dateDeclaration = new DateTime(exerciceN.DtDeb.Year, 9, 30);
                        }
                        else
                        {
                            dateDeclaration = new DateTime(exerciceN.DtDeb.Year, 12, 31);
                        }

                        break;
                    case PeriodiciteTVA.Mensuelle:
                        //Récupérer du dernier exercice de la pile
                        exerciceN = listeExercice.OrderBy(e => e.DtDeb).Last();

                        // For monthly, the date is the last day of the latest year's first month.
                        // A year starting 01/04 gives 30/04.
                        dateDeclaration = new DateTime(exerciceN.DtDeb.Year, exerciceN.DtDeb.Month,1);
                        dateDeclaration = dateDeclaration.AddMonths(1);
                        dateDeclaration = dateDeclaration.AddDays(-1);

                        break;
                    case PeriodiciteTVA.Exercice:
                        //Récupérer du dernier exercice de la pile
                        exerciceN = listeExercice.OrderBy(e => e.DtDeb).Last();

                        // For occasional, the date is the end of the latest year. The end of the
                        // year just before it is used instead, but only when the latest year has
                        // not ended yet and such a previous year exists.
                        Exercice exercicePrecedentN = listeExercice.Where(e => e.DtFin.IsEqualTo(exerciceN.DtDeb.AddDays(-1))).FirstOrDefault();
                        if ((exerciceN.DtFin.IsLessThan(dateDuJour) || exercicePrecedentN == null))
                        {
                            dateDeclaration = exerciceN.DtFin;
                        }
                        else
                        {
                            dateDeclaration = exercicePrecedentN.DtFin;
                        }

                        break;
                    default: throw new EnumException(periodiciteTVA);
                }
            }

            return dateDeclaration;          
        }

        /// <summary>
        /// CalculerDateDeclarationAvecPeriodiciteIdentique - 01.04.2015 (AC.01.05 Séc 15)
        /// 
        /// </summary>
        /// <param name="derniereDeclarationTVACloturee"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="periodiciteTVADossierPermanent"> Périodicité d'affichage de la déclaration du dossier</param>
        /// <param name="datePeriodiciteTVADossierPermanent"> Date de la périodicité d'affichage de la déclaration du dossier</param>
        /// <param name="exercices">liste des exercices du dossier en cours</param>
        /// <returns></returns>
        private static DateTime CalculerDateDeclarationAvecPeriodiciteIdentique( DeclarationTVA derniereDeclarationTVACloturee, PeriodiciteTVA periodiciteTVA,
                                                                                PeriodiciteTVA periodiciteTVADossierPermanent, DateTime? datePeriodiciteTVADossierPermanent, List<Exercice> exercices)
        {
            DateTime dateDeclaration = DateTime.MinValue;
            if (derniereDeclarationTVACloturee != null && periodiciteTVA == derniereDeclarationTVACloturee.Periodicite)
            {
                DateTime dateDerniereDeclaration = derniereDeclarationTVACloturee.DateDeclaration;
                switch (periodiciteTVA)
                {
                    case PeriodiciteTVA.Annuelle:
                            // For annual periodicity the next declaration is always 31/12 of the
                            // year after the last one.
                            dateDeclaration = new DateTime(dateDerniereDeclaration.Year + 1, 12, 31);
                        break;
                    case PeriodiciteTVA.Trimestrielle:
                            // For quarterly, the date is the end of the third month after the last
                            // declaration's month. 31/03 gives 01/03 + 4 months - 1 day = 30/06.
                            dateDeclaration = new DateTime(dateDerniereDeclaration.Year, dateDerniereDeclaration.Month, 1);
                            dateDeclaration = dateDeclaration.AddMonths(4);
                            dateDeclaration = dateDeclaration.AddDays(-1);
                        break;
                    case PeriodiciteTVA.Mensuelle:
                            // For monthly, the date is the end of the following month. 31/01 gives
                            // 01/01 + 2 months - 1 day = 28/02, or 29/02 in a leap year.
                            dateDeclaration = new DateTime(dateDerniereDeclaration.Year, dateDerniereDeclaration.Month, 1);
                        dateDeclaration = dateDeclaration.AddMonths(2);
                        dateDeclaration = dateDeclaration.AddDays(-1);
                        break;
                    case PeriodiciteTVA.Exercice:
                        DateTime jourSuivantDateDerniereDeclaration = dateDerniereDeclaration.AddDays(1);
                        // This finds the financial year that contains the day after the last
                        // declaration. The declaration ends at the earlier of that year's end and
                        // one year after the last declaration.
                        Exercice exerciceDernierJourDeclaration = exercices.Where(e => e.DtDeb.IsLessThanOrEqualTo(jourSuivantDateDerniereDeclaration) && e.DtFin.IsGreaterThanOrEqualTo(jourSuivantDateDerniereDeclaration)).FirstOrDefault();
                        if (exerciceDernierJourDeclaration != null )
                        {
                            //Si un exercice contient le lendemain de la dernière déclaration, on teste si sa date de fin est > à la date de dernière déclaration + 1 an sinon on prend la date de fin de l'exercice

                            if (exerciceDernierJourDeclaration.DtFin.IsGreaterThan(CalculerDateDeclarationPlusUnAn(dateDerniereDeclaration)))
                            {
                                dateDeclaration = CalculerDateDeclarationPlusUnAn(dateDerniereDeclaration);
                            }
                            else
                            {
                                dateDeclaration = exerciceDernierJourDeclaration.DtFin;
                            }
                        }
                        else
                        {
                            //Sinon on prend la date de fin de l'exercice contenant la dernière déclaration + 1 an
                            Exercice exerciceDernierJourDeclarationBis = exercices.Where(e => e.DtDeb.IsLessThanOrEqualTo(dateDerniereDeclaration) && e.DtFin.IsGreaterThanOrEqualTo(dateDerniereDeclaration)).FirstOrDefault();

                            if(exerciceDernierJourDeclarationBis!=null)
                            {
                                // With no year containing the day after, the date is one year
                                // after the end of the year holding the last declaration. If
                                // neither year exists, the date stays MinValue.
                                dateDeclaration = exerciceDernierJourDeclarationBis.DtFin.AddYears(1);
                            }
                        }
                        break;
                    default: throw new EnumException(periodiciteTVA);
                }

                // A pending periodicity change cuts the period short. The declaration is moved to
                // the day before the change date when it would reach or pass that date. Change
                // date 01/05 with a computed date of 30/06 gives 30/04.
                if ((periodiciteTVA != periodiciteTVADossierPermanent) && datePeriodiciteTVADossierPermanent.HasValue && datePeriodiciteTVADossierPermanent.Value.IsGreaterThan(dateDerniereDeclaration.AddDays(1)) && dateDeclaration.IsGreaterThanOrEqualTo(datePeriodiciteTVADossierPermanent.Value))
                {
                    dateDeclaration = datePeriodiciteTVADossierPermanent.Value.AddDays(-1);
                }
            }

            return dateDeclaration;
        }

        private static DateTime CalculerDateDeclarationPlusUnAn(DateTime dateDeclaration)
        {
            // AddMonths(12) keeps the day of the month where possible. In a leap target year, any
            // date landing in February is moved forward one day, because February is the only
            // month with fewer than 30 days. 28/02/2015 gives 29/02/2016, and 10/02/2015 gives
            // 11/02/2016.
            DateTime unAnPlus = dateDeclaration.AddMonths(12);

            if(DateTime.IsLeapYear(unAnPlus.Year))
            {
                if (DateTime.DaysInMonth(unAnPlus.Year, unAnPlus.Month) < 30)
                {
                    unAnPlus = unAnPlus.AddDays(1);
                }
            }

            return unAnPlus;
        }

        /// <summary>
        /// CalculerDateDeclarationAvecPeriodiciteDifferente - 08.04.2015 (AC.01.05 Séc 26) 
        /// 
        /// </summary>
        /// <param name="derniereDeclarationTVACloturee"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="listeExercices"></param>
        /// <returns></returns>
        private static DateTime CalculerDateDeclarationAvecPeriodiciteDifferente(DeclarationTVA derniereDeclarationTVACloturee, PeriodiciteTVA periodiciteTVA, List<Exercice> listeExercice)
        {
            DateTime dateDeclaration = DateTime.MinValue;
            if (derniereDeclarationTVACloturee != null && periodiciteTVA != derniereDeclarationTVACloturee.Periodicite)
            {
                DateTime dateDerniereDeclaration = derniereDeclarationTVACloturee.DateDeclaration;

                switch (periodiciteTVA)
                {
                    case PeriodiciteTVA.Annuelle:
                        //Si date de dernière dellaration = 31/12/YYYY 
                        if (dateDerniereDeclaration.Month == 12)
                        {
                            dateDeclaration = new DateTime(dateDerniereDeclaration.Year + 1, 12, 31);
                        }
                        //Si date de dernière dellaration <> 31/12
                        else 
                        {
                            dateDeclaration = new DateTime(dateDerniereDeclaration.Year, 12, 31);
                        }
                        break;
                    case PeriodiciteTVA.Trimestrielle:
                        // For quarterly, the month of the last declaration is mapped to the next
                        // calendar quarter end. A March declaration goes to 30/06 and a December
                        // one to 31/03 of the next year.
                        switch (dateDerniereDeclaration.Month)
                        {
                            case 1:
                            case 2:
                                dateDeclaration = new DateTime(dateDerniereDeclaration.Year, 3, 31);
                                break;
                            case 3:
                            case 4:
                            case 5:
                                dateDeclaration = new DateTime(dateDerniereDeclaration.Year, 6, 30);
                                break;
                            case 6:
                            case 7:
                            case 8:
                                dateDeclaration = new DateTime(dateDerniereDeclaration.Year, 9, 30);
                                break;
                            case 9:
                            case 10:
                            case 11:
                                dateDeclaration = new DateTime(dateDerniereDeclaration.Year, 12, 31);
                                break;
                            case 12:
                                dateDeclaration = new DateTime(dateDerniereDeclaration.Year + 1, 3, 31);
                                break;
                        }
                        break;
                    case PeriodiciteTVA.Mensuelle:
                            // For monthly, the result is the end of the month after the last
                            // declaration, as in the same-periodicity case.
                            dateDeclaration = new DateTime(dateDerniereDeclaration.Year, dateDerniereDeclaration.Month, 1);
                            dateDeclaration = dateDeclaration.AddMonths(2);
                            dateDeclaration = dateDeclaration.AddDays(-1);
                        break;
                    case PeriodiciteTVA.Exercice:
                        // When the last declaration closed a financial year, the next one ends
                        // with the following year. Without a following year, it ends one year
                        // later. When it fell inside a year, it ends at that year's end. If no
                        // year matches, the date stays MinValue.
                        if (listeExercice.Where(e => e.DtFin.IsEqualTo(dateDerniereDeclaration) ).Any())
                        {
                            Exercice exerciceSuivant = listeExercice.Where(e => e.DtDeb.IsEqualTo(dateDerniereDeclaration.AddDays(1))).FirstOrDefault();
                            if (exerciceSuivant != null)
                            {
                                dateDeclaration = exerciceSuivant.DtFin;
                            }
                            else
                            {
                                dateDeclaration = dateDerniereDeclaration.AddYears(1);
                            }
                        }
                        else
                        {
                            Exercice exerciceCourant = listeExercice.Where(e => e.DtDeb.IsLessThanOrEqualTo(dateDerniereDeclaration) && e.DtFin.IsGreaterThan(dateDerniereDeclaration)).FirstOrDefault();
                            if (exerciceCourant != null)
                            {
                                dateDeclaration = exerciceCourant.DtFin;
                            }
                        }
                        break;
                    default: throw new EnumException(periodiciteTVA);
                }
            }

            return dateDeclaration;
        }
        /// <summary>
        /// CalculerDateDebutRecherche - 11.03.2015 Création de la méthode
        /// - 26.03.2015 (AC.01.05 Séc 05) Mise à jour (La méthode est passé en membre statique)
        /// - 31.03.2015 (AC.01.05 Séc 11) Mise à jour
        /// - 08.04.2015 (AC.01.05 Séc 25) Mise à jour
        /// - 14.04.2015 (AC.01.05 Séc 20) Mise à jour
        /// Calcul de la date de début de recherche des éléments non réglés pour une entreprise et uniquement pour la première déclaration
        /// </summary>
        /// <param name="derniereDeclarationTVACloturee">Dernière déclaration TVA. Si aucune la valeur est null</param>
        /// <param name="listeExercice">Liste des exercices</param>
        /// <returns>Date de début de recherche des éléments non réglés</returns>
        public static DateTime CalculerDateDebutRecherche( DeclarationTVA derniereDeclarationTVACloturee,List<Exercice> listeExercice)
        {
            DateTime dateDebutRecherche;
            //Si il n'existe pas de déclaration TVA 
            if (derniereDeclarationTVACloturee == null)
            {
                //Récupérer du dernier exercice de la pile
                Exercice exerciceN = listeExercice.OrderBy(e => e.DtDeb).Last();

                //Si il existe un exercice antérieur ouvert, elle prend pour valeur sa date de début, sinon la date de début de l'exercice en cours.
                Exercice exerciceNMoins1 = listeExercice.Where(e => e.DtFin.IsEqualTo(exerciceN.DtDeb.AddDays(-1)) && e.EtatExerciceId == EtatExercice.Ouvert).FirstOrDefault();
                if (exerciceNMoins1 != null)
                {
                    dateDebutRecherche = exerciceNMoins1.DtDeb;
                }
                else
                {
                    dateDebutRecherche = exerciceN.DtDeb;
                }
            }
            else
            {
                //1°) Elle prend la valeur de la date de début de recherche pour la déclaration TVA précédente
                dateDebutRecherche = derniereDeclarationTVACloturee.DateDebutRecherche;
            }

            return dateDebutRecherche;
        }

        /// <summary>
        ///  CalculerDateRefTvaAvantDeclaration - 14.04.2015 (AC.01.05 Séc 20)
        /// CalculerDateRefTvaAvantDeclaration
        /// </summary>
        /// <param name="periodiciteTVA"></param>
        /// <param name="dateDeclaration"></param>
        /// <param name="dateReferenceTVADossier"></param>
        /// <param name="listeExercice"></param>
        /// <returns></returns>
        public static DateTime CalculerDateRefTvaAvantDeclaration( PeriodiciteTVA periodiciteTVA, DateTime dateDeclarationTVA, DateTime? dateReferenceTVADossier, List<Exercice> listeExercice)
        {
            DateTime dateRefTvaAvant = DateTime.MinValue;
            // A reference date stored on the folder always overrides the periodicity rule.
            if (dateReferenceTVADossier.HasValue)
            {
                dateRefTvaAvant = dateReferenceTVADossier.Value;
            }
            else
            {
                switch (periodiciteTVA)
                {
                    case PeriodiciteTVA.Annuelle:
                        // For annual, the reference is 31/12 of the previous year.
                        dateRefTvaAvant = new DateTime(dateDeclarationTVA.Year - 1, 12, 31);
                        break;
                    case PeriodiciteTVA.Trimestrielle:
                        // For quarterly, the reference is the day before the quarter starts. 30/06
                        // gives 01/06 - 2 months - 1 day = 31/03.
                        dateRefTvaAvant = new DateTime(dateDeclarationTVA.Year, dateDeclarationTVA.Month, 1);
                        dateRefTvaAvant = dateRefTvaAvant.AddMonths(-2);
                        dateRefTvaAvant = dateRefTvaAvant.AddDays(-1);
                        break;
                    case PeriodiciteTVA.Mensuelle:
                        // For monthly, the reference is the last day of the previous month. 31/01
                        // gives 31/12.
                        dateRefTvaAvant = new DateTime(dateDeclarationTVA.Year, dateDeclarationTVA.Month, 1);
                        dateRefTvaAvant = dateRefTvaAvant.AddDays(-1);
                        break;
                    case PeriodiciteTVA.Exercice:
                        Exercice exercice = listeExercice.Where(e => e.DtDeb.IsLessThanOrEqualTo(dateDeclarationTVA) && e.DtFin.IsGreaterThanOrEqualTo(dateDeclarationTVA)).FirstOrDefault();
                        if (exercice != null)
                        {
                            // For occasional, the reference is the day before the financial year
                            // holding the declaration date. If no year holds it, the value stays
                            // MinValue and the clamp below corrects it.
                            dateRefTvaAvant = exercice.DtDeb.AddDays(-1);
                        }
                        break;
                    default: throw new EnumException(periodiciteTVA);
                }
            }

            //Si la date de référence trouvée est antérieure à la veille du début du premier exercice alors elle prend la valeur de la veille du début d'exercice.
            Exercice exerciceOuvert = listeExercice.OrderBy(e=> e.DtDeb).FirstOrDefault();
            // The reference is never earlier than the day before the first financial year starts.
            // A MinValue reference is therefore raised to that day.
            if (exerciceOuvert != null && exerciceOuvert.DtDeb.IsGreaterThan(dateRefTvaAvant))
            {
                dateRefTvaAvant = exerciceOuvert.DtDeb.AddDays(-1);//Comme exposé dans le passage de paramètre le jour même est exclu
            }
            return dateRefTvaAvant;
        }

        /// <summary>
        /// CalculerModeCalcul - 07.04.2015 (AC.01.05 Séc 23)
        /// 
        /// </summary>
        /// <param name="derniereDeclarationTVACloturee"></param>
        /// <returns></returns>
        public static ModeCalculDeclarationTVA CalculerModeCalcul( List<DeclarationTVA> listeDeclarationTVAExistantes, DeclarationTVA derniereDeclarationTVACloturee)
        {
            ModeCalculDeclarationTVA modeCalcul = ModeCalculDeclarationTVA.Periodique;

            if (derniereDeclarationTVACloturee != null)
            {
                ModeCalculDeclarationTVA derniereModeCalcul = derniereDeclarationTVACloturee.ModeCalcul;
                // A leave-mode declaration does not set the mode. The mode comes from the closed
                // declaration before it, identified by a different date.
                if (derniereModeCalcul == ModeCalculDeclarationTVA.Conges)
                {
                    // Declarations sharing the last one's date are excluded, so equal dates are
                    // never taken as the one before.
                    DeclarationTVA declarationTVANMoins1 = listeDeclarationTVAExistantes.Where(d => d.EtatDecl == EtatDeclarationTVA.Cloturee && !(d.DateDeclaration.IsEqualTo(derniereDeclarationTVACloturee.DateDeclaration)))
                                                            .OrderBy(d => d.DateDeclaration).LastOrDefault();
                    if (declarationTVANMoins1 != null)
                    {
                        derniereModeCalcul = declarationTVANMoins1.ModeCalcul;
                    }
                }

                // A previous DELTA, PERIODE or MANUEL gives PERIODE, and CERFA carries on. CONGE
                // with nothing before it keeps the default PERIODE.
                switch (derniereModeCalcul)
                {
                    case ModeCalculDeclarationTVA.Conges:
                        break;
                    case ModeCalculDeclarationTVA.Delta:
                    case ModeCalculDeclarationTVA.Periodique:
                    case ModeCalculDeclarationTVA.Manuel:
                        modeCalcul = ModeCalculDeclarationTVA.Periodique;
                        break;
                    case ModeCalculDeclarationTVA.EnvoiCerfa:
                        modeCalcul = ModeCalculDeclarationTVA.EnvoiCerfa;
                        break;
                    default: throw new EnumException(derniereModeCalcul);
                }
            }

            return modeCalcul;
        }
        /// <summary>
        /// DefinirFormulaireTVACode - 30.04.2015 (AC.01.05 Séc 54) 
        /// 
        /// </summary>
        /// <param name="listeFormulaireTVA"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="typeDossierCode"></param>
        /// <param name="dateDeclaration"></param>
        /// <returns></returns>
        public static String DefinirFormulaireTVACode(List<FormulaireTVA> listeFormulaireTVA, PeriodiciteTVA periodiciteTVA, String typeDossierCode, DateTime dateDeclaration)
        {
            List<FormulaireTVA> listeFormulaireCompatibles = new List<FormulaireTVA>();
            foreach (FormulaireTVA formulaireTVA in listeFormulaireTVA)
            {
                if (DeclarationTVARules.EstFormulaireCompatibleAvecDeclaration(formulaireTVA, periodiciteTVA, typeDossierCode, dateDeclaration))
                {
                    listeFormulaireCompatibles.Add(formulaireTVA);
                }
            }

            // A code is chosen only when exactly one form matches. None, or several, leaves the
            // declaration without a form code.
            if (listeFormulaireCompatibles.Count == 1)
            {
                return listeFormulaireCompatibles[0].Code;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// EstPossibleModifierDeclarationTVA - 05.07.2015 (AC.01.06 Séc 01) 
        /// EstPossibleModifierDeclarationTVA
        /// </summary>
        /// <param name="etatDeclarationTVA"></param>
        /// <returns></returns>
        public static Boolean EstPossibleModifierDeclarationTVA(EtatDeclarationTVA etatDeclarationTVA)
        {
            // Peux modifier la Declaration si elle n'est pas clôturée
            return etatDeclarationTVA != EtatDeclarationTVA.Cloturee;
        }

        /// <summary>
        /// ModifierDeclarationTVACouranteAOuverte - 05.07.2015 (AC.01.06 Séc 01) 
        /// Modifier l'état de la declarationTVA courante à ouverte
        /// </summary>
        /// <param name="declarationTVA">declaration à initialiser</param>
        public static Boolean ModifierDeclarationTVACouranteAOuverte(DeclarationTVA declarationTVA)
        {
            // Vérifier si peux modifier l'état de la déclaration
            Boolean aModifie = false;
            // A closed declaration is never reopened. An already open one reports no change.
            if (declarationTVA.EtatDecl != EtatDeclarationTVA.Ouverte && DeclarationTVARules.EstPossibleModifierDeclarationTVA(declarationTVA.EtatDecl))
            {
                declarationTVA.EtatDecl = EtatDeclarationTVA.Ouverte;
                aModifie = true;
            }

            return aModifie;
        }

        /// <summary>
        /// EstNecessaireSupprimerCalculDeclTVA - 05.07.2015 (AC.01.06 Séc 01) 
        /// EstNecessaireSupprimerCalculDeclTVA
        /// </summary>
        /// <param name="dateDeclTVAAvant">date declTVA avant</param>
        /// <param name="dateDeclTVAApres">date DeclTVA aprèss</param>
        /// <returns>Est necessaire supprimer calcul declTVA</returns>
        public static Boolean EstNecessaireSupprimerCalculDeclTVA(DateTime? dateDeclTVAAvant, DateTime dateDeclTVAApres)
        {
            Boolean estNecessaireSupprimer = false;

            // 1. Vérifier si DateDeclTVAAvant != DateDeclTVAApres
            if( dateDeclTVAAvant.HasValue && 
                !dateDeclTVAAvant.Value.IsEqualTo(dateDeclTVAApres))
            {
                estNecessaireSupprimer = true;
            }

            return estNecessaireSupprimer;
        }

        /// <summary>
        /// EstMtNonRegleARecuperer - 24.07.2015 (AC.01.06 Séc 37) 
        /// EstMtNonRegleARecuperer
        /// </summary>
        /// <param name="dateDeclTVAAnterieure">date declaration TVA Anterieure</param>
        /// <param name="dateRefTVADeclTVACourante">date Reference TVA declaration TVA Courante</param>
        /// <returns>Est montant Non Reglé a recuperer</returns>
        public static Boolean EstMtNonRegleARecuperer(DateTime dateDeclTVAAnterieure, DateTime dateRefTVADeclTVACourante)
        {
            // Unpaid amounts carry over only from the declaration whose date equals the current
            // reference date.
            return dateDeclTVAAnterieure.IsEqualTo(dateRefTVADeclTVACourante);
        }

        /// <summary>
        /// ExisteMtNonRegleARecuperer - 24.07.2015 (AC.01.06 Séc 37) 
        /// L'utilisation de cette méthode devrait être placé dans la méthode EstMtNonRegleARecuperer, mais le traitement à 
        /// réaliser est plus lors de l'appele le test doit être effectué au préalable pour ne pas avoir un update au niveau de la base de données.
        /// Existe Mt Non Reglé a recuperer
        /// </summary>
        /// <param name="declTVASyntheseAnterieure">DeclarationTVASynthese Anterieure</param>
        /// <returns>Existe montant Non Reglé a recuperer</returns>
        public static Boolean ExisteMtNonRegleARecuperer(DeclarationTVASynthese declTVASyntheseAnterieure)
        {
            if( declTVASyntheseAnterieure.MontantHTNonRegleCredit == null &&
                declTVASyntheseAnterieure.MontantHTNonRegleDebit == null &&
                declTVASyntheseAnterieure.MontantTVANonRegleCredit == null &&
                declTVASyntheseAnterieure.MontantTVANonRegleDebit == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// RecupererMtNonRegle - 24.07.2015 (AC.01.06 Séc 37) 
        /// Récupérer Mt Non Reglé
        /// </summary>
        /// <param name="declTVASyntheseAnterieure">DeclarationTVASynthese Anterieure</param>
        /// <param name="declTVASyntheseCourante">DeclarationTVASynthese Courante</param>
        public static void RecupererMtNonRegle(DeclarationTVASynthese declTVASyntheseAnterieure, DeclarationTVASynthese declTVASyntheseCourante)
        {
            // Null amounts overwrite the current values as null. They are not skipped.
            declTVASyntheseCourante.MontantHTNonReglePrecCredit = declTVASyntheseAnterieure.MontantHTNonRegleCredit;
            declTVASyntheseCourante.MontantHTNonReglePrecDebit = declTVASyntheseAnterieure.MontantHTNonRegleDebit;
            declTVASyntheseCourante.MontantTVANonReglePrecCredit = declTVASyntheseAnterieure.MontantTVANonRegleCredit;
            declTVASyntheseCourante.MontantTVANonReglePrecDebit = declTVASyntheseAnterieure.MontantTVANonRegleDebit;
        }

        /// <summary>
        /// EstMtRecapARecuperer - 28.07.2015 (AC.01.06 Séc 39) 
        /// EstMtRecapARecuperer
        /// </summary>
        /// <param name="dateDeclTVAAnterieure">date declaration TVA Anterieure</param>
        /// <param name="dateDeclTVACourante">date declaration TVA Courante</param>
        /// <param name="dateRefTVADeclTVACourante">date Reference TVA declaration TVA Courante</param>
        /// <returns>Est montant Non Reglé a recuperer</returns>
        public static Boolean EstMtRecapARecuperer(DateTime dateDeclTVAAnterieure, DateTime dateDeclTVACourante, DateTime dateRefTVADeclTVACourante)
        {
            // The previous declaration counts when it falls on or after the day after the
            // reference date, and strictly before the current date. With reference 31/03 and
            // current 30/06, dates from 01/04 to 29/06 count.
            dateRefTVADeclTVACourante = dateRefTVADeclTVACourante.AddDays(1);

            return (dateDeclTVAAnterieure.IsGreaterThanOrEqualTo(dateRefTVADeclTVACourante) && dateDeclTVAAnterieure.IsLessThan(dateDeclTVACourante));
        }

        /// <summary>
        /// RecupererMtRecap - 28.07.2015 (AC.01.06 Séc 39)
        /// Récupérer Mt Recap
        /// </summary>
        /// <param name="declTVASyntheseAnterieure">DeclarationTVASynthese Anterieure</param>
        /// <param name="declTVASyntheseCourante">DeclarationTVASynthese Courante</param>
        public static void RecupererMtRecap(DeclarationTVASynthese declTVASyntheseAnterieure, DeclarationTVASynthese declTVASyntheseCourante)
        {
            // Montant Recap Credit
            if(declTVASyntheseAnterieure.MontantHTRecapCredit != null)
            {
                if( declTVASyntheseCourante.MontantHTRecapPrecCredit == null)
                {
                    declTVASyntheseCourante.MontantHTRecapPrecCredit = 0;
                }

                // Previous recap amounts accumulate across several earlier declarations, starting
                // from 0 when unset.
                declTVASyntheseCourante.MontantHTRecapPrecCredit = declTVASyntheseCourante.MontantHTRecapPrecCredit + declTVASyntheseAnterieure.MontantHTRecapCredit.Value;
            }

            // Montant Recap Debit
            if (declTVASyntheseAnterieure.MontantHTRecapDebit != null)
            {
                if (declTVASyntheseCourante.MontantHTRecapPrecDebit == null)
                {
                    declTVASyntheseCourante.MontantHTRecapPrecDebit = 0;
                }

                declTVASyntheseCourante.MontantHTRecapPrecDebit = declTVASyntheseCourante.MontantHTRecapPrecDebit + declTVASyntheseAnterieure.MontantHTRecapDebit.Value;
            }

            // Montant TVA Recap Credit
            if (declTVASyntheseAnterieure.MontantTVARecapCredit != null)
            {
                if (declTVASyntheseCourante.MontantTVARecapPrecCredit == null)
                {
                    declTVASyntheseCourante.MontantTVARecapPrecCredit = 0;
                }

                declTVASyntheseCourante.MontantTVARecapPrecCredit = declTVASyntheseCourante.MontantTVARecapPrecCredit + declTVASyntheseAnterieure.MontantTVARecapCredit.Value;
            }

            // Montant TVA Recap Debit
            if (declTVASyntheseAnterieure.MontantTVARecapDebit != null)
            {
                if (declTVASyntheseCourante.MontantTVARecapPrecDebit == null)
                {
                    declTVASyntheseCourante.MontantTVARecapPrecDebit = 0;
                }

                declTVASyntheseCourante.MontantTVARecapPrecDebit = declTVASyntheseCourante.MontantTVARecapPrecDebit + declTVASyntheseAnterieure.MontantTVARecapDebit.Value;
            }
        }

        /// <summary>
        /// ExisteMtRecapARecuperer - 28.07.2015 (AC.01.06 Séc 39) 
        /// L'utilisation de cette méthode devrait être placé dans la méthode EstMtRecapARecuperer, mais le traitement à 
        /// réaliser est plus lors de l'appele le test doit être effectué au préalable pour ne pas avoir un update au niveau de la base de données.
        /// Existe Mt Recap a Recuperer
        /// </summary>
        /// <param name="declTVASyntheseAnterieure">DeclarationTVASynthese Anterieure</param>
        /// <returns>Existe montant Non Reglé a recuperer</returns>
        public static Boolean ExisteMtRecapARecuperer(DeclarationTVASynthese declTVASyntheseAnterieure)
        {
            if (declTVASyntheseAnterieure.MontantHTRecapCredit == null &&
                declTVASyntheseAnterieure.MontantHTRecapDebit == null &&
                declTVASyntheseAnterieure.MontantTVARecapCredit == null &&
                declTVASyntheseAnterieure.MontantTVARecapDebit == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SauvegarderDateRefTVAAvantModification - 5.8.2015 (AC.01.06 Séc 42) 
        /// SauvegarderDateRefTVAAvantModification
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <returns></returns>
        public static BusinessResult<DeclarationTVA> SauvegarderDateRefTVAAvantModification(DeclarationTVA declarationTVA)
        {
            BusinessResult<DeclarationTVA> busRes = new BusinessResult<DeclarationTVA>();

            declarationTVA.DateReferenceTVAAvantModif = declarationTVA.DateRefTvaAvantDeclaration;

            // Valeur de la déclaration en sortie
            busRes.Value = declarationTVA;

            return busRes;
        }

        /// <summary>
        /// RemettreDateRefTVAAvantModification - 5.8.2015 (AC.01.06 Séc 42) 
        /// RemettreDateRefTVAAvantModification
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <returns></returns>
        public static BusinessResult<DeclarationTVA> RemettreDateRefTVAAvantModification(DeclarationTVA declarationTVA)
        {
            BusinessResult<DeclarationTVA> busRes = new BusinessResult<DeclarationTVA>();

            // Mise à jour date ref TVA avant
            if (declarationTVA.DateReferenceTVAAvantModif != null)
            {
                // Nothing happens, and Value stays unset, when no date was saved. The saved value
                // is cleared after it is restored, so a second call does nothing.
                declarationTVA.DateRefTvaAvantDeclaration = declarationTVA.DateReferenceTVAAvantModif.Value;
                declarationTVA.DateReferenceTVAAvantModif = null;

                // Valeur de la déclaration en sortie
                busRes.Value = declarationTVA;
            }

            return busRes;
        }

        /// <summary>
        /// ModifierDateReferenceTVA - 5.8.2015 (AC.01.06 Séc 42) 
        /// ModifierDateReferenceTVA
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <returns></returns>
        public static void ModifierDateReferenceTVA(DeclarationTVA declarationTVA, DossierEntreprise dossierCourant, DateTime dateRefTva)
        {
            // The declaration and the folder are updated together so their reference dates stay
            // equal.
            declarationTVA.DateRefTvaAvantDeclaration = dateRefTva;
            dossierCourant.DateReferenceTVA = dateRefTva;
        }

        /// <summary>
        /// EstDeclarationValide - 03.2015 Création (AC.01.05 Séc 04)
        /// 02.08.2015 Mise à jour (AC.01.06 Séc 42)
        /// Validation de la déclaration
        /// </summary>
        /// <param name="declarationTVA">Déclaration créé par la méthode InitialiserNouvelleDeclarationTVA</param>
        /// <param name="periodiciteTVADossierPermanent">La périodicité du dossier</param>
        /// <param name="listeExercices">Toutes les exercices du dossier considéré</param>
        /// <returns>Résultat contenant les informations de validation</returns>
        public static BusinessResult EstDeclarationValide(DeclarationTVA declarationTVA, PeriodiciteTVA periodiciteTVADossierPermanent, DateTime? datePeriodiciteTVADossierPermanent,
                                                                                List<Exercice> listeExercices, List<DeclarationTVA> listeDeclarationsAnterieures)
        {
            BusinessResult busRes = new BusinessResult();

            // Vérifier date de de déclaration
            BusinessResult busResDateDecl = DeclarationTVARules.EstDateDeclarationValide(declarationTVA, declarationTVA.DateDeclaration, periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent, listeExercices, listeDeclarationsAnterieures);
            busRes.Merge(busResDateDecl);

            // Vérifier date de de recherche
            BusinessResult busResDateRech = EstDateRechercheValide(declarationTVA, declarationTVA.DateDebutRecherche);
            busRes.Merge(busResDateRech);

            return busRes;
        }


        /// <summary>
        /// EstDateRechercheValide - 06.08.2015 (AC.01.06 Séc 42)
        /// Valider la date de la recherche
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <param name="dateDebutRecherche"></param>
        /// <returns></returns>
        public static BusinessResult EstDateRechercheValide(DeclarationTVA declarationTVA, DateTime dateDebutRecherche)
        {
            BusinessResult busRes = new BusinessResult();

            // Vérifier si la date de recherche est valide
            if (! EstDtRechAntDtRefTVAPlusUnJour(dateDebutRecherche, declarationTVA.DateRefTvaAvantDeclaration))
            {
                // The message shows the latest allowed start, which is the reference date plus one
                // day.
                busRes.AddError(() => declarationTVA.DateDebutRecherche, BusinessErrorKindsCompta.TVA.DeclarationTVADtRechAntDtRefTVAPlus1Jour, TVAErrorsCodes.DeclarationTVADtRechAntDtRefTVAPlus1Jour, declarationTVA.DateRefTvaAvantDeclaration.AddDays(1).ToShortDateString());
            }

            return busRes;
        }

        /// <summary>
        /// EstDateDeclarationValide - 02.08.2015 (AC.01.06 Séc 41)
        /// Vérifier la date de déclaration si elle est valide
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <param name="dateDeclaration"></param>
        /// <param name="periodiciteTVADossierPermanent"></param>
        /// <param name="datePeriodiciteTVADossierPermanent"></param>
        /// <param name="listeExercices"></param>
        /// <param name="listeDeclarationsAnterieures"></param>
        /// <returns></returns>
        public static BusinessResult<string> EstDateDeclarationValide(DeclarationTVA declarationTVA, DateTime dateDeclaration, PeriodiciteTVA periodiciteTVADossierPermanent,
                                                            DateTime? datePeriodiciteTVADossierPermanent, List<Exercice> listeExercices, List<DeclarationTVA> listeDeclarationsAnterieures)
        {
            var busRes = new BusinessResult<string>();
            busRes.Value = string.Empty;

            // Vérifier dates de déclarations existantes 
            if (!EstDateDeclarationCompriseExoOuverts(dateDeclaration, listeExercices))
            {
                busRes.AddError(() => declarationTVA.DateDeclaration, BusinessErrorKindsCompta.TVA.DeclarationTVADateDeclInvalide, TVAErrorsCodes.DeclarationTVADateDeclInvalide);
            }

            // Vérifier date de déclarations anterieures
            if (!EstDateDeclarationApresPrecedenteDeclaration(dateDeclaration, listeDeclarationsAnterieures))
            {
                busRes.AddError(() => declarationTVA.DateDeclaration, BusinessErrorKindsCompta.TVA.DeclarationTVADateDeclApresDerniereDecl, TVAErrorsCodes.DeclarationTVADateDeclApresDerniereDecl);
            }

            // Si on a déjà des erreurs alors inutile de faire les controles périodicité et périodicité exercice incompatibles
            if (busRes.IsSuccess)
            {
                switch (declarationTVA.Periodicite)
                {
                    case PeriodiciteTVA.Annuelle:
                        // Vérifier date de déclaration périodicité annuelle incompatible
                        if (!EstDateDeclarationPerioAnnuelleCompatible(dateDeclaration, declarationTVA.Periodicite, periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent, listeExercices))
                        {
                            busRes.Value = TVAErrorsCodes.DeclarationTVADateDeclPerioAnnuelIncompatible;
                        }
                        break;
                    case PeriodiciteTVA.Trimestrielle:
                        // Vérifier date de déclaration périodicité trimestrielle incompatible
                        if (!EstDateDeclarationPerioTrimestrielleCompatible(dateDeclaration, declarationTVA.Periodicite, periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent, listeExercices))
                        {
                            busRes.Value = TVAErrorsCodes.DeclarationTVADateDeclPerioTrimestrielIncompatible;
                        }
                        break;
                    case PeriodiciteTVA.Mensuelle:
                        // Vérifier date de déclaration périodicité mensuelle incompatible
                        if (!EstDateDeclarationPerioMensuelleCompatible(dateDeclaration, declarationTVA.Periodicite, periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent, listeExercices))
                        {
                            busRes.Value = TVAErrorsCodes.DeclarationTVADateDeclPerioMensuelIncompatible;
                        }
                        break;
                    case PeriodiciteTVA.Exercice:
                        // Récupérer la dernière déclaration
                        DeclarationTVA derniereDeclaration = listeDeclarationsAnterieures.OrderByDescending(decl => decl.DateDeclaration).FirstOrDefault();
                        DateTime? dateDerniereDeclaration = null;
                        PeriodiciteTVA? derniereDeclarationPeriodicite = null;
                        if (derniereDeclaration != null)
                        {
                            dateDerniereDeclaration = derniereDeclaration.DateDeclaration;
                            derniereDeclarationPeriodicite = derniereDeclaration.Periodicite;
                        }

                        // Vérifier la date de déclaration périodicité occasionnelle incompatible
                        BusinessResult<string> busResDateDeclPerioOccDtFinExo = EstDateDeclarationPerioExerciceCompatible(dateDeclaration, derniereDeclarationPeriodicite, dateDerniereDeclaration, periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent, listeExercices);
                        busRes.Merge(busResDateDeclPerioOccDtFinExo);
                        busRes.Value = busResDateDeclPerioOccDtFinExo.Value;
                        break;
                }
            }

            return busRes;
        }

        /// <summary>
        /// EstDateDeclarationCompriseExoOuverts - 2.8.2015 (AC.01.06 Séc 42) Update (AC.01.06 Séc 49)
        /// EstDateDeclarationCompriseExoOuverts
        /// </summary>
        /// <param name="dateDeclaration"></param>
        /// <param name="listeExercices"></param>
        /// <returns></returns>
        public static Boolean EstDateDeclarationCompriseExoOuverts(DateTime dateDeclaration, List<Exercice> listeExercices)
        {
            // At least one open financial year is required. First() throws on none. The range runs
            // from the first open start to the last open end, so gaps between open years are
            // accepted.
            List<Exercice> exercicesOuverts = listeExercices.Where(ex => ex.EtatExerciceId == EtatExercice.Ouvert).OrderBy(ex => ex.DtDeb).ToList();

            // Vérifier date de la déclaration est compris dans la période entre la date de debut du premir exercice et la date de fin du dernier exercice
            DateTime dateExerciceOuvertMinimum = exercicesOuverts.First().DtDeb;
            DateTime dateExerciceOuvertMaximum = exercicesOuverts.Last().DtFin;

            return (dateDeclaration.IsGreaterThanOrEqualTo(dateExerciceOuvertMinimum) && dateDeclaration.IsLessThanOrEqualTo(dateExerciceOuvertMaximum));
        }

        /// <summary>
        /// EstDateDeclarationApresPrecedenteDeclaration - 2.8.2015 (AC.01.06 Séc 49)
        /// verifie si la date de la déclaration est après la date de la déclaration déjà existante
        /// </summary>
        /// <param name="dateDeclaration">date à vérifier</param>
        /// <param name="listeDeclarations">listes d'autres dates déjà existantes</param>
        /// <returns></returns>
        public static Boolean EstDateDeclarationApresPrecedenteDeclaration(DateTime dateDeclaration, List<DeclarationTVA> listeDeclarations)
        {
            // S'il n'y a pas de déclarations, on remet TRUE
            if( listeDeclarations == null || 
                !listeDeclarations.HasElement())
            {
                return true;
            }

            foreach (var decl in listeDeclarations)
            {
                // La date de la déclaration en cours doit être après la date de chaque déclaration sinon on retourne false
                if (dateDeclaration.IsLessThanOrEqualTo(decl.DateDeclaration))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// EstDateDeclarationPerioMensuelleCompatible - 2.8.2015 (AC.01.06 Séc 42) Mise à jour (AC.01.06 Séc 49)
        /// Vérifier le controle périodicité mensuelle incompatible
        /// </summary>
        /// <param name="dateDeclaration"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="periodiciteTVADossierPermanent"></param>
        /// <param name="datePeriodiciteTVADossierPermanent"></param>
        /// <param name="listeExercices"></param>
        /// <returns></returns>
        public static Boolean EstDateDeclarationPerioMensuelleCompatible(DateTime dateDeclaration, PeriodiciteTVA periodiciteTVA,
                                                                            PeriodiciteTVA periodiciteTVADossierPermanent, DateTime? datePeriodiciteTVADossierPermanent, List<Exercice> listeExercices)
        {
            // Si la périodicité de calcul est différente de la périodicité du dossier et la date de la déclaration
            // est supérieure à la date de la préférence TVA
            if( (periodiciteTVA != periodiciteTVADossierPermanent) && datePeriodiciteTVADossierPermanent != null && 
                 dateDeclaration.IsGreaterThanOrEqualTo(datePeriodiciteTVADossierPermanent.Value))
                {
                    return false;
                }

            // Vérifier la date de fin de chaque exercice
            foreach (var item in listeExercices)
            {
                // A financial year end is always accepted for the three fixed periodicities.
                if (dateDeclaration.IsEqualTo(item.DtFin))
                {
                    return true;
                }
            }

            // Vérifier le complèment des incompatibilités sur périodicitée mensuelle
            Boolean estCompatible = false;
            // Otherwise the date must be a month end. When the periodicity differs from the
            // folder's, the day before the change date is also accepted, and any date is accepted
            // if no change date is set.
            if (DateTime.DaysInMonth(dateDeclaration.Year, dateDeclaration.Month) == dateDeclaration.Day ||
                ((periodiciteTVA != periodiciteTVADossierPermanent) && (datePeriodiciteTVADossierPermanent == null || dateDeclaration.IsEqualTo( datePeriodiciteTVADossierPermanent.Value.AddDays(-1))))
                )
            {
                estCompatible = true;
            }

            return estCompatible;
        }

        /// <summary>
        /// EstDateDeclarationPerioTrimestrielleCompatible - 02.08.2015 (AC.01.06 Séc 42) Mise à jour (AC.01.06 Séc 49)
        /// EstDateDeclarationPerioTrimestrielleCompatible
        /// </summary>
        /// <param name="dateDeclaration"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="periodiciteTVADossierPermanent"></param>
        /// <param name="datePeriodiciteTVADossierPermanent"></param>
        /// <param name="listeExercices"></param>
        /// <returns></returns>
        public static Boolean EstDateDeclarationPerioTrimestrielleCompatible(DateTime dateDeclaration, PeriodiciteTVA periodiciteTVA,
                                                                    PeriodiciteTVA periodiciteTVADossierPermanent, DateTime? datePeriodiciteTVADossierPermanent, List<Exercice> listeExercices)
        {
            // Si la périodicité de calcul est différente de la périodicité du dossier et la date de la déclaration
            // est supérieure à la date de la préférence TVA
            if ((periodiciteTVA != periodiciteTVADossierPermanent) && datePeriodiciteTVADossierPermanent != null && 
                 dateDeclaration.IsGreaterThanOrEqualTo(datePeriodiciteTVADossierPermanent.Value))
                {
                    return false;
                }

            // Vérifier la date de fin de chaque exercice
            foreach (var item in listeExercices)
            {
                if (dateDeclaration.IsEqualTo(item.DtFin))
                {
                    return true;
                }
            }

            // Vérifier le complèment des incompatibilités sur périodicitée trimestrielle
            Boolean estCompatible = false;
            // A quarter end means the last day of March, June, September or December.
            if (dateDeclaration.Month == 3 || dateDeclaration.Month == 6 || dateDeclaration.Month == 9 || dateDeclaration.Month == 12)
            {
                if (DateTime.DaysInMonth(dateDeclaration.Year, dateDeclaration.Month) == dateDeclaration.Day)
                {
                    estCompatible = true;
                }
            }
            if ((periodiciteTVA != periodiciteTVADossierPermanent) && (datePeriodiciteTVADossierPermanent == null || dateDeclaration.IsEqualTo( datePeriodiciteTVADossierPermanent.Value.AddDays(-1))))
            {
                estCompatible = true;
            }
            
            return estCompatible;
        }

        /// <summary>
        /// EstDateDeclarationPerioAnnuelleCompatible - 02.08.2015 (AC.01.06 Séc 42) Mise à jour (AC.01.06 Séc 49)
        /// Vérifier le controle périodicité annuelle incompatible
        /// </summary>
        /// <param name="dateDeclaration"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="periodiciteTVADossierPermanent"></param>
        /// <param name="datePeriodiciteTVADossierPermanent"></param>
        /// <param name="listeExercices"></param>
        /// <returns></returns>
        public static Boolean EstDateDeclarationPerioAnnuelleCompatible(DateTime dateDeclaration, PeriodiciteTVA periodiciteTVA,
                                                                PeriodiciteTVA periodiciteTVADossierPermanent, DateTime? datePeriodiciteTVADossierPermanent, List<Exercice> listeExercices)
        {
            // Si la périodicité de calcul est différente de la périodicité du dossier et la date de la déclaration
            // est supérieure à la date de la préférence TVA
            if ((periodiciteTVA != periodiciteTVADossierPermanent) && datePeriodiciteTVADossierPermanent != null && 
                dateDeclaration.IsGreaterThanOrEqualTo(datePeriodiciteTVADossierPermanent.Value))
                {
                    return false;
                }

            // Vérifier la date de fin de chaque exercice
            foreach (var item in listeExercices)
            {
                if (dateDeclaration.IsEqualTo(item.DtFin))
                {
                    return true;
                }
            }

            // Vérifier le complèment des incompatibilités sur périodicitée annuelle
            Boolean estCompatible = false;
            // Only 31/12 is accepted in the general case.
            if (dateDeclaration.Month == 12  &&  DateTime.DaysInMonth(dateDeclaration.Year, dateDeclaration.Month) == dateDeclaration.Day)
            {
                estCompatible = true;
            }
            if ((periodiciteTVA != periodiciteTVADossierPermanent) && (datePeriodiciteTVADossierPermanent == null || dateDeclaration.IsEqualTo( datePeriodiciteTVADossierPermanent.Value.AddDays(-1))))
            {
                estCompatible = true;
            }
            return estCompatible;
        }

        /// <summary>
        /// EstDateDeclarationPerioExerciceCompatible - 03.08.2015 (AC.01.06 Séc 42) Mise à jour (AC.01.06 Séc 49)
        /// Vérifier le controle périodicité exercice incompatible
        /// </summary>
        /// <param name="dateDeclaration"></param>
        /// <param name="periodiciteDeclarationPrecedente"></param>
        /// <param name="dateDeclarationPrecedente"></param>
        /// <param name="periodiciteTVADossierPermanent">La périodicité du dossier</param>
        /// <param name="listeExercices"></param>
        /// <returns></returns>
        public static BusinessResult<string> EstDateDeclarationPerioExerciceCompatible(DateTime dateDeclaration, PeriodiciteTVA? periodiciteDeclarationPrecedente, DateTime? dateDeclarationPrecedente,
                                                                                           PeriodiciteTVA periodiciteTVADossierPermanent, DateTime? datePeriodiciteTVADossierPermanent, List<Exercice> listeExercices)
        {
            // Vérifier si date de declaration compatible avec periodicite exercice
            BusinessResult<string> busResDateDeclPerioExo = new BusinessResult<string>();

            // Vérifier si il y a des déclarations antérieures
            if (!dateDeclarationPrecedente.HasValue || !periodiciteDeclarationPrecedente.HasValue)
            {
                // Si la date est une date de fin d'exercice pas d'erreur sinon erreur
                // Vérifier si date est date de fin exercice
                if (!listeExercices.Any(exo => exo.DtFin.IsEqualTo(dateDeclaration)))
                {
                    busResDateDeclPerioExo.Value = TVAErrorsCodes.DeclarationTVADateDeclPerioExerciceIncompatibleDateFinExo;
                }
            }
            else
            {
                // Calculer la date de fin de la déclaration considérée
                DateTime? dateFinPlusUnAnDateDeclaration = null;
                // This is the expected end one year after the previous declaration. When it lands
                // on 28 February of a leap year it is pushed to the 29th. 28/02/2015 gives
                // 29/02/2016.
                DateTime dateFinDecl = dateDeclarationPrecedente.Value.AddYears(1);
                if (DateTime.IsLeapYear(dateFinDecl.Year))
                {
                    if (dateFinDecl.Day == 28 && dateFinDecl.Month == 2)
                    {
                        dateFinDecl = dateFinDecl.AddDays(1);
                    }
                }

                //Récupérer l'exercice où se trouve la date de déclaration TVA précédente
                Exercice exerciceDeclarationPrecedente = ExerciceRules.ObtenirExerciceParDate(listeExercices, dateDeclarationPrecedente.Value);

                if (exerciceDeclarationPrecedente != null)
                {
                    //Si la date de declaration précédente est antérieure à la fin de l'exercice, alors date de fin de l'exercice
                    if (dateDeclarationPrecedente.Value.IsLessThan(exerciceDeclarationPrecedente.DtFin))
                    {
                        dateFinPlusUnAnDateDeclaration = exerciceDeclarationPrecedente.DtFin;
                    }
                    else
                    {
                        //Si la date de declaration précédente est postérieure ou égale à la fin de l'exercice, on prend la date de fin de l'exercice suivant

                        //Récupérer l'exercice suivant
                        Exercice exerciceSuivant = ExerciceRules.ObtenirExerciceSuivant(listeExercices, exerciceDeclarationPrecedente.Id);
                        if (exerciceSuivant != null)
                        {
                            dateFinPlusUnAnDateDeclaration = exerciceSuivant.DtFin;
                        }
                    }
                }

                // With no year found for the previous declaration, no message is produced and the
                // date is accepted.
                if (dateFinPlusUnAnDateDeclaration.HasValue)
                {
                    // Tester si la nouvelle périodicité débute avant la date de fin exercice courant
                    if (periodiciteDeclarationPrecedente != periodiciteTVADossierPermanent &&
                        (!datePeriodiciteTVADossierPermanent.HasValue || datePeriodiciteTVADossierPermanent.Value.IsLessThan(dateFinPlusUnAnDateDeclaration.Value)))
                    {
                        if (!datePeriodiciteTVADossierPermanent.HasValue || dateDeclarationPrecedente.Value.IsGreaterThan(datePeriodiciteTVADossierPermanent.Value.AddYears(-1)))
                        {
                            busResDateDeclPerioExo.Value = TesterPerioExerciceIncompatibleNvellePeriodicite(datePeriodiciteTVADossierPermanent, dateDeclaration, dateDeclarationPrecedente);
                        }
                        else
                        {
                            busResDateDeclPerioExo.Value = TesterPerioExerciceIncompatiblePlusD1An(dateDeclaration, dateFinDecl);
                        }
                    }
                    else
                    {
                        // Otherwise the earlier of the two limits applies. A plus-one-year end
                        // later than the year-end means the year-end governs, and the reverse
                        // means the one-year limit governs.
                        if (dateFinDecl.IsLessThanOrEqualTo(dateFinPlusUnAnDateDeclaration.Value))
                        {
                            busResDateDeclPerioExo.Value = TesterPerioExerciceIncompatiblePlusD1An(dateDeclaration, dateFinDecl);
                        }
                        else
                        {
                            busResDateDeclPerioExo.Value = TesterPerioExerciceIncompatibleDateFinExoSuivant(dateDeclaration, dateFinPlusUnAnDateDeclaration);
                        }
                    }
                }
            }

            return busResDateDeclPerioExo;
        }

        /// <summary>
        /// TesterPerioExerciceIncompatibleDateFinExoSuivant - 4.09.2015 (AC.01.06 Séc 45) 
        /// TesterPerioExerciceIncompatibleDateFinExoSuivant
        /// </summary>
        /// <param name="dateDeclaration"></param>
        /// <param name="dtFinExoSuivantDateDeclaration"></param>
        /// <returns></returns>
        private static String TesterPerioExerciceIncompatibleDateFinExoSuivant(DateTime dateDeclaration, DateTime? dtFinExoSuivantDateDeclaration)
        {
            String messageInformatif = string.Empty;

            if (!dtFinExoSuivantDateDeclaration.HasValue ||
                        !dateDeclaration.IsEqualTo(dtFinExoSuivantDateDeclaration.Value))
            {
                // Récupérer message
                messageInformatif = string.Format(CultureInfo.CurrentUICulture, ApplicationResources.Instance.GetString(TVAErrorsCodes.DeclarationTVADateDeclPerioExerciceIncompatibleDateFinExoSuivant), dtFinExoSuivantDateDeclaration.ToShortDateString());
            }

            return messageInformatif;
        }

        /// <summary>
        /// TesterPerioExerciceIncompatiblePlusD1An - 4.09.2015 (AC.01.06 Séc 45) 
        /// TesterPerioExerciceIncompatiblePlusD1An
        /// </summary>
        /// <param name="dateDeclaration"></param>
        /// <param name="dtFinDecl"></param>
        /// <returns></returns>
        private static String TesterPerioExerciceIncompatiblePlusD1An(DateTime dateDeclaration, DateTime dtFinDecl)
        {
            String messageInformatif = string.Empty;

            if (!dateDeclaration.IsEqualTo(dtFinDecl))
            {
                messageInformatif = String.Format(CultureInfo.CurrentUICulture, ApplicationResources.Instance.GetString(TVAErrorsCodes.DeclarationTVADateDeclPerioExerciceIncompatiblePlusD1An), (dtFinDecl).ToShortDateString());
            }

            return messageInformatif;
        }

        /// <summary>
        /// TesterPerioExerciceIncompatibleNvellePeriodicite - 4.09.2015 (AC.01.06 Séc 45) 
        /// TesterPerioExerciceIncompatibleNvellePeriodicite
        /// </summary>
        /// <param name="datePeriodiciteTVADossierPermanent"></param>
        /// <param name="dateDeclaration"></param>
        /// <param name="dateDeclarationPrecedente"></param>
        /// <returns></returns>
        private static String TesterPerioExerciceIncompatibleNvellePeriodicite(DateTime? datePeriodiciteTVADossierPermanent, DateTime dateDeclaration, DateTime? dateDeclarationPrecedente)
        {
            String messageInformatif = string.Empty;

            if (datePeriodiciteTVADossierPermanent.HasValue &&
                                !dateDeclaration.IsEqualTo(datePeriodiciteTVADossierPermanent.Value.AddDays(-1)) &&
                                datePeriodiciteTVADossierPermanent.Value.IsGreaterThan(dateDeclarationPrecedente.Value.AddDays(1)))
            {
                messageInformatif = string.Format(CultureInfo.CurrentUICulture, ApplicationResources.Instance.GetString(TVAErrorsCodes.DeclarationTVADateDeclPerioExerciceIncompatibleNouvellePeriodicite), datePeriodiciteTVADossierPermanent.Value.AddDays(-1).ToShortDateString());
            }

            return messageInformatif;
        }

        /// <summary>
        /// EstDtRechAntDtRefTVAPlusUnJour - 21.04.2014 (AC.01.04 Séc 16)
        /// EstDtRechAntDtRefTVAPlusUnJour
        /// </summary>
        /// <param name="dateReference"></param>
        /// <param name="dateDelaration"></param>
        /// <returns></returns>
        public static Boolean EstDtRechAntDtRefTVAPlusUnJour(DateTime dateDebutRecherche, DateTime dateReferenceTVA)
        {
            // The search start may be at most one day after the reference date. Reference 31/03
            // allows a start up to 01/04.
            return dateDebutRecherche.IsLessThanOrEqualTo(dateReferenceTVA.AddDays(1));
        }

        /// <summary>
        /// EstDateRefAnterieureDateDeclaration -21.04.2014 (AC.01.04 Séc 16)
        /// EstDateRefAnterieureDateDeclaration
        /// </summary>
        /// <param name="dateReference"></param>
        /// <param name="dateDelaration"></param>
        /// <returns></returns>
        public static BusinessResult EstDateRefAnterieureDateDeclaration(DateTime dateReference, DateTime dateDelaration)
        {
            BusinessResult busRes = new BusinessResult();

            if (dateReference.IsGreaterThanOrEqualTo(dateDelaration))
            {
                busRes.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.DateReferenceDateDeclarationIncompatibles);
            }

            return busRes;
        }

        /// <summary>
        /// VerifierDateRefEtDateRefAvantModif - 21.04.2014 (AC.01.04 Séc 16)
        /// VerifierDateRefEtDateRefAvantModif
        /// </summary>
        /// <param name="dateReference"></param>
        /// <param name="dateReferenceAvantModif"></param>
        public static BusinessResult VerifierDateRefEtDateRefAvantModif(DateTime dateRef, DateTime? dateRefAvantModif, Boolean declIndep, DeclarationTVA declTvaPrec)
        {
            BusinessResult busRes = new BusinessResult();
            
            // A missing saved value is compared as DateTime.MinValue, so no date is ever earlier
            // than it.
            if (declIndep && declTvaPrec!=null && dateRef.IsLessThan(dateRefAvantModif.GetValueOrDefault()))
            {
                busRes.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.VerifierCoherenceDateRefEtDateRefAvantModif, dateRefAvantModif.GetValueOrDefault().ToShortDateString());
            }

            return busRes;
        }

        /// <summary>
        /// VerifierDateReference - 21.04.2014 (AC.01.04 Séc 16)  05.08.2015 (AC.01.06 Séc 47)
        /// VerifierDateReference
        /// </summary>
        /// <param name="nouvDateRef"></param>
        /// <param name="declEnCours"></param>
        /// <param name="listeDeclTVA"></param>
        /// <returns></returns>
        public static BusinessResult VerifierDateReference(DateTime nouvDateRef, DeclarationTVA declEnCours, List<DeclarationTVA> listeDeclTVA)
        {
            BusinessResult busRes = new BusinessResult();
            
            // recuperer la DeclarationTVA précedente
            List<DeclarationTVA> listeDeclTVAPrec = listeDeclTVA.Where(d => !d.Id.IsEqual(declEnCours.Id) && d.DateDeclaration.IsLessThanOrEqualTo(declEnCours.DateDeclaration)).OrderByDescending(decl => decl.DateDeclaration).ToList();
            
            if (listeDeclTVAPrec.Count > 0)
            {
                DeclarationTVA declTvaPrec = listeDeclTVAPrec.FirstOrDefault();
                // A previous declaration in a computed mode binds the reference to the value saved
                // before modification. CERFA or CONGE previous declarations are checked only for
                // an independent declaration.
                if (declTvaPrec.ModeCalcul != ModeCalculDeclarationTVA.EnvoiCerfa && declTvaPrec.ModeCalcul != ModeCalculDeclarationTVA.Conges)
                {
                    busRes.Merge(VerifierDateRefEtDateRefAvantModif(nouvDateRef, declEnCours.DateReferenceTVAAvantModif.GetValueOrDefault(), declEnCours.EstIndependanteDerniereDecl, declTvaPrec));
                }
                else if (declEnCours.EstIndependanteDerniereDecl)
                {
                    busRes.Merge(VerifierDateReferencePourCERFAOuCONGE(nouvDateRef, declTvaPrec.DateReferenceTVAAvantModif.GetValueOrDefault(), listeDeclTVAPrec));
                }
            }
            
            return busRes;
        }

        /// <summary>
        /// VerifierDateReferencePourCERFAOuCONGE - 24.07.2015 (AC.01.06 Séc 36)
        /// VerifierDateReferencePourCERFAOuCONGE
        /// </summary>
        /// <param name="nouvDateRef"></param>
        /// <param name="declEnCours"></param>
        /// <param name="listeDeclTVA"></param>
        /// <returns></returns>
        public static BusinessResult VerifierDateReferencePourCERFAOuCONGE(DateTime nouvDateRef, DateTime dateReferenceInitiale, List<DeclarationTVA> listeDeclTVA)
        {
            BusinessResult busRes = new BusinessResult();

            DateTime dateRefAvantModif = dateReferenceInitiale;
            bool existModeCalcDiffCerfaOuConge = false;

            foreach (var item in listeDeclTVA)
            {
                if (item.ModeCalcul == ModeCalculDeclarationTVA.EnvoiCerfa || item.ModeCalcul == ModeCalculDeclarationTVA.Conges)
                {
                    // Walking back from the most recent, CERFA and CONGE declarations pass on
                    // their own reference date, so the oldest such one sets the lower bound.
                    dateRefAvantModif = item.DateRefTvaAvantDeclaration;
                }
                else
                {
                    existModeCalcDiffCerfaOuConge = true;
                    // Only the most recent declaration not in CERFA or CONGE mode is checked. The
                    // new reference must not be earlier than its date. Either way, the loop stops
                    // there.
                    if (!nouvDateRef.IsLessThan(item.DateDeclaration))
                    {
                        // la date de référence n'est pas antérieure à la date de la déclaration TVA précédente
                        break;
                    }
                    else
                    {
                        busRes.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.VerifierCoherenceDateRefCERFAEtCONGES, item.DateDeclaration.ToShortDateString());
                    }
                    break;
                }
            }

            // When every previous declaration is CERFA or CONGE, the new reference must not be
            // earlier than the reference date found for the oldest of them.
            if(busRes.IsSuccess && !existModeCalcDiffCerfaOuConge && nouvDateRef.IsLessThan(dateRefAvantModif))
            {
                // Pas de déclaration antérieure autre que CERFA ou CONGE, alors vérifier date référence 
                busRes.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.VerifierCoherenceDateRefPremiereDeclaration, dateRefAvantModif.ToShortDateString());
            }

            return busRes;
        }

        /// <summary>
        /// VerifierDateRefEtDateRecherche - 05.08.2015 (AC.01.06 Séc 47)
        /// VerifierDateRefEtDateRecherche
        /// </summary>
        /// <param name="dateReference"></param>
        /// <param name="dateRecherche"></param>
        public static BusinessResult VerifierDateRefEtDateRecherche(DateTime dateReference, DateTime dateRecherche)
        {
            BusinessResult busRes = new BusinessResult();

            if (!EstDtRechAntDtRefTVAPlusUnJour(dateRecherche, dateReference))
            {
                busRes.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.VerifierDateReferenceEtDateRecherche);
            }

            return busRes;
        }

        /// <summary>
        /// EstModeCalculAutorise - 23.07.2020 (CO WEB Séc 03)
        /// EstModeCalculAutorise
        /// </summary>
        /// <param name="modeCalcul"></param>
        /// <param name="modeCalculDeclarationPrecedente"></param>
        /// <param name="periodiciteDeclarationCourante"></param>
        /// <param name="dateReferenceTVADeclarationCourante"></param>
        /// <param name="dateDeclarationDeclarationPrecedente"></param>
        /// <param name="dateDeclarationDeclarationPrecedantLaPrecedente"></param>
        /// <returns></returns>
        public static Boolean EstModeCalculAutorise(ModeCalculDeclarationTVA modeCalcul, ModeCalculDeclarationTVA? modeCalculDeclarationPrecedente, PeriodiciteTVA periodiciteDeclarationCourante,
                                                            DateTime dateReferenceTVADeclarationCourante, DateTime? dateDeclarationDeclarationPrecedente, DateTime? dateDeclarationDeclarationPrecedantLaPrecedente)
        {
            switch (modeCalcul)
            {
                case ModeCalculDeclarationTVA.Delta:
                    {
                        return EstModeCalculDeltaAutorise(modeCalculDeclarationPrecedente, periodiciteDeclarationCourante, dateReferenceTVADeclarationCourante, dateDeclarationDeclarationPrecedente, dateDeclarationDeclarationPrecedantLaPrecedente);
                    }
                case ModeCalculDeclarationTVA.Periodique:
                    {
                        return EstModeCalculPeriodiqueAutorise(modeCalculDeclarationPrecedente, dateReferenceTVADeclarationCourante, dateDeclarationDeclarationPrecedente, dateDeclarationDeclarationPrecedantLaPrecedente);
                    }
                case ModeCalculDeclarationTVA.Conges:
                    {
                        return EstModeCalculCongesAutorise(modeCalculDeclarationPrecedente, periodiciteDeclarationCourante, dateReferenceTVADeclarationCourante, dateDeclarationDeclarationPrecedente);
                    }
                case ModeCalculDeclarationTVA.EnvoiCerfa:
                    {
                        return EstModeCalculCerfaAutorise(modeCalculDeclarationPrecedente, dateReferenceTVADeclarationCourante, dateDeclarationDeclarationPrecedente);
                    }
                case ModeCalculDeclarationTVA.Manuel:
                    {
                        return EstModeCalculManuelAutorise(modeCalculDeclarationPrecedente, periodiciteDeclarationCourante, dateReferenceTVADeclarationCourante, dateDeclarationDeclarationPrecedente, dateDeclarationDeclarationPrecedantLaPrecedente);
                    }
                default: throw new EnumException(modeCalcul);
            }
        }

        private static bool EstModeCalculManuelAutorise(ModeCalculDeclarationTVA? modeCalculDeclarationPrecedente, PeriodiciteTVA periodiciteDeclarationCourante, DateTime dateReferenceTVADeclarationCourante, DateTime? dateDeclarationDeclarationPrecedente, DateTime? dateDeclarationDeclarationPrecedantLaPrecedente)
        {
            //Le mode de calcul MANUEL ne peut être sélectionné en déclaratif que si la périodicité est MENSUELLE ou TRIMESTRIELLE.
            if(periodiciteDeclarationCourante != PeriodiciteTVA.Mensuelle && periodiciteDeclarationCourante != PeriodiciteTVA.Trimestrielle)
                return false;
            // MANUEL is only available for monthly or quarterly periods. It is always allowed for
            // a first declaration.
            if (modeCalculDeclarationPrecedente == null)
                return true;
            else
            {
                switch (modeCalculDeclarationPrecedente)
                {
                    case ModeCalculDeclarationTVA.Delta:
                    case ModeCalculDeclarationTVA.EnvoiCerfa:
                    {
                        return true;
                    }
                    case ModeCalculDeclarationTVA.Conges:
                    {
                        // After CONGE, the reference date must not pass the declaration before the
                        // leave one. After PERIODE, it must equal the previous declaration date.
                        // After MANUEL, it must be strictly earlier.
                        return dateDeclarationDeclarationPrecedantLaPrecedente.HasValue && dateReferenceTVADeclarationCourante.IsLessThanOrEqualTo(dateDeclarationDeclarationPrecedantLaPrecedente.Value);
                    }
                    case ModeCalculDeclarationTVA.Periodique:
                    {
                        return dateDeclarationDeclarationPrecedente.HasValue && dateReferenceTVADeclarationCourante.IsEqualTo(dateDeclarationDeclarationPrecedente.Value);
                    }
                    case ModeCalculDeclarationTVA.Manuel:
                        return dateDeclarationDeclarationPrecedente.HasValue && dateReferenceTVADeclarationCourante.IsLessThan(dateDeclarationDeclarationPrecedente.Value);
                }
            }
            throw new EnumException(modeCalculDeclarationPrecedente);
        }

        /// <summary>
        /// EstModeCalculCerfaAutorise - 23.07.2020 (CO WEB Séc 03)
        /// EstModeCalculCerfaAutorise
        /// </summary>
        /// <param name="modeCalculDeclarationPrecedente"></param>
        /// <param name="dateReferenceTVADeclarationCourante"></param>
        /// <param name="dateDeclarationDeclarationPrecedente"></param>
        /// <returns></returns>
        private static Boolean EstModeCalculCerfaAutorise(ModeCalculDeclarationTVA? modeCalculDeclarationPrecedente, DateTime dateReferenceTVADeclarationCourante, DateTime? dateDeclarationDeclarationPrecedente)
        {
            if (modeCalculDeclarationPrecedente == null)
            {
                return true;
            }

            if (modeCalculDeclarationPrecedente != null)
            {
                switch (modeCalculDeclarationPrecedente)
                {
                    case ModeCalculDeclarationTVA.Delta:
                        // After DELTA, CERFA requires the reference date to equal the previous
                        // declaration date. A missing date is compared as MinValue.
                        return dateReferenceTVADeclarationCourante.IsEqualTo(dateDeclarationDeclarationPrecedente.GetValueOrDefault()); 
                    case ModeCalculDeclarationTVA.EnvoiCerfa:
                        return true;
                    case ModeCalculDeclarationTVA.Conges:
                        return false;
                    case ModeCalculDeclarationTVA.Periodique:
                        return true;
                    case ModeCalculDeclarationTVA.Manuel:                    
                        return false;
                }
            }
            throw new EnumException(modeCalculDeclarationPrecedente);
        }

        /// <summary>
        /// EstModeCalculCongesAutorise - 23.07.2020 (CO WEB Séc 03)
        /// EstModeCalculCongesAutorise
        /// </summary>
        /// <param name="modeCalculDeclarationPrecedente"></param>
        /// <param name="periodiciteDeclarationCourante"></param>
        /// <param name="dateReferenceTVADeclarationCourante"></param>
        /// <param name="dateDeclarationDeclarationPrecedente"></param>
        /// <returns></returns>
        private static Boolean EstModeCalculCongesAutorise(ModeCalculDeclarationTVA? modeCalculDeclarationPrecedente, PeriodiciteTVA periodiciteDeclarationCourante,
                                                            DateTime dateReferenceTVADeclarationCourante, DateTime? dateDeclarationDeclarationPrecedente)
        {
            // CONGE is only possible for monthly periods, and never for the first declaration.
            if (periodiciteDeclarationCourante == PeriodiciteTVA.Annuelle ||
                periodiciteDeclarationCourante == PeriodiciteTVA.Exercice ||
                periodiciteDeclarationCourante == PeriodiciteTVA.Trimestrielle)
            {
                return false;
            }

            if (modeCalculDeclarationPrecedente == null)
            {
                return false;
            }

            if (modeCalculDeclarationPrecedente != null)
            {
                switch (modeCalculDeclarationPrecedente)
                {
                    case ModeCalculDeclarationTVA.Delta:
                        return true;
                    case ModeCalculDeclarationTVA.EnvoiCerfa:
                        return false;
                    case ModeCalculDeclarationTVA.Conges:
                        return false;
                    case ModeCalculDeclarationTVA.Periodique:
                        // After PERIODE or MANUEL, the previous declaration date is read with
                        // .Value, so callers must pass it whenever there is a previous mode.
                        return dateReferenceTVADeclarationCourante.IsEqualTo(dateDeclarationDeclarationPrecedente.Value);
                    case ModeCalculDeclarationTVA.Manuel:
                        return dateReferenceTVADeclarationCourante.IsLessThan(dateDeclarationDeclarationPrecedente.Value);
                }
            }
            throw new EnumException(modeCalculDeclarationPrecedente);
        }

        /// <summary>
        /// EstModeCalculPeriodiqueAutorise - 23.07.2020 (CO WEB Séc 03)
        /// EstModeCalculPeriodiqueAutorise
        /// </summary>
        /// <param name="modeCalculDeclarationPrecedente"></param>
        /// <param name="dateReferenceTVADeclarationCourante"></param>
        /// <param name="dateDeclarationDeclarationPrecedente"></param>
        /// <param name="dateDeclarationDeclarationPrecedantLaPrecedente"></param>
        /// <returns></returns>
        private static Boolean EstModeCalculPeriodiqueAutorise(ModeCalculDeclarationTVA? modeCalculDeclarationPrecedente, DateTime dateReferenceTVADeclarationCourante,
                                                                DateTime? dateDeclarationDeclarationPrecedente, DateTime? dateDeclarationDeclarationPrecedantLaPrecedente)
        {
            if (modeCalculDeclarationPrecedente == null)
            {
                return true;
            }

            if (modeCalculDeclarationPrecedente != null)
            {
                switch (modeCalculDeclarationPrecedente)
                {
                    case ModeCalculDeclarationTVA.Delta:
                        // After DELTA, PERIODE requires the reference not to be later than the
                        // previous declaration. After PERIODE, they must be equal.
                        return dateDeclarationDeclarationPrecedente.HasValue && dateReferenceTVADeclarationCourante.IsLessThanOrEqualTo(dateDeclarationDeclarationPrecedente.Value);
                    case ModeCalculDeclarationTVA.EnvoiCerfa:
                        return true;
                    case ModeCalculDeclarationTVA.Conges:
                        return dateDeclarationDeclarationPrecedantLaPrecedente.HasValue && dateReferenceTVADeclarationCourante.IsLessThanOrEqualTo(dateDeclarationDeclarationPrecedantLaPrecedente.Value);
                    case ModeCalculDeclarationTVA.Periodique:
                        return dateDeclarationDeclarationPrecedente.HasValue && dateReferenceTVADeclarationCourante.IsEqualTo(dateDeclarationDeclarationPrecedente.Value);
                    case ModeCalculDeclarationTVA.Manuel:
                        return true;
                }
            }
            throw new EnumException(modeCalculDeclarationPrecedente);
        }

        /// <summary>
        /// EstModeCalculDeltaAutorise - 23.07.2020 (CO WEB Séc 03)
        /// </summary>
        /// <param name="modeCalculDeclarationPrecedente"></param>
        /// <param name="periodiciteDeclarationCourante"></param>
        /// <param name="dateReferenceTVADeclarationCourante"></param>
        /// <param name="dateDeclarationDeclarationPrecedente"></param>
        /// <param name="dateDeclarationDeclarationPrecedantLaPrecedente"></param>
        /// <returns></returns>
        private static Boolean EstModeCalculDeltaAutorise(ModeCalculDeclarationTVA? modeCalculDeclarationPrecedente, PeriodiciteTVA periodiciteDeclarationCourante,
                                                                DateTime dateReferenceTVADeclarationCourante, DateTime? dateDeclarationDeclarationPrecedente, DateTime? dateDeclarationDeclarationPrecedantLaPrecedente)
        {
            // Le mode delta n'est pas autorisé pour les périodicités annuelle et occasionnelle
            if (periodiciteDeclarationCourante == PeriodiciteTVA.Annuelle || periodiciteDeclarationCourante == PeriodiciteTVA.Exercice)
            {
                return false;
            }

            // Sans déclaration précédente le mode delta n'est pas autorisé
            if (modeCalculDeclarationPrecedente == null)
            {
                return false;
            }

            if( modeCalculDeclarationPrecedente != null)
            {
                switch(modeCalculDeclarationPrecedente)
                {
                    case ModeCalculDeclarationTVA.Delta:
                        return true;
                    case ModeCalculDeclarationTVA.EnvoiCerfa:
                        return true;
                    case ModeCalculDeclarationTVA.Conges:
                        return dateDeclarationDeclarationPrecedantLaPrecedente.HasValue && dateReferenceTVADeclarationCourante.IsLessThanOrEqualTo(dateDeclarationDeclarationPrecedantLaPrecedente.Value);
                    case ModeCalculDeclarationTVA.Periodique:
                        return dateReferenceTVADeclarationCourante.IsEqualTo(dateDeclarationDeclarationPrecedente.Value);
                    case ModeCalculDeclarationTVA.Manuel:
                        return dateReferenceTVADeclarationCourante.IsLessThan(dateDeclarationDeclarationPrecedente.Value);
                }
            }

            throw new EnumException(modeCalculDeclarationPrecedente);
        }

        /// <summary>
        /// EstFormulaireCompatibleAvecDeclaration - 30.04.2015 (AC.01.05 Séc 53)
        /// EstFormulaireCompatibleAvecDeclaration
        /// </summary>
        /// <param name="formulaireTVA"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="typeDossier"></param>
        /// <param name="dateDeclaration"></param>
        /// <returns></returns>
        public static Boolean EstFormulaireCompatibleAvecDeclaration(FormulaireTVA formulaireTVA, PeriodiciteTVA periodiciteTVA, String typeDossierCode, DateTime dateDeclaration)
        {
            Boolean estCompatible = false;

            // The validity bounds are inclusive and open-ended when missing.
            if (!formulaireTVA.DateDebutValidite.HasValue || dateDeclaration.IsGreaterThanOrEqualTo(formulaireTVA.DateDebutValidite.Value))
            {
                if (!formulaireTVA.DateFinValidite.HasValue || dateDeclaration.IsLessThanOrEqualTo(formulaireTVA.DateFinValidite.Value))
                {
                    if (formulaireTVA.PeriodicitesTVA.Exists(p => p == periodiciteTVA))
                    {
                        // A form without a folder type, or an empty type code, matches any folder.
                        // Otherwise the code must parse to a TypeDossier member, or Enum.Parse
                        // throws.
                        if (!formulaireTVA.TypeDossier.HasValue || string.IsNullOrEmpty(typeDossierCode) ||
                            formulaireTVA.TypeDossier == (TypeDossier)Enum.Parse(typeof(TypeDossier),typeDossierCode))
                        {
                            estCompatible = true;
                        }
                    }
                }
            }

            return estCompatible;
        }

        /// <summary>
        /// EstNecessaireMettreAJourPeriodiciteTVA - 14.04.2015 (AC.01.05 Séc 21)
        /// EstNecessaireMettreAJourPeriodiciteTVA
        /// </summary>
        /// <param name="dateDeclarationTVA"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="etatDeclarationTVA"></param>
        /// <param name="periodiciteTVADossierPermanent"></param>
        /// <param name="datePeriodiciteTVADossierPermanent"></param>
        /// <returns></returns>
        public static Boolean EstNecessaireMettreAJourPeriodiciteTVA(DateTime dateDeclarationTVA, PeriodiciteTVA periodiciteTVA, EtatDeclarationTVA etatDeclarationTVA,
                                                                        PeriodiciteTVA periodiciteTVADossierPermanent, DateTime? datePeriodiciteTVADossierPermanent)
        {
            // Periodicité différente de la périodicité du dossier et date périodicité TVA inférieur à la date de déclaration TVA
            return ((periodiciteTVA != periodiciteTVADossierPermanent) && datePeriodiciteTVADossierPermanent.HasValue && datePeriodiciteTVADossierPermanent.Value.IsLessThan(dateDeclarationTVA) && (etatDeclarationTVA != EtatDeclarationTVA.Cloturee));
        }

        /// <summary>
        /// EstNecessaireViderFormulaireTVA - 14.04.2015 (AC.01.05 Séc 21) 30.04.2015 (AC.01.05 Séc 53)-Mise à jour
        /// EstNecessaireViderFormulaireTVA
        /// </summary>
        /// <param name="formulaireTVA"></param>
        /// <param name="periodiciteTVA"></param>
        /// <param name="etatDeclarationTVA"></param>
        /// <param name="typeDossierCode"></param>
        /// <param name="dateDeclaration"></param>
        /// <returns></returns>
        public static Boolean EstNecessaireViderFormulaireTVA(FormulaireTVA formulaireTVA, PeriodiciteTVA periodiciteTVA, EtatDeclarationTVA etatDeclarationTVA, String typeDossierCode, DateTime dateDeclaration)
        {
            // A closed declaration keeps its form even when the form no longer matches.
            return (formulaireTVA != null && !EstFormulaireCompatibleAvecDeclaration(formulaireTVA, periodiciteTVA, typeDossierCode, dateDeclaration) && (etatDeclarationTVA != EtatDeclarationTVA.Cloturee));
        }

        /// <summary>
        /// EstDossierComporteUneTVAFaitGenerateurEncaissement - 29.04.2015 (AC.01.05 Séc 46)
        /// EstDossierComporteUneTVAFaitGenerateurEncaissement
        /// </summary>
        /// <param name="listeTVADossier"></param>
        /// <returns></returns>
        public static Boolean EstDossierComporteUneTVAFaitGenerateurEncaissement(List<TVA> listeTVADossier)
        {
            TVA tvaTrouve = listeTVADossier.Find(tva => tva.FaitGenerateurTVA.GetValueOrDefault() == FaitGenerateurTVA.Encaissement);

            return tvaTrouve != null;
        }

        /// <summary>
        /// ValiderExigibilite - 03.11.2020 (CO WEB Séc 12) - version  p5172
        /// Valider que la date de début d'exigibilité d'une TVA de type encaissement n'est pas comprise entre la
        /// date dernière déclaration TVA et la date de la prochaine déclaration
        /// </summary>
        /// <param name="dtDebExigibilite"></param>
        /// <param name="dtDerniereDecl"></param>
        /// <param name="dtNouvDecl"></param>
        /// <param name="typExigibiliteTVA"></param>
        /// <returns></returns>
        public static BusinessResult<Boolean> ValiderExigibilite(DateTime dtDebExigibilite, DateTime dtDerniereDecl, DateTime dtNouvDecl, TypeExigibiliteTVA typExigibiliteTVA)
        {
            BusinessResult<Boolean> busRes = new BusinessResult<Boolean>();

            busRes.Value = true;

            // A warning is raised when the start falls after the last declaration, up to and
            // including the new one. The value then turns false.
            if (dtDebExigibilite.IsGreaterThan(dtDerniereDecl) && dtDebExigibilite.IsLessThanOrEqualTo(dtNouvDecl))
            {
                busRes.Value = false;
                busRes.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.TVAs.TVAErrors.ControleDateExigibilite", EnumHelper.GetResourceString(typExigibiliteTVA), dtDebExigibilite.ToShortDateString());
            }

            return busRes;
        }

        /// <summary>
        /// VerifierNecessiteEnregistrementExigibilite - 10.09.2020 (CO Séc 06)
        /// VerifierNecessiteEnregistrementExigibilite
        /// </summary>
        /// <param name="exibiliteFicheClient"></param>
        /// <param name="dateExigibiliteFicheClient"></param>
        /// <param name="dateDeclaration"></param>
        /// <returns></returns>
        public static Boolean VerifierNecessiteEnregistrementExigibilite(TypeExigibiliteTVA? exibiliteFicheClient, DateTime? dateExigibiliteFicheClient, DateTime dateDeclaration)
        {
            bool estNecessaire = false;
            // A registration is needed when an eligibility type is set and its date is missing or
            // not after the declaration date.
            if (exibiliteFicheClient.HasValue)
            {
                if(dateExigibiliteFicheClient.HasValue)
                {
                    if (dateExigibiliteFicheClient.Value.IsLessThanOrEqualTo(dateDeclaration))
                    {
                        estNecessaire = true;
                    }
                }
                else
                {
                    estNecessaire = true;
                }
            }
            return estNecessaire;
        }

        /// <summary>
        /// VerifierNecessiteRecalculerFaitsGenerateurs  - 10.09.2020 (CO Séc 06)
        /// VerifierNecessiteRecalculerFaitsGenerateurs
        /// </summary>
        /// <param name="exibiliteFicheClient"></param>
        /// <param name="exibiliteDeclaration"></param>
        /// <returns></returns>
        public static Boolean VerifierNecessiteRecalculerFaitsGenerateurs(TypeExigibiliteTVA exibiliteFicheClient, TypeExigibiliteTVA? exibiliteDeclaration)
        {
            bool estNecessaire = false;
            // A recalculation is needed only when the declaration has a type that differs from the
            // client's.
            if (exibiliteDeclaration.HasValue)
            {
                if (exibiliteDeclaration != exibiliteFicheClient)
                {
                    estNecessaire = true;
                }
            }
            return estNecessaire;
        }

        /// <summary>
        /// ObtenirListeAcpteASupprimerSuiteChgtPeriodicite - 23.11.2015 (AC.077 Séc D)  
        /// ObtenirListeAcpteASupprimerSuiteChgtPeriodicite
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <returns></returns>
        public static List<Guid> ObtenirListeAcpteASupprimerSuiteChgtPeriodicite(DeclarationTVA declarationTVA)
        {
            List<Guid> listeAcompteASupprimer = null;
            if (declarationTVA.ListeAcompte.IsNotNullOrEmpty())
            {
                // Only instalments not yet filed, and with any refund not filed either, are
                // listed. The result is null when there are no instalments.
                listeAcompteASupprimer = declarationTVA.ListeAcompte.Where(x => x.EtatDepotDGFIP.Equals(EtatEnvoiDeclarationTVA.NonGenere) 
                                                                                &&  (!x.EtatDepotRembDGFIP.HasValue || (x.EtatDepotRembDGFIP.Equals(EtatEnvoiDeclarationTVA.NonGenere)) )).Select(x => x.Id).ToList();
            }
            return listeAcompteASupprimer;
        }

        /// <summary>
        /// VerifierNiveauChargementDeclTVA - 14.10.2015 (AC.074 Séc E)
        /// VerifierNiveauChargementDeclTVA
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <param name="niveauContenuDeclarationTVA"></param>
        /// <returns></returns>
        public static Boolean VerifierNiveauChargementDeclTVA(DeclarationTVA declarationTVA, NiveauContenuDeclarationTVA niveauContenuDeclarationTVA)
        {
            //vérifie que la valeur passée en paramètre niveauContenuDeclarationTVA est bien un niveau existant
            if (niveauContenuDeclarationTVA != (niveauContenuDeclarationTVA & NiveauContenuDeclarationTVA.Tout))
            {
                throw new NotImplementedException("Niveau de contenu de déclaration TVA inconnu");
            }

            Boolean estConforme = true;

            // Each flag narrows the result in turn, so the result is true only if every requested
            // part is present.
            if ((niveauContenuDeclarationTVA & NiveauContenuDeclarationTVA.DeclarationTVA) == NiveauContenuDeclarationTVA.DeclarationTVA)
            {
                estConforme = (declarationTVA != null);
            }
            if ((niveauContenuDeclarationTVA & NiveauContenuDeclarationTVA.Acomptes) == NiveauContenuDeclarationTVA.Acomptes)
            {
                estConforme = estConforme && (declarationTVA.ListeAcompte != null);
            }
            if ((niveauContenuDeclarationTVA & NiveauContenuDeclarationTVA.DeclarationTVACode) == NiveauContenuDeclarationTVA.DeclarationTVACode)
            {
                estConforme = estConforme && (declarationTVA.ListeTVACode != null);
            }
            if ((niveauContenuDeclarationTVA & NiveauContenuDeclarationTVA.DeclarationTVASynthese) == NiveauContenuDeclarationTVA.DeclarationTVASynthese)
            {
                // An empty code list counts as loaded. Otherwise at least one code must carry its
                // summary list.
                estConforme = estConforme && ((declarationTVA.ListeTVACode != null) && ((declarationTVA.ListeTVACode.Count == 0) || declarationTVA.ListeTVACode.Any(i => i.ListeTVASynthese != null)));
            }
            if ((niveauContenuDeclarationTVA & NiveauContenuDeclarationTVA.Montants) == NiveauContenuDeclarationTVA.Montants)
            {
                // Calculation results count as loaded when any one of these totals has a value.
                estConforme = estConforme && ((((((declarationTVA.MontantADecaisser.HasValue) ||
                                                  (declarationTVA.MontantTVABrute.HasValue)) ||
                                                  (declarationTVA.MontantTVADeductible.HasValue)) ||
                                                  (declarationTVA.MontantAReporter.HasValue)) ||
                                                  (declarationTVA.MontantARembourser.HasValue)));
            }

            return estConforme;
        }

        /// <summary>
        /// AlimenterDeclarationTVAFormulaire - 30.04.2015 (AC.01.05 Séc 51) - 3.07.2015 (AC.01.06 Séc 37) -Mise à jour
        /// Cette méthode alimente la liste des déclarations TVA formulaires en utilisant les listes déclarations TVA code et paramêtre emplacement d'un type d'opération.
        /// </summary>
        /// <param name="declarationTVA">declaration TVA à alimenter</param>
        /// <param name="listeParamEmplacement">Liste Paramétrage emplacement via type opération</param>
        /// <param name="listeLigneFormulaire">Liste ligne formulaire via le formulaire paramétré dans la periodité</param>
        /// <returns>listes declaration formulaires</returns>
        public static BusinessResult<List<DeclarationTVAFormulaire>> AlimenterDeclarationTVAFormulaire(    DeclarationTVA declarationTVA, List<ParamEmplacementDeclarationTVA> listeParamEmplacement, 
                                                                                                            List<LigneFormulaireTVA> listeLigneFormulaire)
        {
            BusinessResult<List<DeclarationTVAFormulaire>> busRes = new BusinessResult<List<DeclarationTVAFormulaire>>();
            Boolean estExisteTypeOpCodeNull = false;

            List<DeclarationTVAFormulaire> listeDeclarationFormulaire = new List<DeclarationTVAFormulaire>();
            
            // Parcourir chaque declaration code de type opération
            foreach (DeclarationTVACode declarationTVACode in declarationTVA.ListeTVACode.Where(declTvaCode => !declTvaCode.EstExcluDeclaration && declTvaCode.ListeTVASynthese != null))
            {
                // Codes with no operation type are skipped for the form and reported by one
                // warning at the end.
                if (declarationTVACode.TypeOperationTVA == null)
                {
                    estExisteTypeOpCodeNull = true;
                }
                else
                {
                    //Récupérer liste paramétrage emplacement de type opération
                    List<ParamEmplacementDeclarationTVA> listeParamEmplacementDeTypeOperation = listeParamEmplacement.FindAll(param => String.Equals(param.TypeOperationTVACode, declarationTVACode.TypeOperationTVA.Code));
                    foreach (DeclarationTVASynthese declarationSynthese in declarationTVACode.ListeTVASynthese)
                    {
                        //Vérifier s'il existe au moins un param emplacement qui corresponde aux taux de la décl synthèse
                        Boolean estTauxTrouve = listeParamEmplacementDeTypeOperation.Exists(
                                                            delegate(ParamEmplacementDeclarationTVA e)
                                                            {
                                                                // This is true only when both sides carry a rate and
                                                                // the rates are equal. A location with no rate never
                                                                // counts as a match here.
                                                                if (e.TauxTVA.HasValue)
                                                                {
                                                                    if (declarationSynthese.TauxTVA.HasValue)
                                                                    {
                                                                        return (e.TauxTVA.Value == declarationSynthese.TauxTVA.Value);
                                                                    }
                                                                }
                                                                return false;
                                                            }
                                                            );

                        //Récupérer liste paramétrage emplacement avec un taux synthèse égal ou sans taux sélectionné ou sélectionnés avec autres taux
                        List<ParamEmplacementDeclarationTVA> listeParamEmplacementAUtiliser = listeParamEmplacementDeTypeOperation.FindAll(
                                                                                                        delegate(ParamEmplacementDeclarationTVA e)
                                                                                                        {
                                                                                                            // Locations marked for all rates always apply. The
                                                                                                            // others apply on an exact rate match. A location
                                                                                                            // flagged for other rates also applies, but only
                                                                                                            // when no location of this operation type matches
                                                                                                            // the summary's rate.
                                                                                                            if (!e.TousTaux)
                                                                                                            {
                                                                                                                //Comparer le taux sachant que ces listes me sont déjà pré-filtrées sur le taux TVA donc même si par erreur on tombe sur un autre taux en plus des taux qui correspondent, ils risquent pas d'impacter cette liste, car on verifie au début la question estTauxTrouve par <<exists>>
                                                                                                                if (estTauxTrouve || !e.AutresTaux)
                                                                                                                {
                                                                                                                    if (e.TauxTVA.HasValue)
                                                                                                                    {
                                                                                                                        if (declarationSynthese.TauxTVA.HasValue)
                                                                                                                        {
                                                                                                                            return (e.TauxTVA.Value == declarationSynthese.TauxTVA.Value);
                                                                                                                        }
                                                                                                                    }
                                                                                                                    return false;
                                                                                                                }
                                                                                                                //aucun taux correspondant trouvé mais case autres taux cochée (p46204)
                                                                                                                return true;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                return true;
                                                                                                            }
                                                                                                        }
                                                                                                        );

                        // Ajouter une à la collection
                        MettreAjourListeDeclarationTVAFormulaire(declarationSynthese, listeLigneFormulaire, listeParamEmplacementAUtiliser, declarationTVA.Id, declarationTVACode.Id, listeDeclarationFormulaire);
                    }
                }
            }

            // Alimenter la liste en valeur de retour
            if (busRes.IsSuccess)
            {
                busRes.Value = listeDeclarationFormulaire;
            }

            // Avertir si TypeOpérationCode n'est pas renseigné
            if (estExisteTypeOpCodeNull)
            {
                busRes.AddWarning(BusinessErrorKindsCompta.TVA.CodeTVANonAssocieATypeOperation, TVAErrorsCodes.CodeTVANonAssocieATypeOperation);
            }

            return busRes;
        }

        /// <summary>
        /// MettreAjourListeDeclarationTVAFormulaire - 30.04.2015 (AC.01.05 Séc 51)-3 Update (AC.01.06 Séc 37)
        /// 
        /// </summary>
        /// <param name="declarationSynthese"></param>
        /// <param name="listeLigneFormulaire"></param>
        /// <param name="listeParamEmplacement"></param>
        /// <param name="declarationTVAId"></param>
        /// <param name="declarationTVACodeId"></param>
        /// <param name="listeDeclarationFormulaire"></param>
        private static void MettreAjourListeDeclarationTVAFormulaire(   DeclarationTVASynthese declarationSynthese, List<LigneFormulaireTVA> listeLigneFormulaire,
                                                                        List<ParamEmplacementDeclarationTVA> listeParamEmplacement,
                                                                        Guid declarationTVAId, Guid declarationTVACodeId,
                                                                        List<DeclarationTVAFormulaire> listeDeclarationFormulaire)
        {
            // Parcourir les paramétrages emplacement
            foreach (ParamEmplacementDeclarationTVA paramEmplacement in listeParamEmplacement)
            {
                // Récupérer ligneFormulaireTVA en exposant la ligne de formulaire TVA associé au paramétre d'emplacement (de type opération TVA)
                LigneFormulaireTVA ligneFormulaire = listeLigneFormulaire.Find(ligne => String.Equals(ligne.Code, paramEmplacement.LigneFormulaireTVACode) && String.Equals(ligne.FormulaireTvaCode, paramEmplacement.FormulaireTVACode));
                if (ligneFormulaire != null)
                {
                    //Récupérer la déclaration TVA formulaire
                    DeclarationTVAFormulaire declarationTVAFormulaire = listeDeclarationFormulaire.Find(ligne => String.Equals(ligne.CodeLigneFormulaireTVA, ligneFormulaire.Code) && ligne.DeclarationTVACodeId.IsEqual(declarationTVACodeId));
                    if (declarationTVAFormulaire == null)
                    {
                        declarationTVAFormulaire = new DeclarationTVAFormulaire()
                                                       {
                                                           CodeFormulaireTVA = ligneFormulaire.FormulaireTvaCode,
                                                           CodeLigneFormulaireTVA = ligneFormulaire.Code,
                                                           DeclarationTVACodeId = declarationTVACodeId,
                                                           DeclarationTVAId = declarationTVAId,
                                                           Id = Guid.NewGuid(),
                                                           ListeDeclarationTVASynthese = new List<Guid>()
                                                       };
                        listeDeclarationFormulaire.Add(declarationTVAFormulaire);
                    }

                    // Mise à jour du montant Ht si donnée HT est présent
                    if(EnumerableHelper.IsNullOrEmpty(ligneFormulaire.DonneeHT)==false)
                    {
                        declarationTVAFormulaire.MontantHT = declarationTVAFormulaire.MontantHT.GetValueOrDefault() +
                                                         CalculTVARules.CalculerSoldeMontant(declarationSynthese.MontantHTRecapCredit, declarationSynthese.MontantHTRecapDebit,
                                                                                 ligneFormulaire.TypeSolde);
                    }

                    // Mise à jour du montant TVA. On calcul le montant 
                    if (EnumerableHelper.IsNullOrEmpty(ligneFormulaire.DonneeTVA)==false)
                    {
                        // Suivant les cas le montant de TVA doit etre calculé en fonction du montant HT et du taux, ou alors directement repris dans les
                        // données TVA récap
                        if (ligneFormulaire.RecalculMontantTVA)
                        {
                            // Mise à jour du montant de la déclaration TVA formulaire
                            declarationTVAFormulaire.MontantTVA = declarationTVAFormulaire.MontantTVA.GetValueOrDefault() +
                                                                        CalculTVARules.CalculerMontantTVAFormulaire(declarationSynthese.MontantHTRecapCredit, declarationSynthese.MontantHTRecapDebit, 
                                                                                                                                    declarationSynthese.TauxTVA, ligneFormulaire.TypeSolde);
                        }
                        else
                        {
                            // Mise à jour de la zone TVA récap avec uniquement le type de solde.
                            declarationTVAFormulaire.MontantTVA = declarationTVAFormulaire.MontantTVA.GetValueOrDefault() +
                                                                    CalculTVARules.CalculerSoldeMontant(declarationSynthese.MontantTVARecapCredit, declarationSynthese.MontantTVARecapDebit,
                                                                                                        ligneFormulaire.TypeSolde);
                        }
                    }

                    // Mise à jour de la liste des synthèse TVA contributives des montants de déclaration TVA formulaire
                    if (!declarationTVAFormulaire.ListeDeclarationTVASynthese.Exists(id => id.IsEqual(declarationSynthese.Id)))
                    {
                        declarationTVAFormulaire.ListeDeclarationTVASynthese.Add(declarationSynthese.Id);
                    }
                }
            }
        }

        /// <summary>
        /// PreparerDonneesParametrees - 30.04.2015 (AC.01.05 Séc 51)-(AC.01.05 Séc 53) - 3.07.2015 (AC.01.06 Séc 37) -Mise à jour
        /// 15.12.2015 (ITERATION CONSEIL) (3954 : Vérifier MontantTVABrute et PCharges) correction du bug
        /// Cette méthode génère les données paramètrées à partir des listes déclaration TVA fomulaire et ligne formulaire TVA.
        /// </summary>
        /// <param name="listeDeclarationFormulaire">liste avec les valeurs exactes de déclaration TVA formulaire</param>
        /// <param name="listeLigneFormulaire">Liste Ligne formulaire TVA</param>
        /// <param name="listeDeclarationTVACode">Liste Declaration TVA Code lues à partir de déclaration (changé lecture on base par Séc 54)</param>
        /// <param name="seuilEcartValeur">seuil d'écart à comparer</param>
        /// <returns>Liste de donnée paramètrée</returns>
        public static List<KeyValuePair<String, Object>> PreparerDonneesParametrees(List<DeclarationTVAFormulaire> listeDeclarationFormulaire, List<LigneFormulaireTVA> listeLigneFormulaire, List<DeclarationTVACode> listeDeclarationTVACode, Decimal seuilEcartValeur)
        {
            List<KeyValuePair<String, Object>> listeDonneesParametrees = new List<KeyValuePair<string, object>>();
            Boolean flExecutionSousSeuilEcart = false; // P14229

            // Parcourir toutes les données paramétrées
            foreach (LigneFormulaireTVA ligneFormulaire in listeLigneFormulaire)
            {
                Decimal mtTvaCompta = 0;
                Decimal mtTvaComptaAttendu = 0;

                // Mise à jour de la clef par défaut si presente
                CumulerMontantDonneesParametrees(listeDonneesParametrees, ligneFormulaire.DonneeHT, null, ligneFormulaire.TypeArrondi);
                CumulerMontantDonneesParametrees(listeDonneesParametrees, ligneFormulaire.DonneeTVA, null, ligneFormulaire.TypeArrondi);

                // Génération des montants
                foreach (DeclarationTVAFormulaire declTVAFormulaire in listeDeclarationFormulaire.Where(fop => String.Equals(fop.CodeLigneFormulaireTVA, ligneFormulaire.Code) ))
                {
                    DeclarationTVACode dCode = listeDeclarationTVACode.FirstOrDefault(
                                                    delegate(DeclarationTVACode dth)
                                                    {
                                                       return (Object.Equals(dth.Id, declTVAFormulaire.DeclarationTVACodeId));
                                                    });

                    if (dCode != null)
                    {
                        // Calcul montant TVA & Montant HT
                        CumulerMontantDonneesParametrees(listeDonneesParametrees, ligneFormulaire.DonneeHT, declTVAFormulaire.MontantHT, ligneFormulaire.TypeArrondi);
                        Decimal? ttC = CumulerMontantDonneesParametrees(listeDonneesParametrees, ligneFormulaire.DonneeTVA, declTVAFormulaire.MontantTVA, ligneFormulaire.TypeArrondi);

                        // Calcul TVA attendue
                        if (ligneFormulaire.RecalculMontantTVA)
                        {
                            // La variable mtTvaCompta contient la TVA comptabilisée en théorie à partir des montants récap
                            // (montant débit - montant crédit) de la synthèse au taux de la ligne formulaire
                            DeclarationTVASynthese synthTVA = dCode.ListeTVASynthese.FirstOrDefault(synth => synth.TauxTVA == ligneFormulaire.Taux);
                            if (synthTVA!=null)
                            {
                                // Debit minus credit is null if either side is null, and then
                                // contributes 0.
                                mtTvaCompta = mtTvaCompta + (synthTVA.MontantTVARecapDebit - synthTVA.MontantTVARecapCredit).GetValueOrDefault();
                                // This holds the running total returned by the last cumulation,
                                // not a sum of each contribution.
                                mtTvaComptaAttendu = ttC.GetValueOrDefault();
                            }
                        }
                    }
                }

                // Arrondir le résultat final en fonction du type arrondi de la ligne formulaire si nécessaire ne se produit que si le montant est recalculé
                if (ligneFormulaire.RecalculMontantTVA)
                {   
                    mtTvaCompta = CalculTVARules.ArrondirMontantTVAFormulaire(ligneFormulaire.TypeArrondi, mtTvaCompta);
                    // The flag is sticky. One line over the threshold sets it for the whole
                    // declaration.
                    flExecutionSousSeuilEcart = flExecutionSousSeuilEcart || PreparerDonneeParametreeFlEcart(mtTvaComptaAttendu, mtTvaCompta, seuilEcartValeur);
                }
            }
            // ajouter la donnée FlEcartMontant
            String nomDonneeFlEcart = DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVADeclaration, DonneesParametreesTVARules.CstCodeDonneeFlEcartMontant);
            // The gap flag is always added as a boolean, after all amount keys.
            listeDonneesParametrees.Add(new KeyValuePair<string, object>(nomDonneeFlEcart, flExecutionSousSeuilEcart));

            return listeDonneesParametrees;
        }
        /// <summary>
        /// Fonction qui détermine le flag d'écart sur comparaison entre la tva Attendue et la TVA Compta
        /// avant de mettre à jour celui-ci dans le tableau de DP
        /// </summary>
        /// <param name="mtTvaComptaAttendu">Montant TVA Comptabilisé Attendu</param>
        /// <param name="mtTvaCompta">Montant TVA Comptabilisé</param>
        /// <param name="seuilEcartValeur">Seuil écart valeur</param>
        /// <returns></returns>
        private static Boolean PreparerDonneeParametreeFlEcart(Decimal mtTvaComptaAttendu,Decimal mtTvaCompta, Decimal seuilEcartValeur)
        {
            // The compta amount is compared by absolute value, because debit minus credit is
            // negative for collected tax. Expected 100 against computed -98 gives a gap of 2,
            // which raises the flag when the threshold is below 2.
            Decimal ecart = System.Math.Abs(mtTvaComptaAttendu-System.Math.Abs(mtTvaCompta));
            if (ecart>seuilEcartValeur)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// CumulerMontantDonneesParametrees - 30.04.2015 (AC.01.05 Séc 51) 26.06.2015 (AC.01.06 Séc 28)-Mise à jour
        /// Cumuler les montants dans les données paramètrées en fonction de leur clef
        /// </summary>
        /// <param name="listeDonneesParametrees">liste des des données paramètrées</param>
        /// <param name="cleDonnee">clef de la donnée dans laquelle il faut ajouter le montant</param>
        /// <param name="montantACumuler">montant à cumuler</param>
        /// <param name="typeArrondi">Type arrondi à appliquer au montant à cumuler</param>
        /// <returns>montant cumulé résultant</returns>
        public static Decimal? CumulerMontantDonneesParametrees(List<KeyValuePair<String, Object>> listeDonneesParametrees, String cleDonnee, Decimal? montantACumuler, TypeArrondi typeArrondi)
        {
            if (!EnumerableHelper.IsNullOrEmpty(cleDonnee))
            {
                // KeyValuePair is a struct, so a missing key shows up as a default pair with a
                // null Key.
                KeyValuePair<String, Object> keyVal = listeDonneesParametrees.Find(code => String.Equals(code.Key, cleDonnee));
                if (keyVal.Key != null)
                {
                    Decimal? montantCumule = keyVal.Value as Decimal?;
                    // The new amount is rounded before it is added. The stored total is assumed to
                    // be rounded already. If both are null, the key keeps a null value.
                    if (montantACumuler.HasValue || montantCumule.HasValue)
                    {
                        montantACumuler = CalculTVARules.ArrondirMontantTVAFormulaire(typeArrondi, montantACumuler.GetValueOrDefault()) + montantCumule.GetValueOrDefault();
                    }
                    // The pair is immutable, so the entry is removed and re-added with the total.
                    // This moves the key to the end of the list.
                    listeDonneesParametrees.Remove(keyVal);
                }
                // A call with a null amount on a missing key still creates the key.
                // PreparerDonneesParametrees relies on this so every form line appears even with
                // no contribution.
                listeDonneesParametrees.Add(new KeyValuePair<String, Object>(cleDonnee, montantACumuler));
            }

            return montantACumuler;
        }

        /// <summary>
        /// CalculerDateLimiteDepot - 17.09.2015 (AC.078 Séc I) 
        /// CalculerDateLimiteDepot
        /// </summary>
        /// <returns></returns>
        public static DateTime CalculerDateLimiteDepot(TypeDossier typeDossier, PeriodiciteTVA periodicite, DateTime dateDeclarationTva, Int32? jourLimiteDepot)
        {
            DateTime dateLimite;
            DateTime dateTemp;

            switch (periodicite)
            {
                case PeriodiciteTVA.Annuelle:
                    //Deuxième jour ouvré à partir du 2 mai de l'année suivante
                    dateLimite = new DateTime(dateDeclarationTva.Year + 1, 5, 2);

                    int nbJoursInit = 2;
                    //les samedis et dimanches ne sont pas décomptés
                    while ((nbJoursInit = (dateLimite.DayOfWeek == DayOfWeek.Saturday) || (dateLimite.DayOfWeek == DayOfWeek.Sunday) ? nbJoursInit : nbJoursInit - 1) > 0)
                    {
                        dateLimite = dateLimite.AddDays(1);
                    }
                    break;
                case PeriodiciteTVA.Exercice:
                    switch (typeDossier)
                    {
                        case TypeDossier.DIRECT_REEL_NORMAL:
                            // For an occasional period on the normal real regime, the deadline is
                            // the 5th of the declaration month plus five months. A declaration
                            // dated 31/12/2015 gives 05/05/2016.
                            dateTemp = new DateTime(dateDeclarationTva.Year, dateDeclarationTva.Month, 5);
                            dateLimite = dateTemp.AddMonths(5); //P35530
                            break;
                        case TypeDossier.DIRECT_REEL_SIMPLIF:
                            // For an occasional period on the simplified regime, the deadline is
                            // the last day of the third month after the declaration month. A
                            // declaration dated 31/12/2015 gives 01/12 + 4 months - 1 day =
                            // 31/03/2016.
                            dateTemp = new DateTime(dateDeclarationTva.Year, dateDeclarationTva.Month, 1);
                            dateTemp = dateTemp.AddMonths(4);
                            dateLimite = dateTemp.AddDays(-1);
                            break;
                        // Any other folder type, and any other periodicity below, throws, so
                        // callers must only pass the regimes handled here.
                        default: throw new NotImplementedException();
                    }
                    break;
                case PeriodiciteTVA.Mensuelle:
                    // For a monthly period, the deadline is in the month after the declaration, on
                    // the folder's filing day. A declaration dated 31/01 with filing day 19 gives
                    // 19/02.
                    dateTemp = new DateTime(dateDeclarationTva.Year, dateDeclarationTva.Month, 1);
                    dateLimite = ObtenirDateDepotDeclTva(dateTemp.AddMonths(1), jourLimiteDepot);
                    break;
                case PeriodiciteTVA.Trimestrielle:
                    switch (typeDossier)
                    {
                        case TypeDossier.DIRECT_REEL_NORMAL:
                            // For a quarterly period on the normal real regime, the deadline is
                            // the 5th of the declaration month plus two months. 31/03 gives 05/05.
                            dateTemp = new DateTime(dateDeclarationTva.Year, dateDeclarationTva.Month, 5);
                            dateLimite = dateTemp.AddMonths(2);
                            break;
                        case TypeDossier.DIRECT_REEL_SIMPLIF:
                            // For a quarterly period on the simplified regime, the deadline is in
                            // the following month on the filing day, as for the monthly case.
                            dateTemp = new DateTime(dateDeclarationTva.Year, dateDeclarationTva.Month, 1);
                            dateLimite = ObtenirDateDepotDeclTva(dateTemp.AddMonths(1), jourLimiteDepot);
                            break;
                        default: throw new NotImplementedException();
                    }
                    break;
                default: throw new NotImplementedException();
            }

            return dateLimite;
        }

        /// <summary>
        /// ObtenirDateDepotDeclTva - 20.09.2016 (SP Séc 07)
        /// Méthode privée adaptée par rapport à la méthodes de même nom de TPDossierEnt
        /// </summary>
        /// <param name="date"></param>
        /// <param name="jour"></param>
        /// <returns></returns>
        private static DateTime ObtenirDateDepotDeclTva(DateTime date, Int32? jour)
        {
            // A filing day of 0 is treated as day 1, just like a missing day, so the built date is
            // never invalid.
            if (jour.HasValue && jour.Value == 0)
            {
                jour = 1;
            }

            // The day is capped to the length of the target month. A filing day of 31 in February
            // gives 28, or 29 in a leap year.
            return new DateTime(date.Year, date.Month, Math.Min(jour.GetValueOrDefault(1), new DateTime(date.Year, date.Month, 1).AddMonths(1).AddDays(-1).Day));
        }

        /// <summary>
        /// EstAGenrerMvtTvaPourCode - 19.06.2015 (AC.01.06 Séc 25)
        /// EstAGenrerMvtTvaPourCode
        /// </summary>
        /// <param name="codeTVA"></param>
        /// <returns></returns>
        public static Boolean EstAGenrerMvtTvaPourCode(TVA tva)
        {
            Boolean estAGenerer = false;
            // A code with no operation type is always posted. Otherwise it is posted unless the
            // type is excluded from the declaration.
            if (tva.TypeOperationTVA != null)
            {
                if( !tva.TypeOperationTVA.EstExcluDeclaration )
                {
                    estAGenerer = true;
                }
            }
            else
            {
                estAGenerer = true;
            }

            return estAGenerer;
        }

        /// <summary>
        /// ControlerJournalPourGenerationEcritureRegularisation - 7.09.2015 (AC.077 Séc E) 
        /// ControlerJournalPourGenerationEcritureRegularisation
        /// </summary>
        /// <param name="dossierCourant"></param>
        /// <param name="journalId"></param>
        /// <returns></returns>
        public static BusinessResult ControlerJournalPourGenerationEcritureRegularisation(Journal journal)
        {
            BusinessResult busRes = new BusinessResult();

            // A missing journal is the only failure checked here.
            if (journal == null)
            {
                busRes.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.ControleJournalEcrRegularisation);
            }

            return busRes;
        }

        #region Partie création OD TVA 24-09-2015

        /// <summary>
        /// CreationODTVA - 24.09.2015 (AC.078 Séc C) 
        /// CreationODTVA
        /// </summary>
        /// <param name="codeColla"></param>
        /// <param name="declarationTVA"></param>
        /// <param name="journalId"></param>
        /// <param name="tailleNoCompte"></param>
        /// <param name="fournisseur"></param>
        /// <param name="managerEcriture"></param>
        /// <param name="exerciceId"></param>
        /// <param name="prefTVA"></param>
        /// <param name="formulaireTVA"></param>
        /// <param name="listeDP"></param>
        /// <returns></returns>
        public static BusinessResult<Ecriture> CreationODTVA(String codeColla, DeclarationTVA declarationTVA, Guid journalId, Int16 tailleNoCompte,
                                                                IFournisseurDonneesEcriture fournisseur, EcritureRulesManager managerEcriture, Guid exerciceId, CO_PrefTVA prefTVA,
                                                                FormulaireTVA formulaireTVA, List<KeyValuePair<String, Object>> listeDP)
        {
            BusinessResult<Ecriture> busInfoRes = new BusinessResult<Ecriture>();

            // Génération des éléments de l'écriture
            var busInfoResGEE = GenererEnteteEcritureTVA(managerEcriture, fournisseur, declarationTVA.DossierId, exerciceId, journalId, declarationTVA.DateDeclaration, codeColla);
            busInfoRes.Merge(busInfoResGEE);

            // Génération des mouvement de régularisations
            if (busInfoRes.IsSuccess)
            {
                busInfoRes.Merge(GenererMvtsRegulTVA(managerEcriture, fournisseur, exerciceId, declarationTVA, busInfoResGEE.Value));
            }

            // Génération des mouvements sur les données paramétrées
            if (busInfoRes.IsSuccess)
            {
                busInfoRes.Merge(GenererMvtsDonneesParametrees(listeDP, formulaireTVA, fournisseur, prefTVA, declarationTVA, exerciceId, tailleNoCompte, managerEcriture, busInfoResGEE.Value));
            }

            // Générer le mouvement de sens contraire (débit ou crédit)
            if (busInfoRes.IsSuccess)
            {
                busInfoRes.Merge(GenererMouvementSoldeEcritureODTVA(busInfoResGEE.Value, managerEcriture, fournisseur, prefTVA, declarationTVA.DossierId, exerciceId, tailleNoCompte));
            }

            // Controler et mettre à jour l'écriture. Seulement si l'écriture contient au moins un mouvement
            if (busInfoRes.IsSuccess)
            {
                // An entry with no movements is not saved, and only a warning is returned with no
                // value.
                if (busInfoResGEE.Value.ListeMouvement.Count > 0)
                {
                    BusinessResult busResCMA = managerEcriture.ControlerEtMAJEcriture(busInfoResGEE.Value, fournisseur, tailleNoCompte, false, ModuleAppelant.PIECE);
                    busInfoRes.Merge(busResCMA);
                    if (busInfoRes.IsSuccess)
                    {
                        busInfoRes.Value = busInfoResGEE.Value;
                    }
                }
                else
                {
                    busInfoRes.AddWarning(BusinessErrorKindsCompta.TVA.EcritureODTVAInutile, "ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm.EcritureODTVAInutile");
                }
            }

            return busInfoRes;
        }

        /// <summary>
        /// GenererMouvementSoldeEcritureODTVA - 24.09.2015 (AC.078 Séc C) 
        /// 2.11.2015 (ITERATION CONSEIL) (1233 : (développement) /erreur lors de la clôture d’une déclaration TVA)
        /// GenererMouvementSoldeEcritureODTVA
        /// </summary>
        /// <param name="ecritureTVA"></param>
        /// <param name="managerEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleNoCompte"></param>
        /// <returns></returns>
        private static BusinessResult GenererMouvementSoldeEcritureODTVA(Ecriture ecritureTVA, EcritureRulesManager managerEcriture, IFournisseurDonneesEcriture fournisseur, CO_PrefTVA prefTVA, Guid dossierId, Guid exerciceId, Int16 tailleNoCompte)
        {
            BusinessResult busInfoRes = new BusinessResult();
            RepresentationEcriture repEcr = new RepresentationEcriture();
            repEcr.InitialiserRepresentationEcriture(ecritureTVA);

            // 07.10.2015 (AC.078 Séc C) Pour la génération d'écritures vides pas se soucier des montants à decreser ou TVA à recevoir
            Decimal soldeEcr = managerEcriture.EcritureRules.CalculerSoldeEcriture(repEcr);
            // The closing movement balances the entry. A positive balance is credited to the
            // miscellaneous income account. A negative one is debited, as a positive amount, to
            // the miscellaneous charges account.
            if (soldeEcr > 0)
            {
                String compteTVA = RecupererCompteSelonTypeMvt(prefTVA, EnumMouvementOdTVA.MvtProduitDivGestion);
                // Le montant du mouvement est toujours positif
                BusinessResult<Guid> busResCompte = PrefCompteTVA(fournisseur, EnumMouvementOdTVA.MvtProduitDivGestion, dossierId, exerciceId, tailleNoCompte, compteTVA);
                busInfoRes.Merge(busResCompte);
                if (busInfoRes.IsSuccess)
                {
                    busInfoRes.Merge(GenererMvtTVA(managerEcriture, fournisseur, ecritureTVA, soldeEcr, EnumMouvementOdTVA.MvtProduitDivGestion, busResCompte.Value));
                }
            }
            else if (soldeEcr < 0)
            {
                // Le montant du mouvement est toujours positif
                String compteVTA = RecupererCompteSelonTypeMvt(prefTVA, EnumMouvementOdTVA.MvtChargeDivGestion);
                BusinessResult<Guid> busResCompte = PrefCompteTVA(fournisseur, EnumMouvementOdTVA.MvtChargeDivGestion, dossierId, exerciceId, tailleNoCompte, compteVTA);
                busInfoRes.Merge(busResCompte);
                if (busInfoRes.IsSuccess)
                {
                    busInfoRes.Merge(GenererMvtTVA(managerEcriture, fournisseur, ecritureTVA, soldeEcr * -1, EnumMouvementOdTVA.MvtChargeDivGestion, busResCompte.Value));
                }
            }

            return busInfoRes;
        }

        /// <summary>
        /// GenererMvtsDonneesParametrees - 24.09.2015 (AC.078 Séc C) 28.09.2015 (AC.078 Séc D)-3.07.2015 (AC.01.06 Séc 37)
        /// GenererMvtsDonneesParametrees
        /// </summary>
        /// <param name="listeDonneesParametrees"></param>
        /// <param name="formulaireTVA"></param>
        /// <param name="fournisseur"></param>
        /// <param name="prefTVA"></param>
        /// <param name="declTVA"></param>
        /// <param name="exerciceId"></param>
        /// <param name="tailleNoCompte"></param>
        /// <param name="managerEcriture"></param>
        /// <param name="ecritureTVA"></param>
        /// <returns></returns>
        private static BusinessResult GenererMvtsDonneesParametrees(List<KeyValuePair<String, Object>> listeDP, FormulaireTVA formulaireTVA, IFournisseurDonneesEcriture fournisseur, CO_PrefTVA prefTVA, DeclarationTVA declTVA, Guid exerciceId, Int16 tailleNoCompte, EcritureRulesManager managerEcriture, Ecriture ecritureTVA)
        {
            BusinessResult busInfoRes = new BusinessResult();
            Decimal mtAcomptesNonGeneres = 0.0m;
            foreach (EnumMouvementOdTVA natureMouvement in Enum.GetValues(typeof(EnumMouvementOdTVA)))
            {
                // These three natures are excluded from the loop. The two balancing ones are
                // posted after everything else, and the amount to pay is posted below with
                // deferred instalments added in.
                if ((!natureMouvement.Equals(EnumMouvementOdTVA.MvtChargeDivGestion)) && (!natureMouvement.Equals(EnumMouvementOdTVA.MvtProduitDivGestion)) &&
                     (!natureMouvement.Equals(EnumMouvementOdTVA.MvtTVAaDecaisser)))
                {
                    // Déterminer la valeur du montant sur la donnée paramétrée
                    Decimal mtDpEncours = DonnerValeurDonneeParametree(listeDP, DonnerNomValeurDonneeParametree(natureMouvement, formulaireTVA));

                    // Si montant dp encours != 0 alors affecter des mouvemnts
                    if (!mtDpEncours.Equals(0.0m))
                    {
                        // Si les mouvements d'acomptes ne sont pas à générer, le montant des acomptes est reporté sur le mouvement de TVA à décaisser
                        if (natureMouvement.Equals(EnumMouvementOdTVA.MvtAcompteTVA) && !(prefTVA.GenMvtAcompte ?? false))
                        {
                            mtAcomptesNonGeneres = mtDpEncours;
                            continue;
                        }

                        // Obtenir le compte comptable dans les prefTVA
                        String compteTva = RecupererCompteSelonTypeMvt(prefTVA, natureMouvement,declTVA.Periodicite);

                        // Vérifier que le compte n'est pas null
                        BusinessResult<Guid> busResCompte = PrefCompteTVA(fournisseur, natureMouvement, declTVA.DossierId, exerciceId, tailleNoCompte, compteTva);
                        busInfoRes.Merge(busResCompte);
                        // The first account that cannot be resolved stops all further parametrised
                        // movements.
                        if (!busInfoRes.IsSuccess)
                        {
                            break;
                        }

                        // Générer le mouvement
                        busInfoRes.Merge(GenererMvtTVA(managerEcriture, fournisseur, ecritureTVA, mtDpEncours, natureMouvement, busResCompte.Value));
                    }
                }
            }

            // Déterminer la valeur du montant TVA à décaisser sur la donnée paramétrée
            Decimal mtDP = DonnerValeurDonneeParametree(listeDP, DonnerNomValeurDonneeParametree(EnumMouvementOdTVA.MvtTVAaDecaisser, formulaireTVA));

            // Si montant dp != 0 ou montant des acomptes non générés != 0 alors affecter des mouvements pour le montant TVA à décaisser
            if (!mtDP.Equals(0.0m) || (!mtAcomptesNonGeneres.Equals(0.0m)))
            {
                // Obtenir le compte comptable dans les prefTVA
                String compteTva = RecupererCompteSelonTypeMvt(prefTVA, EnumMouvementOdTVA.MvtTVAaDecaisser);

                // Vérifier que le compte n'est pas null
                BusinessResult<Guid> busResCompte = PrefCompteTVA(fournisseur, EnumMouvementOdTVA.MvtTVAaDecaisser, declTVA.DossierId, exerciceId, tailleNoCompte, compteTva);
                busInfoRes.Merge(busResCompte);
                if (busInfoRes.IsSuccess)
                {
                    // Generer le montant TVA decaisser selon montant TVA + montant des acomptes non générés
                    busInfoRes.Merge(GenererMvtTVA(managerEcriture, fournisseur, ecritureTVA, mtAcomptesNonGeneres + mtDP, EnumMouvementOdTVA.MvtTVAaDecaisser, busResCompte.Value, listeDP));
                }
            }

            return busInfoRes;
        }

        /// <summary>
        /// GenererEnteteEcritureTVA - 24.09.2015 (AC.078 Séc C) 
        /// 
        /// </summary>
        /// <param name="managerEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="journalId"></param>
        /// <param name="dateDeclaration"></param>
        /// <param name="codeColla"></param>
        /// <returns></returns>
        private static BusinessResult<Ecriture> GenererEnteteEcritureTVA(EcritureRulesManager managerEcriture, IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid journalId, DateTime dateDeclaration, String codeColla)
        {
            BusinessResult<Ecriture> busInfoResGEE = managerEcriture.InitialiserEcriture(fournisseur, dossierId, exerciceId, journalId, dateDeclaration, codeColla, ProvenanceEcriture.OD_REGUL_TVA);
            if (busInfoResGEE.IsSuccess)
            {
                Ecriture ecr = busInfoResGEE.Value;
                // The invariant culture is used so the date and month in the label and document
                // number are the same for every user locale.
                String dateDecl = dateDeclaration.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                ecr.EcritureInfosBase.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm.LibEnteteODRegulTVA", dateDecl);
                String nrPieceMois = dateDeclaration.ToString("MM", CultureInfo.InvariantCulture);
                ecr.EcritureInfosBase.NoPiece = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm.NrPieceODRegulTVA", nrPieceMois);

                ecr.EcritureInfosComplementaire.EstModifiable = true;
            }

            return busInfoResGEE;
        }

        /// <summary>
        /// GenererMvtsRegulTVA - 24.09.2015 (AC.078 Séc C) 2.11.2015 (ITERATION CONSEIL) (1233 : (développement) /erreur lors de la clôture d’une déclaration TVA)
        /// GenererMvtsRegulTVA
        /// </summary>
        /// <param name="managerEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <param name="exerciceId"></param>
        /// <param name="declarationTVA"></param>
        /// <param name="ecritureTVA"></param>
        /// <returns></returns>
        private static BusinessResult GenererMvtsRegulTVA(EcritureRulesManager managerEcriture, IFournisseurDonneesEcriture fournisseur, Guid exerciceId, DeclarationTVA declarationTVA, Ecriture ecritureTVA)
        {
            BusinessResult busInfoRes = new BusinessResult();

            // Récupérer la liste des codes TVA de la déclaration TVA
            if (declarationTVA.ListeTVACode != null)
            {
                foreach (DeclarationTVACode declTvaCode in declarationTVA.ListeTVACode)
                {
                    // Déterminer le TVA
                    BusinessResult<TVA> busInfoResT = fournisseur.DonnerTVA(declarationTVA.DossierId, declTvaCode.TVAId);
                    busInfoRes.Merge(busInfoResT);
                    // Once any lookup fails, IsSuccess stays false and the remaining codes
                    // generate nothing.
                    if (busInfoRes.IsSuccess)
                    {
                        TVA tva = busInfoResT.Value;

                        // Si TVA possède un type opération TVA dont l'exclusion est positionnée à non alors à faire sinon passez au suivant
                        if (EstAGenrerMvtTvaPourCode(tva))
                        {
                            // Determiner les compte en fonction de TVA code et exercice
                            TVAExo tvaExoMatch = tva.ListeTvaExo.Find(t => t.ExerciceId.IsEqual(exerciceId));
                            if (tvaExoMatch != null)
                            {
                                Guid compteId = tvaExoMatch.CompteId;

                                // Si des cumuls de déclaration synthèse sont présent alors les prendres en compte;
                                if (declTvaCode.ListeTVASynthese != null)
                                {
                                    foreach (DeclarationTVASynthese synth in declTvaCode.ListeTVASynthese)
                                    {
                                        // Déterminer les montants solde en fonction de type solde récup
                                        Decimal mt = (Decimal)0;
                                        mt += (synth.MontantTVARecapCredit != null) ? synth.MontantTVARecapCredit.Value : 0;
                                        mt -= (synth.MontantTVARecapDebit != null) ? synth.MontantTVARecapDebit.Value : 0;

                                        // Determiner le sens d'ecriture          
                                        SensMontant sens;
                                        if (mt > 0)
                                        {
                                            sens = SensMontant.Debit;
                                        }
                                        else
                                        {
                                            sens = SensMontant.Credit;
                                            mt = mt * -1;
                                        }
                            
                                        // Zero balances produce no movement at all.
                                        if (mt != 0) // p15483. Création d'un mouvement (genMvtTVA) pour chaque associativoté de TVA) que si le montant est différents de zero.
                                        {
                                            // Recuperation de la devise de base et du nombre de décimales associées
                                            BusinessResult<String> busResDevBase = fournisseur.DonnerDeviseBase();
                                            busInfoRes.Merge(busResDevBase);                                    
                                            if (busInfoRes.IsSuccess)
                                            {
                                                BusinessResult<Int16> busResNbMont = fournisseur.DonnerNbDecimalMontant(busResDevBase.Value);
                                                busInfoRes.Merge(busResNbMont);

                                                if (busInfoRes.IsSuccess)
                                                {                                        
                                                    // Générer les mouvements
                                                    BusinessResult<Mouvement> busInfoResIM = managerEcriture.InitialiserMouvement(ecritureTVA, fournisseur, compteId, mt.ArrondirMontant(busResNbMont.Value), sens, false);
                                                    busInfoRes.Merge(busInfoResIM);
                                                    if (busInfoRes.IsSuccess)
                                                    {
                                                        Mouvement mvt = busInfoResIM.Value;

                                                        // Déterminez le libelle par défaut des mouvments de régularisations : Libéllé code TVA (formule) & Taux à 2 chiffres & Libellé code TVA 
                                                        Decimal tauxTVA = 0;
                                                        if (synth.TauxTVA.HasValue)
                                                        {
                                                            // The rate is rounded to two decimals only for the
                                                            // label. The amount uses the currency's decimals.
                                                            tauxTVA = Math.Round(Math.RoundKind.RoundOff, synth.TauxTVA.Value, 2);
                                                        }
                                                        // Truncate pour ne pas dépasser 30 caractères
                                                        String libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm.LibMouvementTVAODRegulTVA", tva.Code, tauxTVA, tva.Libelle);
                                                        // Labels are cut to 30 characters, so the end of the
                                                        // code label can be lost.
                                                        if (libelle.Length > 30)
                                                        {
                                                            libelle = libelle.Substring(0, 30);
                                                        }
                                                        mvt.MvtInfosSaisie.Libelle = libelle;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return busInfoRes;
        }

        /// <summary>
        /// DonnerValeurDonneeParametree - 24.09.2015 (AC.078 Séc C) 
        /// DonnerValeurDonneeParametree
        /// </summary>
        /// <param name="listeDonneesValeurs"></param>
        /// <param name="nomValeur"></param>
        /// <returns></returns>
        private static Decimal DonnerValeurDonneeParametree(List<KeyValuePair<String, Object>> listeDonneesValeurs, String nomValeur)
        {
            foreach (KeyValuePair<String, Object> donneeValeur in listeDonneesValeurs)
            {
                if (String.Equals(donneeValeur.Key, nomValeur) && donneeValeur.Value != null)
                {
                    // The first matching non-null value is cast to Decimal, so parametrised
                    // amounts must be stored as Decimal. A missing key counts as 0.
                    return (Decimal)donneeValeur.Value;
                }
            }
            return 0.0m;
        }
         
         /// <summary>
        /// DonnerNomValeurDonneeParametree - 24.09.2015 (AC.078 Séc C) 03.11.2015 (ITERATION CONSEIL) (2210: (développement) préférences TVA / corrections)
        /// - 12.10.2015 Correction mineur sur le str IsNullOrEmpty == false au lieu de !IsNullOrEmpty (développement)
        /// DonnerNomValeurDonneeParametree
        /// </summary>
        /// <param name="donnee"></param>
        /// <param name="formulaireTVA"></param>
        /// <returns></returns>
        private static String DonnerNomValeurDonneeParametree(EnumMouvementOdTVA natureMouvement, FormulaireTVA formulaireTVA)
        {
            // A nature not mapped here gives an empty name, which matches no data and therefore
            // counts as 0.
            String nomDonnee = String.Empty;
            switch (natureMouvement)
            {
                case EnumMouvementOdTVA.MvtCreditTVAAnterieur:
                    nomDonnee = formulaireTVA.DonneeMtCreditTvaAnterieur;
                    break;
                case EnumMouvementOdTVA.MvtCreditTVAaReporter:
                    nomDonnee = DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVADeclaration, DonneesParametreesTVARules.CstCodeDonneeMtCreditReporte, DonneesParametreesTVARules.CstCodeAssociationTVARbt);
                    break;
                case EnumMouvementOdTVA.MvtTVAaRembourser:
                    nomDonnee = formulaireTVA.DonneeMtRemboursement;
                    break;
                case EnumMouvementOdTVA.MvtTVAaDecaisser:
                    nomDonnee = DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVADeclaration, DonneesParametreesTVARules.CstCodeDonneeMtTotalAPayer, DonneesParametreesTVARules.CstCodeAssociationTVAPayee);
                    break;
                case EnumMouvementOdTVA.MvtAcompteTVA:
                    nomDonnee = formulaireTVA.DonneeMtAcomptes;
                    break;
                case EnumMouvementOdTVA.MvtTVAAntDeduite:
                    nomDonnee = formulaireTVA.DonneeTVAAntDeduite;
                    break;
                case EnumMouvementOdTVA.MvtMtSommeAjout:
                    nomDonnee = formulaireTVA.DonneeMtSommeAjout;
                    break;
                case EnumMouvementOdTVA.MvtMtTVAAutreDeduire:
                    nomDonnee = formulaireTVA.DonneeMtTVAAutreDeduire;
                    break;
                case EnumMouvementOdTVA.MvtSommeAImputer:
                    nomDonnee = formulaireTVA.DonneeSommeAImputer;
                    break;
                case EnumMouvementOdTVA.MvtRembtProvisionnel:
                    nomDonnee = formulaireTVA.DonneeRembtProvisionnel;
                    break;
                case EnumMouvementOdTVA.MvtTaxeADAR:
                    nomDonnee = formulaireTVA.DonneeTaxeADAR;
                    break;
                case EnumMouvementOdTVA.MvtAutresTaxesAssimilees:
                    nomDonnee = formulaireTVA.DonneeAutresTaxesAssimilees;
                    break;
                case EnumMouvementOdTVA.MvtCreditTVAAReporterAcpte:
                    nomDonnee = DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD, DonneesParametreesTVARules.CstCodeClasseTVADeclaration, DonneesParametreesTVARules.CstCodeDonneeMtCreditImputeAcpte, DonneesParametreesTVARules.CstCodeAssociationTVARbt);
                    break;
                case EnumMouvementOdTVA.MvtCreditTVAExcedentsAcomptes:
                    nomDonnee = formulaireTVA.DonneeExcedentsAcomptes;
                    break;
                case EnumMouvementOdTVA.MvtTVAADecaisserBtoC:
                    nomDonnee = formulaireTVA.DonneeMontantTVABtoC;
                    break;
            }

            return nomDonnee;
        }

        /// <summary>
        /// RecupererCompteSelonTypeMvt - 24.09.2015 (AC.078 Séc C)  28.09.2015 (AC.078 Séc D) Développement des préférences TVA  24.03.2016 (AC.086 FP) Mise à jour de la méthode 
        /// Récupérer le compte correspondant au type de mouvement à partir de la pref TVA
        /// </summary>
        /// <param name="prefTVA"></param>
        /// <param name="mvtOdTVA"></param>
        /// <param name="periodicite"></param>
        /// <returns></returns>
        private static String RecupererCompteSelonTypeMvt(CO_PrefTVA prefTVA, EnumMouvementOdTVA mvtOdTVA, PeriodiciteTVA? periodicite = null)
        {
            String compte = String.Empty;
            switch (mvtOdTVA)
            {
                case EnumMouvementOdTVA.MvtAcompteTVA:
                    compte = prefTVA.CptAcompteTVA;
                    break;
                case EnumMouvementOdTVA.MvtTVAAntDeduite:
                    compte = prefTVA.CptTVAAntDeduite;
                    break;
                case EnumMouvementOdTVA.MvtMtSommeAjout:
                    compte = prefTVA.CptSommeAjout;
                    break;
                case EnumMouvementOdTVA.MvtMtTVAAutreDeduire:
                    compte = prefTVA.CptTVAAutrededuire;
                    break;
                case EnumMouvementOdTVA.MvtSommeAImputer:
                    compte = prefTVA.CptSommeAImputer;
                    break;
                case EnumMouvementOdTVA.MvtRembtProvisionnel:
                    compte = prefTVA.CptRembtProvisionnel;
                    break;
                case EnumMouvementOdTVA.MvtTaxeADAR:
                    // The ADAR charge uses a separate account for annual declarations. A missing
                    // periodicity falls back to the non-annual account.
                    if(periodicite != null && periodicite.Value.Equals(PeriodiciteTVA.Annuelle))
                    {
                        compte = prefTVA.CptTaxeADAR;
                    }
                    else
                    {
                        compte = prefTVA.CptTaxeADARNonAnnuelle;
                    }                 
                 
                    break;
                case EnumMouvementOdTVA.MvtAutresTaxesAssimilees:
                    compte = prefTVA.CptAutresTaxesAssimilees;
                    break;
                case EnumMouvementOdTVA.MvtTVAaDecaisser:
                    compte = prefTVA.CptTVAADecaisser;
                    break;
                case EnumMouvementOdTVA.MvtCreditTVAAnterieur:
                // All credit carry-forward kinds share one account.
                case EnumMouvementOdTVA.MvtCreditTVAaReporter:
                case EnumMouvementOdTVA.MvtCreditTVAAReporterAcpte:
                case EnumMouvementOdTVA.MvtCreditTVAExcedentsAcomptes:
                    compte = prefTVA.CptCreditTVAAReporter;
                    break;
                case EnumMouvementOdTVA.MvtTVAaRembourser:
                    compte = prefTVA.CptCreditTVAARembourser;
                    break;
                case EnumMouvementOdTVA.MvtChargeDivGestion:
                    compte = prefTVA.CptChargeDiversGestion;
                    break;
                case EnumMouvementOdTVA.MvtProduitDivGestion:
                    compte = prefTVA.CptProduitDiversGestion;
                    break;
                case EnumMouvementOdTVA.MvtTVAADecaisserBtoC:
                    compte = prefTVA.CptTVAADecaisserBtoC;
                    break;
            }

            return compte;
        }

        /// <summary>
        /// GenererMvtTVA - 24.09.2015 (AC.078 Séc C) 30.05.2016 (COGI Séc 19)       
        /// GenererMvtTVA
        /// </summary>
        /// <param name="managerEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <param name="ecritureTVA"></param>
        /// <param name="montant"></param>
        /// <param name="mvtOdTVA"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        private static BusinessResult GenererMvtTVA(EcritureRulesManager managerEcriture, IFournisseurDonneesEcriture fournisseur, Ecriture ecritureTVA, decimal montant, EnumMouvementOdTVA mvtOdTVA, Guid compteId, List<KeyValuePair<String, Object>> listeDP = null)
        {
            BusinessResult busInfoRes = new BusinessResult();

            // Determiner le sens de l'écriture en focntion du type de mvt
            SensMontant sens = SensMontant.Debit;
            // The side depends only on the nature. A nature not listed here keeps DEBIT.
            switch (mvtOdTVA)
            {
                case EnumMouvementOdTVA.MvtCreditTVAAnterieur:
                case EnumMouvementOdTVA.MvtTVAaDecaisser:
                case EnumMouvementOdTVA.MvtAcompteTVA:
                case EnumMouvementOdTVA.MvtProduitDivGestion:
                case EnumMouvementOdTVA.MvtMtTVAAutreDeduire:
                case EnumMouvementOdTVA.MvtSommeAImputer:
                case EnumMouvementOdTVA.MvtCreditTVAExcedentsAcomptes:
                case EnumMouvementOdTVA.MvtTVAADecaisserBtoC:
                    sens = SensMontant.Credit;
                    break;
                case EnumMouvementOdTVA.MvtCreditTVAaReporter:
                case EnumMouvementOdTVA.MvtTVAaRembourser:
                case EnumMouvementOdTVA.MvtChargeDivGestion:
                case EnumMouvementOdTVA.MvtTVAAntDeduite:
                case EnumMouvementOdTVA.MvtMtSommeAjout:
                case EnumMouvementOdTVA.MvtRembtProvisionnel:
                case EnumMouvementOdTVA.MvtTaxeADAR:
                case EnumMouvementOdTVA.MvtAutresTaxesAssimilees:
                case EnumMouvementOdTVA.MvtCreditTVAAReporterAcpte:
                    sens = SensMontant.Debit;
                    break;
                
            }

            // Récupération de la devise de base
            BusinessResult<String> busResDevBase = fournisseur.DonnerDeviseBase();
            busInfoRes.Merge(busResDevBase);                                    // S'assurer que le résultat du fouurnisseur est bon
            if (busInfoRes.IsSuccess)
            {
                // Récupération du nombre de décimales associées à la devise
                BusinessResult<Int16> busResNbMont = fournisseur.DonnerNbDecimalMontant(busResDevBase.Value);
                busInfoRes.Merge(busResNbMont);                                 // S'assurer que le résultat du fournisseur est bon au niveau de ses controles                                  
                if (busInfoRes.IsSuccess)
                {
                    // Générer le mouvement d'après le montant, le solde, le compte associé.
                    BusinessResult<Mouvement> busInfoResIM = managerEcriture.InitialiserMouvement(ecritureTVA, fournisseur, compteId, montant.ArrondirMontant(busResNbMont.Value), sens, false);
                    busInfoRes.Merge(busInfoResIM);
                    if (busInfoRes.IsSuccess)
                    {
                        Mouvement mvt = busInfoResIM.Value;
                        mvt.MvtInfosSaisie.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm.Lib" + Enum.GetName(typeof(EnumMouvementOdTVA), mvtOdTVA));
                        // When the balance still to pay is zero, the amount to pay is given the
                        // tax-to-pay label instead.
                        if(mvtOdTVA.Equals(EnumMouvementOdTVA.MvtTVAaDecaisser) && DonnerValeurDonneeParametree(listeDP,DonneesParametreesRules.Expression(DonneesParametreesTVARules.CstPerimetreSTD,DonneesParametreesTVARules.CstCodeClasseTVADeclaration,DonneesParametreesTVARules.CstCodeDonneeMtSoldeAPayer, DonneesParametreesTVARules.CstCodeAssociationTVAPayee)).Equals(0.0m))
                        {
                            mvt.MvtInfosSaisie.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm.LibMvtTaxeADecaisser");
                        }
                    }
                }
            }

            return busInfoRes;
        }

        /// <summary>
        /// PrefCompteTVA - 24.09.2015 (AC.078 Séc C)       
        /// PrefCompteTVA
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <param name="mvtOdTVA"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="tailleNoCompte"></param>
        /// <param name="compte"></param>
        /// <returns></returns>
        private static BusinessResult<Guid> PrefCompteTVA(IFournisseurDonneesEcriture fournisseur, EnumMouvementOdTVA mvtOdTVA, Guid dossierId, Guid exerciceId, Int16 tailleNoCompte, String compte)
        {
            BusinessResult<Guid> bus = new BusinessResult<Guid>();
            // An empty account setting is reported as a missing mandatory value named after the
            // movement nature. It is not created.
            if (!String.IsNullOrEmpty(compte))
            {
                // The account is loaded or created by number. A failed or null result becomes a
                // creation error.
                BusinessResult<Compte> busInfoCpt = fournisseur.ChargerCreerCompteParNumero(dossierId, exerciceId, compte, NiveauContenuCompte.Base, tailleNoCompte);
                bus.Merge(busInfoCpt);                                                  // S'assurer que le résultat du fouurnisseur est bon
                if (bus.IsSuccess && busInfoCpt.Value != null)
                {
                    bus.Value = busInfoCpt.Value.Id;
                }
                else
                {
                  bus.AddError(BusinessErrorKindsCompta.Comptes.CompteCreationAutoEchouee, ComptesErrorsCodes.CompteCreationAutoEchouee, compte, compte);
                }
            }
            else
            {
                bus.AddError(COBusinessErrorKinds.DonneeObligatoire, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVAForm.Err" + Enum.GetName(typeof(EnumMouvementOdTVA), mvtOdTVA)));
            }

            return bus;
        }

        /// <summary>
        /// ObtenirDateDebutDeclaration - 29.09.2015 (AC.078 Séc G)
        /// (AC.01.06 Séc 47) On ajouter 1 j à la Datefin pour la première déclaration
        /// ObtenirDateDebutDeclaration
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <returns></returns>
        public static DateTime ObtenirDateDebutDeclaration(DeclarationTVA declarationTVA)
        {
            // Obtenir la date la plus grande parmi de la dernière declaration cloturée avec la date de ref TVA
            DateTime dateRef;
            // The later of the previous declaration end and the reference date is used. If they
            // are equal, the previous end is taken.
            if (declarationTVA.DateFinDeclPrecedente.HasValue && ( declarationTVA.DateFinDeclPrecedente.Value.IsGreaterThanOrEqualTo(declarationTVA.DateRefTvaAvantDeclaration)))
            {
                dateRef = declarationTVA.DateFinDeclPrecedente.Value;
            }
            else
            {
                dateRef = declarationTVA.DateRefTvaAvantDeclaration;
            }

            // Eliminer dans une déclaration X le jour de l'écriture de solde de la déclaration X-1 (par convention inclut dans X-1)
            return dateRef.AddDays(1);
        }
        #endregion

        #region Méthodes liées à la Requalification

            /// <summary>
        /// FiltrerListeDeclarationTVA - 11.08.2015 (AC.01.06 Séc 56) 
        /// FiltrerListeDeclarationTVA
        /// </summary>
        /// <param name="listeDeclarationTVA"></param>
        /// <param name="dateDebutRecherche"></param>
        /// <param name="dateFinRecherche"></param>
        /// <returns></returns>
        public static IEnumerable<DeclarationTVA> FiltrerListeDeclarationTVA(List<DeclarationTVA> listeDeclarationTVA, DateTime dateDebutRecherche, DateTime dateFinRecherche)
        {
            return listeDeclarationTVA.Where(declTva => declTva.DateDeclaration.IsBetween(dateDebutRecherche, dateFinRecherche));
        }

        /// <summary>
        /// ExisteDeclarationHorsExercices - 05.08.2015 (AC.01.06 Séc 47) 9.09.2015 (AC.01.06 Séc 55) 
        /// ExisteDeclarationHorsExercices
        /// </summary>
        /// <param name="listeDeclarationTVA"></param>
        /// <param name="listeExercices"></param>
        /// <param name="exerciceAvecModification"></param>
        /// <param name="exerciceSansModification"></param>
        /// <param name="dateDebutPeriodeTransition"></param>
        /// <param name="dateFinPeriodeTransition"></param>
        /// <param name="estDernierExercice"></param>
        /// <returns></returns>
        public static Boolean ExisteDeclarationHorsExercices(List<DeclarationTVA> listeDeclarationTVA, 
                                                             List<Exercice> listeExercices, 
                                                             Exercice exerciceAvecModification, Exercice exerciceSansModification, 
                                                             DateTime dateDebutPeriodeTransition, DateTime dateFinPeriodeTransition, 
                                                             Boolean estDernierExercice)
        {
            // Liste des dates des exercices + la période transition
            List<Tuple<DateTime, DateTime>> listeDates = new List<Tuple<DateTime, DateTime>>();

            // Ajouter la liste de dates de la période de transition si l'exercice modifié ne débute pas plus tard et ne se termine pas plus tôt
            if (!(exerciceAvecModification.DtDeb.IsGreaterThan(exerciceSansModification.DtDeb) ||
                (estDernierExercice && exerciceAvecModification.DtFin.IsLessThan(exerciceSansModification.DtFin))))
            {
                listeDates.Add(Tuple.Create(dateDebutPeriodeTransition, dateFinPeriodeTransition));
            }

            // Ajouter la liste de l'exercice modifié
            listeDates.Add(Tuple.Create(exerciceAvecModification.DtDeb, exerciceAvecModification.DtFin));

            // Methodevia expression de lambda
            listeExercices.Where(e => !e.Id.IsEqual(exerciceAvecModification.Id)).ForEach(
                    exo =>
                    {
                        listeDates.Add(Tuple.Create(exo.DtDeb, exo.DtFin));
                    }
            );
            // Vérifier si toutes les décl TVA sont compris dans un exercice antérieure et postérieure à la modification (période de transition)
            Boolean existeDeclTVAHorsExo = !listeDeclarationTVA.All(d => listeDates.Any(dt => d.DateDeclaration.IsGreaterThanOrEqualTo(dt.Item1) && d.DateDeclaration.IsLessThanOrEqualTo(dt.Item2)));
            return existeDeclTVAHorsExo;
        }

        /// <summary>
        /// MettreAZeroMontantsDeclTvaSynthese - 11.08.2015 (AC.01.06 Séc 56)
        /// MettreAZeroMontantsDeclTvaSynthese
        /// </summary>
        /// <param name="declTVASynthese"></param>
        /// <returns></returns>
        public static void MettreAZeroMontantsDeclTvaSynthese(DeclarationTVASynthese declTVASynthese)
        {
            declTVASynthese.MontantHTMvtCredit = 0;
            declTVASynthese.MontantHTMvtDebit = 0;
            declTVASynthese.MontantHTNonRegleCredit = 0;
            declTVASynthese.MontantHTNonRegleDebit = 0;
            declTVASynthese.MontantHTNonReglePrecCredit = 0;
            declTVASynthese.MontantHTNonReglePrecDebit = 0;
            declTVASynthese.MontantHTRecapCredit = 0;
            declTVASynthese.MontantHTRecapDebit = 0;
            declTVASynthese.MontantHTRecapPrecCredit = 0;
            declTVASynthese.MontantHTRecapPrecDebit = 0;
            declTVASynthese.MontantTVAMvtCredit = 0;
            declTVASynthese.MontantTVAMvtDebit = 0;
            declTVASynthese.MontantTVANonRegleCredit = 0;
            declTVASynthese.MontantTVANonRegleDebit = 0;
            declTVASynthese.MontantTVANonReglePrecCredit = 0;
            declTVASynthese.MontantTVANonReglePrecDebit = 0;
            declTVASynthese.MontantTVARecapCredit = 0;
            declTVASynthese.MontantTVARecapDebit = 0;
            declTVASynthese.MontantTVARecapPrecCredit = 0;
            declTVASynthese.MontantTVARecapPrecDebit = 0;
        }

        /// <summary>
        /// CreerDeclTvaCodeViaTva - 11.08.2015 (AC.01.06 Séc 56)
        /// CreerDeclTvaCodeViaTva
        /// </summary>
        /// <param name="dtDecl"></param>
        /// <param name="exerciceId"></param>
        /// <param name="tva"></param>
        /// <returns></returns>
        public static DeclarationTVACode CreerDeclTvaCodeViaTva(DateTime dtDecl, Guid exerciceId, TVA tva)
        {
            // Préparer déclaration code
            DeclarationTVACode declTvaCode = new DeclarationTVACode()
            {
                Id = Guid.NewGuid(),
                TVAId = tva.Id,
                EstExcluDeclaration = tva.TypeOperationTVA.EstExcluDeclaration,
                FaitGenerateurTVA = tva.FaitGenerateurTVA.Value,
                Code = tva.Code,
                Libelle = tva.Libelle,
                TypeOperationTVA = tva.TypeOperationTVA,
                ListeTVASynthese = new List<DeclarationTVASynthese>()
            };

            // Préparer déclaration synthèse
            DeclarationTVASynthese declSynthese = new DeclarationTVASynthese();
            declSynthese.Id = Guid.NewGuid();

            // Obtenir le taux pour la ligne de la déclaration code
            Decimal? tauxTVA = TVARules.ObtenirTauxTVA(tva, exerciceId, dtDecl);
            declSynthese.TauxTVA = tauxTVA;

            // Alimenter la collection de synthèse avec une seule synthese
            declTvaCode.ListeTVASynthese.Add(declSynthese);

            return declTvaCode;
        }

        /// <summary>
        /// EstDeclarationRequalifiable - 11.08.2015 (AC.01.06 Séc 56) 
        /// EstDeclarationRequalifiable
        /// </summary>
        /// <param name="declaration"></param>
        /// <returns></returns>
        public static Boolean EstDeclarationRequalifiable(DeclarationTVA declaration)
        {
            // Only checked declarations in DELTA or PERIODE mode can be requalified.
            return (declaration != null && declaration.EtatDecl == EtatDeclarationTVA.Controlee
                && (declaration.ModeCalcul == ModeCalculDeclarationTVA.Delta || declaration.ModeCalcul == ModeCalculDeclarationTVA.Periodique));
        }

        /// <summary>
        /// EstDeclarationDevenueDependante - 11.08.2015 (AC.01.06 Séc 56) 
        /// EstDeclarationDevenueDependante
        /// </summary>
        /// <param name="EstDeclIndependanteAvant"></param>
        /// <param name="EstDeclIndependanteApres"></param>
        /// <returns></returns>
        public static Boolean EstDeclarationDevenueDependante(Boolean EstDeclIndependanteAvant, Boolean EstDeclIndependanteApres)
        {
            return EstDeclIndependanteAvant && !EstDeclIndependanteApres;
        }

        /// <summary>
        /// EstChangementDateDeclaration - 11.08.2015 (AC.01.06 Séc 56) 
        /// EstChangementDateDeclaration
        /// </summary>
        /// <param name="DateDeclarationAvant"></param>
        /// <param name="DateDeclarationApres"></param>
        /// <returns></returns>
        public static Boolean EstChangementDateDeclaration(DateTime DateDeclarationAvant, DateTime DateDeclarationApres)
        {
            return !DateDeclarationAvant.IsEqualTo(DateDeclarationApres);
        }

        /// <summary>
        /// ExisteMontantCourantDeclaration - 11.08.2015 (AC.01.06 Séc 56) 25.08.2015 (AC.01.06 Séc 58) mise à jour
        /// ExisteMontantCourantDeclaration
        /// </summary>
        /// <param name="MtHTMvtCredit"></param>
        /// <param name="MtHTMvtDebit"></param>
        /// <param name="MtHTNonRegleCredit"></param>
        /// <param name="MtHTNonRegleDebit"></param>
        /// <param name="MtHTRecapPrecCredit"></param>
        /// <param name="MtHTRecapPrecDebit"></param>
        /// <param name="MtTVAMvtCredit"></param>
        /// <param name="MtTVAMvtDebit"></param>
        /// <param name="MtTVANonRegleCredit"></param>
        /// <param name="MtTVANonRegleDebit"></param>
        /// <param name="MtTVARecapPrecCredit"></param>
        /// <param name="MtTVARecapPrecDebit"></param>
        /// <returns></returns>
        public static Boolean ExisteMontantCourantDeclaration(
                                    Decimal? MtHTMvtCredit, Decimal? MtHTMvtDebit, Decimal? MtHTNonRegleCredit, Decimal? MtHTNonRegleDebit, 
                                    Decimal? MtHTRecapPrecCredit, Decimal? MtHTRecapPrecDebit, Decimal? MtTVAMvtCredit, Decimal? MtTVAMvtDebit, 
                                    Decimal? MtTVANonRegleCredit, Decimal? MtTVANonRegleDebit, Decimal? MtTVARecapPrecCredit, Decimal? MtTVARecapPrecDebit)
        {
            // Null and zero are treated the same. Any nonzero amount means the declaration has
            // current data.
            return MtHTMvtCredit.GetValueOrDefault() != 0 ||
                   MtHTMvtDebit.GetValueOrDefault() != 0 ||
                   MtHTNonRegleCredit.GetValueOrDefault() != 0 ||
                   MtHTNonRegleDebit.GetValueOrDefault() != 0 ||
                   MtHTRecapPrecCredit.GetValueOrDefault() != 0 ||
                   MtHTRecapPrecDebit.GetValueOrDefault() != 0 ||
                   MtTVAMvtCredit.GetValueOrDefault() != 0 ||
                   MtTVAMvtDebit.GetValueOrDefault() != 0 ||
                   MtTVANonRegleCredit.GetValueOrDefault() != 0 ||
                   MtTVANonRegleDebit.GetValueOrDefault() != 0 ||
                   MtTVARecapPrecCredit.GetValueOrDefault() != 0 ||
                   MtTVARecapPrecDebit.GetValueOrDefault() != 0;
        }

        /// <summary>
        /// EstPossibleControlerTVA - 11.08.2015 (AC.01.06 Séc 57)
        /// EstPossibleControlerTVA
        /// </summary>
        /// <param name="etatDecl"></param>
        /// <param name="modeCalcul"></param>
        /// <returns></returns>
        public static Boolean EstPossibleControlerTVA(EtatDeclarationTVA etatDecl, ModeCalculDeclarationTVA modeCalcul)
        {
            // Only open declarations in DELTA or PERIODE mode can be checked.
            return (etatDecl == EtatDeclarationTVA.Ouverte)
                   && ((modeCalcul == ModeCalculDeclarationTVA.Delta) || (modeCalcul == ModeCalculDeclarationTVA.Periodique));
        }

        /// <summary>
        /// MettreAjourCompteBancaire - 02 12 2015 (AC.074 Séc K)
        /// MettreAjourCompteBancaire
        /// </summary>
        public static List<DeclTvaCptBancaire> MettreAjourCompteBancaire(List<DeclTvaCptBancaire> liste, Guid compteBancaireIdAFusionner, Guid compteBancaireIdDestination)
        {
            // An empty list or empty ids leave the list untouched.
            if (liste.IsNotNullOrEmpty() && !compteBancaireIdAFusionner.IsNullOrEmpty() && !compteBancaireIdDestination.IsNullOrEmpty())
            {
                // On recherche la ligne qui porte le même compte bancaire que le compte bancaire à Fusionner 
                DeclTvaCptBancaire pk = liste.FirstOrDefault(c => c.CompteBancaireId.IsEqual(compteBancaireIdAFusionner));
                if (pk != null)
                {
                    Decimal prc = pk.Prc;
                    // on recherche si la ligne qui porte le même compte bancaire que le compte bancaire à ajouter exite déjà dans la collection
                    DeclTvaCptBancaire dtvaCompteBancaire = liste.FirstOrDefault(c => c.CompteBancaireId.IsEqual(compteBancaireIdDestination));
                    if (dtvaCompteBancaire != null)
                    {
                        dtvaCompteBancaire.Prc = dtvaCompteBancaire.Prc + prc;
                    }
                    else
                    {
                        liste.Add(new DeclTvaCptBancaire() { Prc = prc, CompteBancaireId = compteBancaireIdDestination });
                    }
                    liste.Remove(pk);
                }
            }

            return liste;
        }
        #endregion    

    }
}
