namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.IO;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage;

    /// <summary>
    /// permet d'effectuer les transformations des entités Mouvement en entité IHM MouvementUI et inversement
    /// </summary>
    public static class MouvementUITransformation
    {
        #region Methodes publiques

        /// <summary>
        /// Complète une entité de communication MouvementUI à partir de l'entité métier Mouvement
        /// </summary>
        /// <param name="mouvement">entité métier de Mouvement</param>
        /// <param name="fournisseurDonnees">Interface de communication avec le serveur de données</param>
        /// <param name="ecritureRules">Règles métier sur l'écriture</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="modeAffichage">Mode d'affichage du montant du mouvement</param>
        /// <param name="deviseEcriture">Devise de l'écriture</param>
        /// <returns>Business result contenant l'entité MouvementUI complétée par les informations du mouvement</returns>
        public static BusinessResult<MouvementUI> MouvementVersMouvementUI(
            Mouvement mouvement, 
            IFournisseurDonneesSaisieEcriture fournisseurDonnees, 
            EcritureRules ecritureRules, 
            ProvenanceEcriture provenance, 
            Guid journalId, 
            ModeAffichageSaisieEcriture modeAffichage,
            string deviseEcriture)
        {
            BusinessResult<MouvementUI> resultat = new BusinessResult<MouvementUI>();

            MouvementUI mouvementUI = new MouvementUI();

            // Completion de l'identifiant 
            mouvementUI.Id = mouvement.Id;

            // Completion de l'identifiant du dossier
            mouvementUI.DossierId = mouvement.DossierId;

            // Declaration champs infos base
            if (mouvement.MvtInfosBase != null)
            {
                BusinessResult resultatConversionInfosBase = CompleterMouvementUIInfosBase(mouvementUI, mouvement.MvtInfosBase, ecritureRules, provenance, mouvementUI.DossierId, journalId, fournisseurDonnees, deviseEcriture, mouvement.MvtInfosComplementaire);

                resultat.Merge(resultatConversionInfosBase);
            }

            // Declaration champs infos TVA
            if (mouvement.MvtInfosTVA != null)
            {
                CompleterMouvementUIInfosTVA(mouvementUI, mouvement.MvtInfosTVA);
            }

            // Declaration champs infos saisie
            if (mouvement.MvtInfosSaisie != null)
            {
                CompleterMouvementUIInfosSaisie(mouvementUI, mouvement.MvtInfosSaisie, modeAffichage);
            }

            // Declaration champs infos complementaires
            if (mouvement.MvtInfosComplementaire != null)
            {
                CompleterMouvementUIInfosComplementaire(mouvementUI, mouvement.MvtInfosComplementaire);
            }

            // Declaration échéance
            mouvementUI.EstEcheanceRenseignee = false;
            if (mouvement.ListeEcheanceMouvement != null)
            {
                mouvementUI.ListeEcheanceMouvement = new List<EcheanceMouvementUI>();

                foreach (EcheanceMouvement echeance in mouvement.ListeEcheanceMouvement)
                {
                    EcheanceMouvementUI echeanceUI = new EcheanceMouvementUI();
                    CompleterEcheanceMvtUI(echeanceUI, echeance);

                    mouvementUI.ListeEcheanceMouvement.Add(echeanceUI);
                    // Recomputed on each pass, it ends true once the list has at least one due
                    // date. An empty source list leaves it false.
                    mouvementUI.EstEcheanceRenseignee = mouvementUI.ListeEcheanceMouvement.Count > 0;
                }
            }

            // Declaration analytique
            if (mouvement.ListeAffectationAnalytique != null)
            {
                mouvementUI.ListeAffectationAnalytique = new List<AffectationAnalytiqueMvtUI>();
                // The axes come from MvtInfosBase.ExerciceId, so this block needs MvtInfosBase
                // even though that part is tested for null separately above. If the axis list is
                // empty or fails to load, the list stays empty and the movement's allocations are
                // not shown.
                var donnerListeAxeResult = ((IFournisseurDonneesEcriture)fournisseurDonnees).DonnerListeAxeAnalytique(mouvement.DossierId, mouvement.MvtInfosBase.ExerciceId);
                resultat.Merge(donnerListeAxeResult);
                if (donnerListeAxeResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(donnerListeAxeResult.Value))
                {
                    foreach (var axe in donnerListeAxeResult.Value)
                    {
                        var affectationAnalytiqueMvtUI = new AffectationAnalytiqueMvtUI();
                        affectationAnalytiqueMvtUI.AxeId = axe.Id;
                        // The allocations are grouped per axis of the financial year. An
                        // allocation whose axis is not among the returned axes is left out of the
                        // screen form.
                        affectationAnalytiqueMvtUI.ListeAffectations = mouvement.ListeAffectationAnalytique.FindAll(ana => ana.AxeAnalytiqueId.IsEqual(axe.Id));
                        mouvementUI.ListeAffectationAnalytique.Add(affectationAnalytiqueMvtUI);
                    }
                }
            }

            resultat.Value = mouvementUI;

            return resultat;
        }

        /// <summary>
        /// Complète l'entité de communication EcheanceMouvementUI à partir de l'entité métier EcheanceMouvement
        /// </summary>
        /// <param name="echeanceUI">DTO Echeance Mvt UI</param>
        /// <param name="echeance">Entité métier Echeance Mvt</param>
        private static void CompleterEcheanceMvtUI(EcheanceMouvementUI echeanceUI, EcheanceMouvement echeance)
        {
            echeanceUI.CompteReglementId = echeance.CompteReglementId;
            echeanceUI.DateEcheance = echeance.DateEcheance;
            echeanceUI.DossierId = echeance.DossierId;
            echeanceUI.EstBloquee = echeance.EstBloquee;
            echeanceUI.ExerciceId = echeance.ExerciceId;
            echeanceUI.Id = echeance.Id;
            echeanceUI.ModeReglementId = echeance.ModeReglementId;
            // Due dates with no currency show the base amount. Those with a currency show
            // MontantDevise, which must then have a value.
            if (EnumerableHelper.IsNullOrEmpty(echeance.DeviseId))
            {
                echeanceUI.Montant = echeance.Montant;
            }
            else
            {
                echeanceUI.Montant = echeance.MontantDevise.Value;
            }
            
            echeanceUI.MouvementId = echeance.MouvementId;
            echeanceUI.Ordre = echeance.Ordre;
            echeanceUI.StatutReglement = echeance.StatutReglement;
            echeanceUI.Taux = echeance.Taux;
            echeanceUI.NumeroReglement = echeance.NumeroReglement;
            echeanceUI.MontantReglement = echeance.MontantReglement;
            echeanceUI.ReglementTiersLotId = echeance.ReglementTiersLotId;
        }

        /// <summary>
        /// Compléter les informations complémentaires du mouvement
        /// </summary>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="mvtInfosComplementaire">Informations complémentaires du mouvement</param>
        private static void CompleterMouvementUIInfosComplementaire(MouvementUI mouvementUI, MvtInfosComplementaire mvtInfosComplementaire)
        {
            // Pas d'id pour permettre la convertion en UI vers métier notamment pour les nouveaux mouvements équilibrants en double saisie
            // dont les infos complémentaires sont gérées via le ViewModel pour pouvoir dupliquer la tva et les infos le montant HT dans les
            // mouvements UI équilibrants double saisie
            mouvementUI.DateOrigine = mvtInfosComplementaire.DateOrigine;
            mouvementUI.EstModifiable = mvtInfosComplementaire.EstModifiable;
            mouvementUI.EstVerrouille = mvtInfosComplementaire.EstVerrouille;
            mouvementUI.DeviseId = mvtInfosComplementaire.DeviseId;
            mouvementUI.TauxChange = mvtInfosComplementaire.TauxChange;
            mouvementUI.MontantCreditDevise = mvtInfosComplementaire.MontantCreditDevise;
            mouvementUI.MontantDebitDevise = mvtInfosComplementaire.MontantDebitDevise;
        }

        /// <summary>
        /// Compléter les informations de saisie du mouvement
        /// </summary>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="mvtInfosSaisie">Informations de saisie du mouvement</param>
        /// <param name="modeAffichage">Mode d'affichage de la devise</param>
        private static void CompleterMouvementUIInfosSaisie(MouvementUI mouvementUI, MvtInfosSaisie mvtInfosSaisie, ModeAffichageSaisieEcriture modeAffichage)
        {
            // Pas d'id pour permettre la convertion en UI vers métier notamment pour les nouveaux mouvements équilibrants en double saisie
            // dont les infos de saisie sont gérées via le ViewModel pour pouvoir dupliquer le numéro et les dates dans les
            // mouvements UI équilibrants double saisie
            mouvementUI.Libelle = mvtInfosSaisie.Libelle;
            mouvementUI.Numero = mvtInfosSaisie.Numero;
            mouvementUI.CodeProduit = mvtInfosSaisie.CodeProduit;
            mouvementUI.Date1 = mvtInfosSaisie.Date1;
            mouvementUI.Date2 = mvtInfosSaisie.Date2;
            mouvementUI.QualifiantMouvement = mvtInfosSaisie.QualifiantMouvement;
            CompleterMouvementUIQuantite(mouvementUI, mvtInfosSaisie, modeAffichage);
        }

        /// <summary>
        /// Compléter les informations de saisie du mouvement concernant les quantités
        /// </summary>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="mvtInfosSaisie">Informations de saisie du mouvement</param>
        /// <param name="modeAffichage">Mode d'affichage de la devise</param>
        private static void CompleterMouvementUIQuantite(MouvementUI mouvementUI, MvtInfosSaisie mvtInfosSaisie, ModeAffichageSaisieEcriture modeAffichage)
        {
            if (mvtInfosSaisie.Quantite1.HasValue == false)
            {
                mouvementUI.Quantite1 = null;
            }
            else
            {
                // Quantities are shown as absolute values in every display mode except
                // DevisePositifOuNegatif, where the sign is kept; for example -3 shows as 3. Null
                // stays null.
                if (modeAffichage != ModeAffichageSaisieEcriture.DevisePositifOuNegatif)
                {
                    mouvementUI.Quantite1 = System.Math.Abs((Decimal)mvtInfosSaisie.Quantite1);
                }
                else
                {
                    mouvementUI.Quantite1 = mvtInfosSaisie.Quantite1;
                }   
            }

            if (mvtInfosSaisie.Quantite2.HasValue == false)
            {
                mouvementUI.Quantite2 = null;
            }
            else
            {
                if (modeAffichage != ModeAffichageSaisieEcriture.DevisePositifOuNegatif)
                {
                    mouvementUI.Quantite2 = System.Math.Abs((Decimal)mvtInfosSaisie.Quantite2);
                }
                else
                {
                    mouvementUI.Quantite2 = mvtInfosSaisie.Quantite2;
                }   
            }

            if (mvtInfosSaisie.Quantite3.HasValue == false)
            {
                mouvementUI.Quantite3 = null;
            }
            else
            {
                if (modeAffichage != ModeAffichageSaisieEcriture.DevisePositifOuNegatif)
                {
                    mouvementUI.Quantite3 = System.Math.Abs((Decimal)mvtInfosSaisie.Quantite3);
                }
                else
                {
                    mouvementUI.Quantite3 = mvtInfosSaisie.Quantite3;
                }   
            }

            if (mvtInfosSaisie.Quantite4.HasValue == false)
            {
                mouvementUI.Quantite4 = null;
            }
            else
            {
                if (modeAffichage != ModeAffichageSaisieEcriture.DevisePositifOuNegatif)
                {
                    mouvementUI.Quantite4 = System.Math.Abs((Decimal)mvtInfosSaisie.Quantite4);
                }
                else
                {
                    mouvementUI.Quantite4 = mvtInfosSaisie.Quantite4;
                }   
            }

            if (mvtInfosSaisie.Quantite5.HasValue == false)
            {
                mouvementUI.Quantite5 = null;
            }
            else
            {
                if (modeAffichage != ModeAffichageSaisieEcriture.DevisePositifOuNegatif)
                {
                    mouvementUI.Quantite5 = System.Math.Abs((Decimal)mvtInfosSaisie.Quantite5);
                }
                else
                {
                    mouvementUI.Quantite5 = mvtInfosSaisie.Quantite5;
                }   
            }
        }

        /// <summary>
        /// Compléter les informations TVA du mouvement
        /// </summary>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="mvtInfosTVA">Informations TVA du mouvement</param>
        private static void CompleterMouvementUIInfosTVA(MouvementUI mouvementUI, MvtInfosTVA mvtInfosTVA)
        {
            // Pas d'id pour permettre la convertion en UI vers métier notamment pour les nouveaux mouvements équilibrants en double saisie
            // dont les infos TVA sont gérées via le ViewModel pour pouvoir dupliquer la tva et les infos le montant HT dans les
            // mouvements UI équilibrants double saisie
            mouvementUI.DateDeclTVA = mvtInfosTVA.DateDeclTVA;
            mouvementUI.MontantHT = mvtInfosTVA.MontantHT;
            mouvementUI.ProvenanceMouvement = mvtInfosTVA.ProvenanceMouvement;
            mouvementUI.TauxProrata = mvtInfosTVA.TauxProrata;
            mouvementUI.TauxTVA = mvtInfosTVA.TauxTVA;
            mouvementUI.TVAId = mvtInfosTVA.TVAId;
            mouvementUI.TypeMouvementTVA = mvtInfosTVA.TypeMouvementTVA;
            mouvementUI.EstIgnoreEncais = mvtInfosTVA.EstIgnoreEncais;
        }

        /// <summary>
        /// Compléter les informations de base du mouvement
        /// </summary>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="mvtInfosBase">Informations de base du mouvement</param>
        /// <param name="ecritureRules">Règles de gestion des écritures</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId">Identifiant de dossier</param>
        /// <param name="journalId">Identifiant de journal</param>
        /// <param name="fournisseurDonnees">Fournisseur de données</param>
        /// <param name="mvtInfosComplementaire">Informations complémentaires du mouvement</param>
        /// <param name="deviseEcriture">Devise de l'écriture</param>
        /// <returns>Business result</returns>
        private static BusinessResult CompleterMouvementUIInfosBase(MouvementUI mouvementUI, MvtInfosBase mvtInfosBase, EcritureRules ecritureRules, ProvenanceEcriture provenance, Guid dossierId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseurDonnees, string deviseEcriture, MvtInfosComplementaire mvtInfosComplementaire)
        {
            var resultat = new BusinessResult<bool>();
            mouvementUI.PeriodeId = mvtInfosBase.PeriodeId;
            mouvementUI.NoPiece = mvtInfosBase.NoPiece;
            mouvementUI.NoOrdre = mvtInfosBase.NoOrdre;

            var donnerDeviseBase = ((IFournisseurDonneesEcriture)fournisseurDonnees).DonnerDeviseBase();
            resultat.Merge(donnerDeviseBase);
            
            // The screen shows base amounts when the entry currency is the base currency, and the
            // stored currency amounts otherwise. In the currency case, mvtInfosComplementaire must
            // not be null, even though the caller tests it separately.
            if (DevisesRules.EstDeviseBase(donnerDeviseBase.Value, deviseEcriture))
            {
                mouvementUI.MontantDebit = mvtInfosBase.MontantDebit;
                mouvementUI.MontantCredit = mvtInfosBase.MontantCredit;
            }
            else
            {
                mouvementUI.MontantDebit = mvtInfosComplementaire.MontantDebitDevise;
                mouvementUI.MontantCredit = mvtInfosComplementaire.MontantCreditDevise;
            }

            mouvementUI.ExerciceId = mvtInfosBase.ExerciceId;

            // Pas d'ecritureId pour permettre la convertion en UI vers métier notamment pour les nouveaux mouvements équilibrants en double saisie
            // dont les infos de base sont gérées via le ViewModel dans la méthode GenererMouvementEquilibrant qui permet de créer le 
            // mouvement équilibrant qui est ensuite transformé  en UI dans le viewModel EcritureSaisieViewModel
            // l'écriture d'un mouvement équilibrant est donc obligatoirement celle du mouvement principal qui le précède dans la liste des mouvements UIs
            // et il sera donc complété par le viewModel évoqué ci-dessus
            mouvementUI.EcritureId = mvtInfosBase.EcritureId;

            mouvementUI.DatePiece = mvtInfosBase.DatePiece;
            mouvementUI.CompteId = mvtInfosBase.CompteId;
            mouvementUI.ClasseEcriture = mvtInfosBase.ClasseEcriture;
            // This reassignment drops the messages merged from DonnerDeviseBase above, so the
            // caller only receives the result of EstSaisieMensuelle.
            resultat = ecritureRules.EstSaisieMensuelle(provenance, dossierId, mvtInfosBase.ExerciceId, journalId, fournisseurDonnees);
            if (resultat.IsSuccess && resultat.Value)
            {
                // Completion du jour
                mouvementUI.Jour = mvtInfosBase.DatePiece.Value.Day;
            }

            return resultat;
        }

        /// <summary>
        /// Complète une entité métier Mouvement à partir de l'entité de communication MouvementUI
        /// En mode sans conversion des devises dans la saisie d'écriture
        /// </summary>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="datePieceEcriture">Date de pièce UI</param>
        /// <param name="fournisseurDonnees">Fournisseur de données UI</param>
        /// <param name="ecritureRules">Règles de gestion des écritures</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="journalId">Identifiant de journal</param>
        /// <returns>Entité métier Mouvement</returns>
        public static BusinessResult<Mouvement> MouvementUIVersMouvement(
            MouvementUI mouvementUI,
            DateTime? datePieceEcriture,
            IFournisseurDonneesSaisieEcriture fournisseurDonnees,
            EcritureRules ecritureRules,
            ProvenanceEcriture provenance,
            Guid journalId)
        {
            // Overload with no entry currency, no rate, no currency difference and a precision of
            // 0. Conversion is then decided only by MouvementRules with
            // estDeviseEcritureDifferenteDeviseBase false.
            return MouvementUIVersMouvement(mouvementUI, datePieceEcriture, fournisseurDonnees, ecritureRules, provenance, journalId, null, null, false, 0);
        }

        /// <summary>
        /// Complète une entité métier Mouvement à partir de l'entité de communication MouvementUI 
        /// </summary>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="datePieceEcriture">Date de pièce UI</param>
        /// <param name="fournisseurDonnees">Fournisseur de données UI</param>
        /// <param name="ecritureRules">Règles de gestion des écritures</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="journalId">Identifiant de journal</param>
        /// <param name="ecritureDeviseId">Devise de l'écriture (si la tresorerie est activée)</param>
        /// <param name="ecritureTauxChange">Taux de change de l'écriture (si la trésorerie est activée)</param>
        /// <param name="estDeviseEcritureDifferenteDeviseBase">Indique si la devise de l'écriture et différente de la devise de base</param>
        /// <param name="precisionDevise">La précision de la devise</param>
        /// <returns>Entité métier Mouvement</returns>
        public static BusinessResult<Mouvement> MouvementUIVersMouvement(
            MouvementUI mouvementUI, 
            DateTime? datePieceEcriture, 
            IFournisseurDonneesSaisieEcriture fournisseurDonnees, 
            EcritureRules ecritureRules, 
            ProvenanceEcriture provenance, 
            Guid journalId, 
            string ecritureDeviseId,
            decimal? ecritureTauxChange,
            bool estDeviseEcritureDifferenteDeviseBase,
            int precisionDevise)
        {
            BusinessResult<Mouvement> resultat = new BusinessResult<Mouvement>();

            Mouvement mouvement = new Mouvement();

            MvtInfosBase mvtInfosBase = new MvtInfosBase();

            MvtInfosTVA mvtInfosTVA = new MvtInfosTVA();

            MvtInfosSaisie mvtInfosSaisie = new MvtInfosSaisie();

            MvtInfosComplementaire mvtInfosComplementaire = new MvtInfosComplementaire();

            // Completion de l'identifiant 
            mouvement.Id = mouvementUI.Id;

            // Completion de l'identifiant du dossier
            mouvement.DossierId = mouvementUI.DossierId;

            // Completion des infos base 
            mouvement.MvtInfosBase = mvtInfosBase;

            // Completion des infos tva 
            mouvement.MvtInfosTVA = mvtInfosTVA;

            // Completion des infos saisie
            mouvement.MvtInfosSaisie = mvtInfosSaisie;

            // Completion des infos complementaires
            mouvement.MvtInfosComplementaire = mvtInfosComplementaire;

            // The currency id passed here is read from a freshly created MvtInfosComplementaire
            // before anything is copied into it, so it holds only that object's initial value.
            bool estConversionMouvementDeviseAFaire = MouvementRules.EstConversionMouvementDeviseAFaire(estDeviseEcritureDifferenteDeviseBase, provenance, mouvement.MvtInfosComplementaire.DeviseId);

            // The call order matters. The complementary info sets the currency amounts and the
            // rate that the base amounts, VAT and due dates then convert from.
            CompleterMouvementInfosComplementaire(mvtInfosComplementaire, mouvementUI, provenance, ecritureDeviseId, ecritureTauxChange, estConversionMouvementDeviseAFaire);

            CompleterMouvementInfosBase(mvtInfosBase, mvtInfosComplementaire, mouvementUI, ecritureRules, provenance, mouvementUI.DossierId, journalId, datePieceEcriture, fournisseurDonnees, estConversionMouvementDeviseAFaire, precisionDevise);

            CompleterMouvementInfosTVA(mvtInfosTVA, mouvementUI, mvtInfosComplementaire, estConversionMouvementDeviseAFaire, precisionDevise);

            CompleterMouvementInfosSaisie(mvtInfosSaisie, mouvementUI);

            // Due dates are built from the finished movement, because the currency update of due
            // dates works on a representation of the whole movement, base amounts included.
            CompleterMouvementEcheance(mouvement, mouvementUI, estConversionMouvementDeviseAFaire, precisionDevise);

            CompleterMouvementListeAffectationAnalytique(mouvement, mouvementUI);

            resultat.Value = mouvement;

            return resultat;
        }

        /// <summary>
        /// Compléter l'entité métier échéance mouvement à partir de l'entité de communication échéance mouvement UI
        /// </summary>
        /// <param name="echeanceMvt">Echeance Mvt métier</param>
        /// <param name="echeanceUI">Echeance Mvt UI</param>
        private static void CompleterEcheanceMvt(EcheanceMouvement echeanceMvt, EcheanceMouvementUI echeanceUI)
        {
            echeanceMvt.CompteReglementId = echeanceUI.CompteReglementId;
            echeanceMvt.DateEcheance = echeanceUI.DateEcheance;
            echeanceMvt.DossierId = echeanceUI.DossierId;
            echeanceMvt.EstBloquee = echeanceUI.EstBloquee;
            echeanceMvt.ExerciceId = echeanceUI.ExerciceId;
            echeanceMvt.Id = echeanceUI.Id;
            echeanceMvt.ModeReglementId = echeanceUI.ModeReglementId;
            echeanceMvt.Montant = echeanceUI.Montant;
            echeanceMvt.MouvementId = echeanceUI.MouvementId;
            echeanceMvt.Ordre = echeanceUI.Ordre;
            echeanceMvt.StatutReglement = echeanceUI.StatutReglement;
            echeanceMvt.Taux = echeanceUI.Taux;
            echeanceMvt.NumeroReglement = echeanceUI.NumeroReglement;
            echeanceMvt.MontantReglement = echeanceUI.MontantReglement;
            echeanceMvt.ReglementTiersLotId = echeanceUI.ReglementTiersLotId;
        }

       
        /// <summary>
        /// Transforme la liste d'affectations analytiques des affectations analytiques MvUI en liste métier
        /// </summary>
        /// <param name="mouvement">Le mouvement métier</param>
        /// <param name="mouvementUI">Le mouvement UI</param>
        private static void CompleterMouvementListeAffectationAnalytique(Mouvement mouvement, MouvementUI mouvementUI)
        {
            // The per-axis groups are flattened back into a single list. When the screen list is
            // null or empty, the movement's allocation list is left unset rather than empty.
            if (!EnumerableHelper.IsNullOrEmpty(mouvementUI.ListeAffectationAnalytique))
            {
                mouvement.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
                foreach (var affectationAnalytiqueMvtUI in mouvementUI.ListeAffectationAnalytique)
                {
                    if (affectationAnalytiqueMvtUI.ListeAffectations.HasElement())
                    {
                        mouvement.ListeAffectationAnalytique.AddRange(affectationAnalytiqueMvtUI.ListeAffectations);
                    }
                }
            }
        }
        /// <summary>
        /// Compléter les informations du mouvement concernant les échéances
        /// </summary>
        /// <param name="mouvement">Entité Mouvement métier</param>
        /// <param name="mouvementUI">Entité Mouvement UI</param>
        /// <param name="estConversionMouvementDeviseAFaire">Est-ce qu'une conversion de devise est demandée ?</param>
        /// <param name="precisionDevise">Précision de la devise</param>
        private static void CompleterMouvementEcheance(Mouvement mouvement, MouvementUI mouvementUI, bool estConversionMouvementDeviseAFaire, int precisionDevise)
        {
            if (mouvementUI.ListeEcheanceMouvement != null)
            {
                mouvement.ListeEcheanceMouvement = new List<EcheanceMouvement>();

                // Due dates are renumbered from 1 in their screen order, replacing the Ordre
                // copied from the screen form.
                int ordre = 1;

                foreach (EcheanceMouvementUI echeanceUI in mouvementUI.ListeEcheanceMouvement)
                {
                    EcheanceMouvement echeance = new EcheanceMouvement();
                    CompleterEcheanceMvt(echeance, echeanceUI);

                    mouvement.ListeEcheanceMouvement.Add(echeance);

                    // le calcul du montant des échéances sur le mouvements n'est pas le fait des UIs
                    // l'échéance montant et montant devise sont donc publiées avec le montant et le montant devise saisis dans les échéances UIs
                    // il faut donc écraser les montants de publication par le résultat du calcul de répartition des montants des échéances sur le mouvement
                    echeance.Ordre = ordre;
                    ordre++;
                }
                // mise à jour des montant des échéances du mouvement qui ont un montant devise si ceci est demandé
                if (estConversionMouvementDeviseAFaire)
                {
                    RepresentationMouvement representationMouvement = new RepresentationMouvement();
                    representationMouvement.InitialiserRepresentationMvt(mouvement);
                    MouvementRules.MiseAJourMontantDeviseEcheance(representationMouvement, precisionDevise);
                }
            }
        }

        /// <summary>
        /// Compléter les informations complémentaires du mouvement
        /// </summary>
        /// <param name="mvtInfosComplementaire">Informations complémentaires du mouvement</param>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="ecritureDeviseId">Devise de l'écriture</param>
        /// <param name="ecritureTauxChange">Taux de change de l'écriture</param>
        /// <param name="estConversionMouvementDeviseAFaire">Indique si une conversion de devise doit être faite pour le mouvement</param>
        private static void CompleterMouvementInfosComplementaire(MvtInfosComplementaire mvtInfosComplementaire, MouvementUI mouvementUI, ProvenanceEcriture provenance, string ecritureDeviseId, decimal? ecritureTauxChange, bool estConversionMouvementDeviseAFaire)
        {
            mvtInfosComplementaire.Id = mouvementUI.Id;
            mvtInfosComplementaire.DateOrigine = mouvementUI.DateOrigine;
            mvtInfosComplementaire.EstModifiable = mouvementUI.EstModifiable;
            mvtInfosComplementaire.EstVerrouille = mouvementUI.EstVerrouille;
            // Attention, il faut supprimer les informations de devise  dans les mouvements si il n'y a pas de devise de saisie différente de la devise de base
            // afin de permettre l'affichage correct de ces mouvements au besoin dans les consultations
            // ceci suppose que la devise de saisie des écritures soit la devise de base

            if (estConversionMouvementDeviseAFaire)
            {
                // Editor-sourced entries keep the currency and rate carried by the line itself.
                // Every other source takes the entry-level currency and rate.
                if (provenance == ProvenanceEcriture.Editeur)
                {
                    mvtInfosComplementaire.DeviseId = mouvementUI.DeviseId;
                    mvtInfosComplementaire.TauxChange = mouvementUI.TauxChange;
                }
                else
                {
                    mvtInfosComplementaire.DeviseId = ecritureDeviseId;
                    mvtInfosComplementaire.TauxChange = ecritureTauxChange;
                }

                mvtInfosComplementaire.MontantCreditDevise = mouvementUI.MontantCredit;
                mvtInfosComplementaire.MontantDebitDevise = mouvementUI.MontantDebit;
            }
            else
            {
                mvtInfosComplementaire.DeviseId = null;
                mvtInfosComplementaire.TauxChange = null;
                mvtInfosComplementaire.MontantCreditDevise = null;
                mvtInfosComplementaire.MontantDebitDevise = null;
            }
        }

        /// <summary>
        /// Compléter les informations de saisie du mouvement
        /// </summary>
        /// <param name="mvtInfosSaisie">Informations de saisie du mouvement</param>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        private static void CompleterMouvementInfosSaisie(MvtInfosSaisie mvtInfosSaisie, MouvementUI mouvementUI)
        {
            mvtInfosSaisie.Numero = mouvementUI.Numero;
            mvtInfosSaisie.Libelle = mouvementUI.Libelle;
            mvtInfosSaisie.Id = mouvementUI.Id;
            mvtInfosSaisie.CodeProduit = mouvementUI.CodeProduit;
            mvtInfosSaisie.Date1 = mouvementUI.Date1;
            mvtInfosSaisie.Date2 = mouvementUI.Date2;
            mvtInfosSaisie.QualifiantMouvement = mouvementUI.QualifiantMouvement;
            mvtInfosSaisie.Quantite1 = mouvementUI.Quantite1;
            mvtInfosSaisie.Quantite2 = mouvementUI.Quantite2;
            mvtInfosSaisie.Quantite3 = mouvementUI.Quantite3;
            mvtInfosSaisie.Quantite4 = mouvementUI.Quantite4;
            mvtInfosSaisie.Quantite5 = mouvementUI.Quantite5;
        }

        /// <summary>
        /// Compléter les informations TVA du mouvement
        /// </summary>
        /// <param name="mvtInfosTVA">Informations TVA du mouvement</param>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="mvtInfosComplementaire">Informations complémentaires du mouvement</param>
        /// <param name="estConversionMouvementDeviseAFaire">Indique si la conversion des devises doit être faite</param>
        /// <param name="precisionDevise">La précision de la devise</param>
        private static void CompleterMouvementInfosTVA(MvtInfosTVA mvtInfosTVA, MouvementUI mouvementUI, MvtInfosComplementaire mvtInfosComplementaire, bool estConversionMouvementDeviseAFaire, int precisionDevise)
        {
            mvtInfosTVA.Id = mouvementUI.Id;
            mvtInfosTVA.DateDeclTVA = mouvementUI.DateDeclTVA;

            // Cas uniquement des mouvements ne servant pas de publication des mouvement UIs
            // le mouvement auxiliaires d'écriture sous forme de devise
            // avec montant et montant controle calculés dans l'UI
            // pour ces mouvement procéder au calcul de  montant et montant controle de base depuis montant HT/montants TTC et leur devise correspondante, 
            // par application de la règle de conversion des devises utilisée dans l'UI saisie d'écriture
            // (Somme montants lignes formalité banque avec montant HT/montant TTC en devise)* taux de change = montant controle base 
            // avec montant controle base = montant base arrondi + différence arrondi​ montant controle base
            // il s'agit donc de l'inverse des formules de calcul des montants HT et TTC rencontrées dans les convertisseurs de montants dans la saisie d'ecriture
            if (estConversionMouvementDeviseAFaire)
            {
                // Only MontantHT is converted to base currency. The VAT rates and other TVA fields
                // are copied unchanged. TauxChange must have a value when conversion is on and
                // MontantHT is set.
                if (mouvementUI.MontantHT.HasValue)
                {
                    mvtInfosTVA.MontantHT =  EcritureRules.ConvertirMontantsDevise(mouvementUI.MontantHT.Value, mvtInfosComplementaire.TauxChange.Value, precisionDevise);
                }
                else
                {
                    mvtInfosTVA.MontantHT = mouvementUI.MontantHT;
                }
            }
            else 
            {
                mvtInfosTVA.MontantHT = mouvementUI.MontantHT;
            }

            mvtInfosTVA.ProvenanceMouvement = mouvementUI.ProvenanceMouvement;
            mvtInfosTVA.TauxProrata = mouvementUI.TauxProrata;
            mvtInfosTVA.TauxTVA = mouvementUI.TauxTVA;
            mvtInfosTVA.TVAId = mouvementUI.TVAId;
            mvtInfosTVA.TypeMouvementTVA = mouvementUI.TypeMouvementTVA;
            mvtInfosTVA.EstIgnoreEncais = mouvementUI.EstIgnoreEncais;
        }

        /// <summary>
        /// Compléter les informations de base du mouvement
        /// </summary>
        /// <param name="mvtInfosBase">Informations de base du mouvement</param>
        /// <param name="mvtInfosComplementaire">Informations complémentaires du mouvement</param>
        /// <param name="mouvementUI">DTO UI mouvement</param>
        /// <param name="ecritureRules">Règles de gestion des écritures</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId">Identifiant de dossier</param>
        /// <param name="journalId">Identifiant de journal</param>
        /// <param name="datePieceEcriture">Date de pièce UI</param>
        /// <param name="fournisseurDonnees">Fournisseur de données UI</param>
        /// <param name="estConversionMouvementDeviseAFaire">Est-ce qu'une conversion de devise est demandée ?</param>
        /// <param name="precisionDevise">Précision de la devise</param>
        private static void CompleterMouvementInfosBase(MvtInfosBase mvtInfosBase, MvtInfosComplementaire mvtInfosComplementaire, MouvementUI mouvementUI, EcritureRules ecritureRules, ProvenanceEcriture provenance, Guid dossierId, Guid journalId, DateTime? datePieceEcriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, bool estConversionMouvementDeviseAFaire, int precisionDevise)
        {
            mvtInfosBase.Id = mouvementUI.Id;
            mvtInfosBase.PeriodeId = mouvementUI.PeriodeId;
            mvtInfosBase.NoPiece = mouvementUI.NoPiece;
            mvtInfosBase.NoOrdre = mouvementUI.NoOrdre;
            // During conversion, the base debit and credit are derived from the currency amounts
            // already copied by CompleterMouvementInfosComplementaire, so that call must run
            // first. When a currency amount has no value, the base amount stays at its default on
            // the new MvtInfosBase. TauxChange must have a value when conversion is required.
            if (estConversionMouvementDeviseAFaire)
            {
                if (mvtInfosComplementaire.MontantDebitDevise.HasValue)
                {
                    mvtInfosBase.MontantDebit = EcritureRules.ConvertirMontantsDevise(mvtInfosComplementaire.MontantDebitDevise.Value, mvtInfosComplementaire.TauxChange.Value, precisionDevise);
                }
                if (mvtInfosComplementaire.MontantCreditDevise.HasValue)
                {
                    mvtInfosBase.MontantCredit = EcritureRules.ConvertirMontantsDevise(mvtInfosComplementaire.MontantCreditDevise.Value, mvtInfosComplementaire.TauxChange.Value, precisionDevise);
                }

                
            }
            else 
            { 
                mvtInfosBase.MontantDebit = mouvementUI.MontantDebit;
                mvtInfosBase.MontantCredit = mouvementUI.MontantCredit;
            }
         
            mvtInfosBase.ExerciceId = mouvementUI.ExerciceId;

            mvtInfosBase.EcritureId = mouvementUI.EcritureId;

            // The result of EstSaisieMensuelle is not merged into any returned result, so a
            // failure here silently falls back to taking the entry date as it is.
            var resultat = ecritureRules.EstSaisieMensuelle(provenance, dossierId, mvtInfosBase.ExerciceId, journalId, fournisseurDonnees);
            if (resultat.IsSuccess && resultat.Value)
            {
                // In monthly entry mode, only the day comes from the line. Year, month and time
                // come from the entry's piece date; for example an entry date of 2020-03-01 10:00
                // with Jour 15 gives 2020-03-15 10:00. datePieceEcriture and Jour must both have
                // values, and a day outside the month (Jour 31 in April) makes the DateTime
                // constructor throw.
                mvtInfosBase.DatePiece = new DateTime(datePieceEcriture.Value.Year, datePieceEcriture.Value.Month, mouvementUI.Jour.Value, datePieceEcriture.Value.Hour, datePieceEcriture.Value.Minute, datePieceEcriture.Value.Second, datePieceEcriture.Value.Millisecond);
            }
            else
            {
                mvtInfosBase.DatePiece = datePieceEcriture;
            }

            mvtInfosBase.CompteId = mouvementUI.CompteId;
            mvtInfosBase.ClasseEcriture = mouvementUI.ClasseEcriture;
        }

        /// <summary>
        /// Converti le flux contenant un dataContainer de type Consultation mouv vers une liste de MouvementNonLettreUI
        /// </summary>
        /// <param name="fluxConsultationMvtsResultat">Flux issu de la consultation des écritures non lettrées</param>
        /// <returns>Liste d'écritures non lettrées UI</returns>
        public static List<MouvementNonLettreUI> ConsultationMvtVersMouvementNonLettreUI(Stream fluxConsultationMvtsResultat)
        {
            List<MouvementNonLettreUI> listeMouvements = new List<MouvementNonLettreUI>();
            // The temporary file name holds the managed thread id plus a suffix 0, 1 or 2, e.g.
            // "MouvementUITransformation12_0" on thread 12. Two concurrent calls on the same
            // thread id would overwrite each other's files. FileMode.Create truncates any file
            // left by an earlier call.
            string path = Path.Combine(Path.GetTempPath(), "MouvementUITransformation" + Thread.CurrentThread.ManagedThreadId.ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + 0.ToString(System.Globalization.CultureInfo.InvariantCulture));
            using (FileStream dataContainerFileStream = new FileStream(path, FileMode.Create))
            {
                StreamHelper.CopyStream(fluxConsultationMvtsResultat, dataContainerFileStream);
            }

            DataContainerReader lecteurEtatEcriture = null;
            DataContainerReader lecteurMouvement = null;
            using (IFileSetReader reader = FileSetHelper.CreateFileSetReader(path))
            {
                // When the archive has no entry container, the movement container is never read
                // and the result is an empty list.
                if (reader.ContainsFile(CstNomFluxDataContainer.Ecriture))
                {
                    // The entry container is extracted to file suffix 1 and the movement container
                    // to suffix 2. Both FileStreams must stay open while the readers are in use,
                    // which is why the reading loop is nested inside both using blocks.
                    using (FileStream dataContainerFileStream = new FileStream(Path.Combine(Path.GetTempPath(), "MouvementUITransformation" + Thread.CurrentThread.ManagedThreadId.ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + 1.ToString(System.Globalization.CultureInfo.InvariantCulture)), FileMode.Create))
                    {
                        reader.GetFileStream(CstNomFluxDataContainer.Ecriture, dataContainerFileStream);
                        lecteurEtatEcriture = new DataContainerReader(dataContainerFileStream);

                        using (FileStream dataContainerFileStreamBis = new FileStream(Path.Combine(Path.GetTempPath(), "MouvementUITransformation" + Thread.CurrentThread.ManagedThreadId.ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + 2.ToString(System.Globalization.CultureInfo.InvariantCulture)), FileMode.Create))
                        {
                            reader.GetFileStream(CstNomFluxDataContainer.Mouvement, dataContainerFileStreamBis);
                            lecteurMouvement = new DataContainerReader(dataContainerFileStreamBis);

                            // finLectureMouvement is true once the movement reader is exhausted,
                            // so an empty movement stream yields an empty list even when entries
                            // exist.
                            bool finLectureMouvement = !lecteurMouvement.Read();

                            while (lecteurEtatEcriture.Read())
                            {
                                // Both readers are walked forward only, so this pairing relies on
                                // the movement stream being ordered by entry in the same sequence
                                // as the entry stream. Movements whose entry id does not match the
                                // current entry are skipped here and never revisited. If a
                                // movement's entry comes later than expected, its lines are lost
                                // and later entries can find the movement reader already
                                // exhausted.
                                while (!finLectureMouvement && !((Guid)lecteurMouvement[CstNomColonneResultatMvt.EcritureId]).IsEqual((Guid)lecteurEtatEcriture[CstNomColonneResultatEcri.EcritureId]))
                                {
                                    finLectureMouvement = !lecteurMouvement.Read();
                                }

                                // Every consecutive movement of the current entry is consumed
                                // here. When the loop ends, the reader is either past the stream
                                // or on the first movement of a later entry, ready for the next
                                // entry read.
                                while (!finLectureMouvement && ((Guid)lecteurMouvement[CstNomColonneResultatMvt.EcritureId]).IsEqual((Guid)lecteurEtatEcriture[CstNomColonneResultatEcri.EcritureId]))
                                {
                                    // A movement id already in the list is not added twice, so a
                                    // repeated movement row keeps the entry fields of its first
                                    // occurrence. Exists scans the whole list, so the cost grows
                                    // with the square of the number of movements.
                                    if (!listeMouvements.Exists(m => m.MouvementId.IsEqual((Guid)lecteurMouvement[CstNomColonneResultatMvt.MouvementId])))
                                    {
                                        MouvementNonLettreUI mouvementNonLettre = new MouvementNonLettreUI();
                                        mouvementNonLettre.LibellePiece = BDDValeurStringNullable(CstNomColonneResultatEcri.LibellePiece, lecteurEtatEcriture);
                                        mouvementNonLettre.CodeJournal = (string)lecteurEtatEcriture[CstNomColonneResultatEcri.CodeJournal];
                                        mouvementNonLettre.DateModification = (DateTime)lecteurEtatEcriture[CstNomColonneResultatEcri.DtModification];

                                        mouvementNonLettre.MouvementId = (Guid)lecteurMouvement[CstNomColonneResultatMvt.MouvementId];
                                        mouvementNonLettre.DatePiece = (DateTime)lecteurMouvement[CstNomColonneResultatMvt.DtPiece];
                                        mouvementNonLettre.Libelle = BDDValeurStringNullable(CstNomColonneResultatMvt.LibelleMouvement, lecteurMouvement);
                                        mouvementNonLettre.NoPiece = BDDValeurStringNullable(CstNomColonneResultatMvt.NoPiece, lecteurMouvement);
                                        mouvementNonLettre.Numero = BDDValeurStringNullable(CstNomColonneResultatMvt.NoMouvement, lecteurMouvement);
                                        mouvementNonLettre.MontantDebit = BDDValeurDecimalNullable(CstNomColonneResultatMvt.MontantDebit, lecteurMouvement);
                                        mouvementNonLettre.MontantCredit = BDDValeurDecimalNullable(CstNomColonneResultatMvt.MontantCredit, lecteurMouvement);
                                        mouvementNonLettre.LettrageId = BDDValeurGuidNullable(CstNomColonneResultatMvt.LettrageId, lecteurMouvement);
                                        mouvementNonLettre.CodeLettrage = BDDValeurStringNullable(CstNomColonneResultatMvt.CodeLettrage, lecteurMouvement);

                                        listeMouvements.Add(mouvementNonLettre);
                                    }

                                    finLectureMouvement = !lecteurMouvement.Read();
                                }
                            }
                        }
                    }
                }
            }

            return listeMouvements;
        }

        /// <summary>
        /// Converti la valeur de la BDD en type "decimal?"
        /// </summary>
        /// <param name="nomChamp">Le nom du champ</param>
        /// <param name="lecteur">Le lecteur de dataContainer</param>
        /// <returns>Le montant nullable</returns>
        private static decimal? BDDValeurDecimalNullable(string nomChamp, DataContainerReader lecteur)
        {
            // A missing column makes GetOrdinal fail before the null test. DBNull becomes null,
            // and any other value is cast directly to the target type.
            return lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)) ? (decimal?)null : (decimal)lecteur[nomChamp];
        }

        /// <summary>
        /// Converti la valeur de la BDD en type "string"
        /// </summary>
        /// <param name="nomChamp">Le nom du champ</param>
        /// <param name="lecteur">Le lecteur de dataContainer</param>
        /// <returns>Valeur du champ</returns>
        private static string BDDValeurStringNullable(string nomChamp, DataContainerReader lecteur)
        {
            return lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)) ? null : (string)lecteur[nomChamp];
        }

        /// <summary>
        /// Converti la valeur de la BDD en type "Guid?"
        /// </summary>
        /// <param name="nomChamp">Le nom du champ</param>
        /// <param name="lecteur">Le lecteur de dataContainer</param>
        /// <returns>Valeur du champ</returns>
        private static Guid? BDDValeurGuidNullable(string nomChamp, DataContainerReader lecteur)
        {
            return lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)) ? (Guid?)null : (Guid)lecteur[nomChamp];
        }
        #endregion
    }
}
