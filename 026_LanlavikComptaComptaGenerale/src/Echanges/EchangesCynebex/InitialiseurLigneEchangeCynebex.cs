/*
 * Builds, for each kind of Cynebex exchange line, the ordered list of field descriptions that make
 * up that line. DefinirDescriptionLigne is the entry point keyed on TypeLigneCynebex. It sends
 * each of its 25 cases to its own helper and copies that helper's list into a fresh list it
 * returns. Each helper creates a new instance of the matching EchangeCynebex class and adds that
 * instance's DescriptionChampCynebex properties in a fixed order, so the order of the Add calls is
 * the order of fields in the result. The class declares no fields and keeps no state between
 * calls, so it needs no setup and its methods can be called in any order.
 */
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Outil pour initialiser les lignes d'échange cynebex
    /// </summary>
    public static class InitialiseurLigneEchangeCynebex
    {
        /// <summary>
        /// Définie l'ensemble des champs pour un type de ligne cynebex
        /// </summary>
        /// <param name="typeLigneCynebex">Type de ligne</param>
        public static List<DescriptionChampCynebex> DefinirDescriptionLigne(TypeLigneCynebex typeLigneCynebex)
        {
            // The result always starts as a new, empty list, whatever the line type. Each case
            // appends the helper's entries with AddRange, so a caller that adds, removes or
            // reorders entries in the returned list changes nothing for later calls.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            // A value of TypeLigneCynebex with no case here falls through the switch and leaves the
            // list empty, so callers get an empty description rather than an exception; a new line
            // type needs its own case added here, or it will read and write as a line with no
            // fields.
            switch (typeLigneCynebex)
            {
                // LibelleAuto gives the 15 fields built by DonnerListeChampsLIBAUTO. Each case
                // adds entries from exactly one helper and then breaks, so no line type ever gets
                // fields from two helpers.
                case TypeLigneCynebex.LibelleAuto:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsLIBAUTO());
                    break;
                // RapprochementBancaire gives the 9 bank-reconciliation fields, starting with
                // DateModificationRapp and ending with IndicateurCommentaire.
                case TypeLigneCynebex.RapprochementBancaire:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsRAPPBAN());
                    break;
                // CompteEtalon gives 4 fields. Its analytic counterpart, CompteEtalonAnalytique,
                // is a separate case at the end of the switch and gives 14 fields.
                case TypeLigneCynebex.CompteEtalon:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsCompteEtalon());
                    break;
                // Tiers gives 26 fields. Address, bank and free-zone fields each sit at fixed
                // positions in that list.
                case TypeLigneCynebex.Tiers:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsTiers());
                    break;
                // Comptes gives the 45-field account description, the longest list in this class.
                case TypeLigneCynebex.Comptes:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsCompte());
                    break;
                // Version gives only two fields: Version followed by NoCompatibilite.
                case TypeLigneCynebex.Version:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsVersion());
                    break;
                // Dossiers gives 3 fields: CodeDossier, LibelleDossier and TypeDossier.
                // DossiersDivers and ParametresDossier are separate cases with their own lists.
                case TypeLigneCynebex.Dossiers:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsDossier());
                    break;
                // The ModeRapprochementBancaire case is served by
                // DonnerListeChampsReconnaissanceBancaire. That helper returns a single-entry list
                // holding ModeReconnaissance.
                case TypeLigneCynebex.ModeRapprochementBancaire:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsReconnaissanceBancaire());
                    break;
                // LigneModeleEcriture gives 19 fields, LigneModeleMouvement 13. These two model
                // lists partly mirror the Ecriture and Mouvement lists, but with fewer fields and
                // different positions.
                case TypeLigneCynebex.LigneModeleEcriture:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsLigneMODELECR());
                    break;
                case TypeLigneCynebex.LigneModeleMouvement:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsLigneMODELMVT());
                    break;
                // This case is the only way to reach the repartition fields, because
                // DonnerListeChampsLigneREPANA is private while every other helper here is public.
                case TypeLigneCynebex.LigneRepartitionAnalytique:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsLigneREPANA());
                    break;
                // Exercice gives 7 fields, opening with CodeAlpha and closing with Code.
                case TypeLigneCynebex.Exercice:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsExercice());
                    break;
                // Etalon gives 11 fields: three codes followed by eight activation flags.
                case TypeLigneCynebex.Etalon:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsEtalon());
                    break;
                // Ecriture gives 32 fields, Mouvement 26 and EcheanceMouvement 6. Each comes from
                // its own helper and its own EchangeCynebex class.
                case TypeLigneCynebex.Ecriture:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsEcriture());
                    break;
                case TypeLigneCynebex.Mouvement:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsMouvement());
                    break;
                case TypeLigneCynebex.EcheanceMouvement:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsEcheanceMouvement());
                    break;
                // Lettrage gives 12 fields. Four of its leading field names (Site, Collaborateur,
                // Emetteur, NoOrdre) also appear in the Ecriture list, at different positions.
                case TypeLigneCynebex.Lettrage:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsLettrage());
                    break;
                // ActiviteAnalytique gives 6 fields and QuantiteAnalytique 4.
                case TypeLigneCynebex.ActiviteAnalytique:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsActiviteAnalytique());
                    break;
                case TypeLigneCynebex.QuantiteAnalytique:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsQuantiteAnalytique());
                    break;
                // Journal gives 13 fields and Tva gives 8.
                case TypeLigneCynebex.Journal:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsJournal());
                    break;
                case TypeLigneCynebex.Tva:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsTva());
                    break;
                // DossiersDivers gives the 22 dossier-wide settings built from
                // EchangeCynebexDosDiv.
                case TypeLigneCynebex.DossiersDivers:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsDossiersDivers());
                    break;
                // ParametresDossier gives 7 fields and RadicauxTiers 3.
                case TypeLigneCynebex.ParametresDossier:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsParametresDossier());
                    break;
                case TypeLigneCynebex.RadicauxTiers:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsRadicauxTiers());
                    break;
                // CompteEtalonAnalytique gives 14 fields, grouped as two codes, three flags and
                // three ratio triplets.
                case TypeLigneCynebex.CompteEtalonAnalytique:
                    lstChampsAvecTypageEtNomLigne.AddRange(DonnerListeChampsCompteEtalonAnalytique());
                    break;
            }

            // When no case matched, this returns a list with Count 0 rather than null, so callers
            // can iterate the result without a null check.
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne de répartition analytique.
        /// </summary>
        /// <returns>Liste des champs.</returns>
        private static List<DescriptionChampCynebex> DonnerListeChampsLigneREPANA()
        {
            // The four repartition fields come from a fresh EchangeCynebexRepAnalytique on each
            // call. This method keeps no reference to that instance after it returns.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexRepAnalytique repAnalytique = new EchangeCynebexRepAnalytique();
            
            // Positions follow the Add order: CodeActivite at index 0, CodeDecoupe at 1, Prorata
            // at 2 and Pourcentage at 3. Moving a line moves that field's index in the returned
            // list.
            lstChampsAvecTypageEtNomLigne.Add(repAnalytique.CodeActivite);
            lstChampsAvecTypageEtNomLigne.Add(repAnalytique.CodeDecoupe);
            lstChampsAvecTypageEtNomLigne.Add(repAnalytique.Prorata);
            lstChampsAvecTypageEtNomLigne.Add(repAnalytique.Pourcentage);

            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne ligne modèle des mouvements
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsLigneMODELMVT()
        {
            // The model movement line has 13 fields. Unlike the REPANA helper, this method is
            // public and can be called directly, outside DefinirDescriptionLigne.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexMouvementModele mouvementModele = new EchangeCynebexMouvementModele();
            
            // Compte and Libelle take indexes 0 and 1, so MontantDebit lands at 2 and
            // MontantCredit at 3. In the Mouvement list the same amounts sit at 4 and 5, because
            // DatePiece and NoPiece come before them there.
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.Compte);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.Libelle);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.MontantDebit);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.MontantCredit);
            // SensMontant follows the two amounts at index 4. Quantite1 and Quantite2 follow at 5
            // and 6, and Numero at 7.
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.SensMontant);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.Quantite1);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.Quantite2);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.Numero);
            // The four tax-code fields here are adjacent, at indexes 8 to 11. In the Mouvement
            // list, CodeTva2 and CodeTva3 are split off from the first two codes.
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.CodeTVA);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.CodeTVACompte);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.CodeTVA2);
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.CodeTVA3);
            // IndicRepartitionAnalytique is last, at index 12, matching the position of
            // IndicateurRepartitionAnalytique as the final entry of the Mouvement list.
            lstChampsAvecTypageEtNomLigne.Add(mouvementModele.IndicRepartitionAnalytique);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne modèle d'éciture
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsLigneMODELECR()
        {
            // The model entry line has 19 fields, read from a new EchangeCynebexEcritureModele
            // built on each call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexEcritureModele ecritureModele = new EchangeCynebexEcritureModele();

            // Code, Libelle, Categorie and Periodicite take indexes 0 to 3, ahead of the due-date
            // fields.
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.Code);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.Libelle);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.Categorie);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.Periodicite);
            // DateEcheance, JourEcheance1 and JourEcheance2 take indexes 4 to 6, followed by
            // Journal at 7.
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.DateEcheance);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.JourEcheance1);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.JourEcheance2);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.Journal);
            // DatePiece, NoPiece and LibelleEcriture at indexes 8 to 10 appear in the same
            // relative order as in the Ecriture list, where they sit at 2 to 4.
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.DatePiece);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.NoPiece);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.LibelleEcriture);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.IndicResaisieLibelle);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.DateFacture);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.DateCreation);
            // CompteContrepartie and its debit and credit amounts are consecutive here, at indexes
            // 14 to 16. In the Ecriture list, NoModification sits between the account and its
            // amounts.
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.CompteContrepartie);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.MontantContrepartieDebit);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.MontantContrepartieCredit);
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.Devise);
            // TypeReglement is the final entry, at index 18, after Devise at 17.
            lstChampsAvecTypageEtNomLigne.Add(ecritureModele.TypeReglement);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne des libellés automatiques
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsLIBAUTO()
        {
            // The automatic-label line has 15 fields. The blank lines before the return add
            // nothing to the list.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexLibelleAuto libelleAuto = new EchangeCynebexLibelleAuto();

            // Identifiant is at index 0 and NoOrdre at 1, ahead of LibellePiece at 2.
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.Identifiant);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.NoOrdre);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.LibellePiece);
            // The two linked-account fields take indexes 3 and 4: treasury first, then other
            // journals.
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.CptLieTresorerie);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.CptLieAutresJournaux);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.LibelleMouvementOuPiece);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.Numero);
            // MontantDebit is at index 7 and MontantCredit at 8. NoMouvement and LibelleMouvement
            // follow at 9 and 10.
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.MontantDebit);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.MontantCredit);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.NoMouvement);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.LibelleMouvement);
            // CodeOperation, TypeSolde, CodeJournal and CodeBanque close the list at indexes 11 to
            // 14.
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.CodeOperation);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.TypeSolde);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.CodeJournal);
            lstChampsAvecTypageEtNomLigne.Add(libelleAuto.CodeBanque);

            
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne de rapprochement bancaire
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsRAPPBAN()
        {
            // The bank-reconciliation line has 9 fields, read from a new
            // EchangeCynebexRapprochementBancaire built on each call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexRapprochementBancaire rappBan = new EchangeCynebexRapprochementBancaire();

            // DateModificationRapp at index 0 and NoOrdreRapp at 1 both come before
            // DateRapprochement at 2 and Compte at 3.
            lstChampsAvecTypageEtNomLigne.Add(rappBan.DateModificationRapp);
            lstChampsAvecTypageEtNomLigne.Add(rappBan.NoOrdreRapp);
            lstChampsAvecTypageEtNomLigne.Add(rappBan.DateRapprochement);
            lstChampsAvecTypageEtNomLigne.Add(rappBan.Compte);
            // Both balance pairs list credit before debit: the balances to obtain at indexes 4 and
            // 5, the checked balances at 6 and 7. Swapping a pair exchanges those positions.
            lstChampsAvecTypageEtNomLigne.Add(rappBan.SoldeCreditAObtenir);
            lstChampsAvecTypageEtNomLigne.Add(rappBan.SoldeDebitAObtenir);
            lstChampsAvecTypageEtNomLigne.Add(rappBan.SoldeCreditPointe);
            lstChampsAvecTypageEtNomLigne.Add(rappBan.SoldeDebitPointe);
            // IndicateurCommentaire is the last entry, at index 8.
            lstChampsAvecTypageEtNomLigne.Add(rappBan.IndicateurCommentaire);

            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Compte étalon
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsCompteEtalon()
        {
            // The standard-account line has 4 fields.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexCompteEtalon compteEtalon = new EchangeCynebexCompteEtalon();

            // The two sub-account creation fields take indexes 0 and 1. The two
            // entry-authorisation fields take 2 and 3.
            lstChampsAvecTypageEtNomLigne.Add(compteEtalon.CreationSousCompteAutorise);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalon.CreationAPartirQuelChiffre);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalon.CompteAutoriseEnSaisieEcriture);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalon.TypeJournauxAutoriseEnSaisieEcriture);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Compte étalon analytique
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsCompteEtalonAnalytique()
        {
            // The analytic standard-account line has 14 fields, built from a new
            // EchangeCynebexCompteEtalonAnalytique on each call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexCompteEtalonAnalytique compteEtalonAnalytique = new EchangeCynebexCompteEtalonAnalytique();

            // CodeActivite and CodeDecoupe lead this list at indexes 0 and 1, the same pair and
            // order that open the REPANA list.
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.CodeActivite);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.CodeDecoupe);
            // EstActiviteAutorise at index 2 is followed by the two quantity-entry flags,
            // SaisieQte1 and SaisieQte2, at 3 and 4.
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.EstActiviteAutorise);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.SaisieQte1);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.SaisieQte2);
            // Each ratio group is laid out as a blocking flag, then a minimum, then a maximum. HT
            // per quantity 1 takes indexes 5 to 7 and HT per quantity 2 takes 8 to 10.
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.ControleRatioHtQte1Bloquant);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.RatioMinHtQte1);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.RatioMaxHtQte1);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.ControleRatioHtQte2Bloquant);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.RatioMinHtQte2);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.RatioMaxHtQte2);
            // The third group, quantity 2 over quantity 1, takes indexes 11 to 13 and ends the
            // list.
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.ControleRatioQte2Qte1Bloquant);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.RatioMinHtQte2Qte1);
            lstChampsAvecTypageEtNomLigne.Add(compteEtalonAnalytique.RatioMaxHtQte2Qte1);

            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Tiers
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsTiers()
        {
            // The third-party line has 26 fields, read from a new EchangeCynebexTiers built on
            // each call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexTiers tiers = new EchangeCynebexTiers();

            // Identifiant1 and Identifiant2 take indexes 0 and 1.
            lstChampsAvecTypageEtNomLigne.Add(tiers.Identifiant1);
            lstChampsAvecTypageEtNomLigne.Add(tiers.Identifiant2);
            // The address block runs from index 2 to 7: Adresse1 to Adresse3, then CodePays,
            // CodePostal and Commune.
            lstChampsAvecTypageEtNomLigne.Add(tiers.Adresse1);
            lstChampsAvecTypageEtNomLigne.Add(tiers.Adresse2);
            lstChampsAvecTypageEtNomLigne.Add(tiers.Adresse3);
            lstChampsAvecTypageEtNomLigne.Add(tiers.CodePays);
            lstChampsAvecTypageEtNomLigne.Add(tiers.CodePostal);
            lstChampsAvecTypageEtNomLigne.Add(tiers.Commune);
            // NoTel and NoFax take indexes 8 and 9. The tax identifiers NoTva and
            // NoIdentificationFiscale take 10 and 11.
            lstChampsAvecTypageEtNomLigne.Add(tiers.NoTel);
            lstChampsAvecTypageEtNomLigne.Add(tiers.NoFax);
            lstChampsAvecTypageEtNomLigne.Add(tiers.NoTva);
            lstChampsAvecTypageEtNomLigne.Add(tiers.NoIdentificationFiscale);
            // NoGuichet, CodeEtablissement, NoCompteBancaire and CleRIB are consecutive at indexes
            // 12 to 15.
            lstChampsAvecTypageEtNomLigne.Add(tiers.NoGuichet);
            lstChampsAvecTypageEtNomLigne.Add(tiers.CodeEtablissement);
            lstChampsAvecTypageEtNomLigne.Add(tiers.NoCompteBancaire);
            lstChampsAvecTypageEtNomLigne.Add(tiers.CleRIB);
            // The three free zones follow at indexes 16 to 18: text, number, then date.
            lstChampsAvecTypageEtNomLigne.Add(tiers.ZoneLibreTexte);
            lstChampsAvecTypageEtNomLigne.Add(tiers.ZoneLibreNombre);
            lstChampsAvecTypageEtNomLigne.Add(tiers.ZoneLibreDate);
            lstChampsAvecTypageEtNomLigne.Add(tiers.ZoneTel);
            // DomiciliationBancaire is at index 20, apart from the other bank fields at 12 to 15,
            // because ZoneTel sits at 19 between them.
            lstChampsAvecTypageEtNomLigne.Add(tiers.DomiciliationBancaire);
            lstChampsAvecTypageEtNomLigne.Add(tiers.NoSIRET);
            lstChampsAvecTypageEtNomLigne.Add(tiers.Region);
            lstChampsAvecTypageEtNomLigne.Add(tiers.Interlocuteur);
            // The e-mail and web-site indicators close the list at indexes 24 and 25, after Region
            // at 22 and Interlocuteur at 23.
            lstChampsAvecTypageEtNomLigne.Add(tiers.IndicateurAdresseEMail);
            lstChampsAvecTypageEtNomLigne.Add(tiers.IndicateurAdresseSiteWeb);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Compte
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsCompte()
        {
            // The account line has 45 fields. A field's index is its Add line's offset from the
            // NoCompte line, so NoCompte is 0 and EcheanceFinDecadeJourMois is 44.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexCompte compte = new EchangeCynebexCompte();
            lstChampsAvecTypageEtNomLigne.Add(compte.NoCompte);
            lstChampsAvecTypageEtNomLigne.Add(compte.Libelle);
            lstChampsAvecTypageEtNomLigne.Add(compte.CodeAlpha);
            lstChampsAvecTypageEtNomLigne.Add(compte.TypeCompte);
            // CompteRegroupement and CompteTraitement take indexes 4 and 5, right after TypeCompte
            // at 3.
            lstChampsAvecTypageEtNomLigne.Add(compte.CompteRegroupement);
            lstChampsAvecTypageEtNomLigne.Add(compte.CompteTraitement);
            lstChampsAvecTypageEtNomLigne.Add(compte.IndicateurCompteLettrable);
            lstChampsAvecTypageEtNomLigne.Add(compte.DetailAnouveauxNonLettre);
            lstChampsAvecTypageEtNomLigne.Add(compte.IndicateurComptePointable);
            lstChampsAvecTypageEtNomLigne.Add(compte.AutorisationTvaCompteClasse4);
            lstChampsAvecTypageEtNomLigne.Add(compte.IndicateurCompteGC);
            // CompteLie is at index 11, between IndicateurCompteGC at 10 and IndicateurCommentaire
            // at 12.
            lstChampsAvecTypageEtNomLigne.Add(compte.CompteLie);
            lstChampsAvecTypageEtNomLigne.Add(compte.IndicateurCommentaire);
            lstChampsAvecTypageEtNomLigne.Add(compte.IndicateurNonGestionTvaEncaissement);
            lstChampsAvecTypageEtNomLigne.Add(compte.CategorieCompte);
            lstChampsAvecTypageEtNomLigne.Add(compte.CodeTvaAssocie);
            lstChampsAvecTypageEtNomLigne.Add(compte.LibelleMouvement);
            lstChampsAvecTypageEtNomLigne.Add(compte.SautTva);
            lstChampsAvecTypageEtNomLigne.Add(compte.AffectationLigneObligatoire);
            lstChampsAvecTypageEtNomLigne.Add(compte.ArretAffectationAnalytique);
            // The optional inputs each follow an authorisation flag. Quantity 1 takes indexes 20
            // to 22 and quantity 2 takes 23 to 25, each as flag, unit and label.
            lstChampsAvecTypageEtNomLigne.Add(compte.Quantite1Autorise);
            lstChampsAvecTypageEtNomLigne.Add(compte.UniteQuantite1);
            lstChampsAvecTypageEtNomLigne.Add(compte.LibelleQuantite1);
            lstChampsAvecTypageEtNomLigne.Add(compte.Quantite2Autorise);
            lstChampsAvecTypageEtNomLigne.Add(compte.UniteQuantite2);
            lstChampsAvecTypageEtNomLigne.Add(compte.LibelleQuantite2);
            // The number and the two dates use flag-then-label pairs instead of three-field
            // groups: the number at 26 and 27, Date1 at 28 and 29, Date2 at 30 and 31.
            lstChampsAvecTypageEtNomLigne.Add(compte.NoAutorise);
            lstChampsAvecTypageEtNomLigne.Add(compte.LibelleNumero);
            lstChampsAvecTypageEtNomLigne.Add(compte.Date1Autorise);
            lstChampsAvecTypageEtNomLigne.Add(compte.LibelleDate1);
            lstChampsAvecTypageEtNomLigne.Add(compte.Date2Autorise);
            lstChampsAvecTypageEtNomLigne.Add(compte.LibelleDate2);
            // The associated debit and credit accounts take indexes 32 and 33, followed by
            // CentralisationAuGrandLivre at 34.
            lstChampsAvecTypageEtNomLigne.Add(compte.CompteAssocieDebiteur);
            lstChampsAvecTypageEtNomLigne.Add(compte.CompteAssocieCrediteur);
            lstChampsAvecTypageEtNomLigne.Add(compte.CentralisationAuGrandLivre);
            lstChampsAvecTypageEtNomLigne.Add(compte.SensSaisie);
            lstChampsAvecTypageEtNomLigne.Add(compte.CodeLettrageMax);
            // TypeTiers is at index 37 here. The RadicauxTiers list also carries a field named
            // TypeTiers, as its last entry.
            lstChampsAvecTypageEtNomLigne.Add(compte.TypeTiers);
            lstChampsAvecTypageEtNomLigne.Add(compte.TypeReglement);
            lstChampsAvecTypageEtNomLigne.Add(compte.NbLigneRepartitionAnalytique);
            // The five due-date rule fields close the list at indexes 40 to 44, after
            // NbLigneRepartitionAnalytique at 39.
            lstChampsAvecTypageEtNomLigne.Add(compte.EcheanceNbJourApresFacture);
            lstChampsAvecTypageEtNomLigne.Add(compte.EcheanceFacturationJourMois);
            lstChampsAvecTypageEtNomLigne.Add(compte.EcheanceNetFinDecadeFinMois);
            lstChampsAvecTypageEtNomLigne.Add(compte.EcheanceNbJourFinDecade);
            lstChampsAvecTypageEtNomLigne.Add(compte.EcheanceFinDecadeJourMois);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Version
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsVersion()
        {
            // The version line has two entries, built from a new EchangeCynebexVersion on each
            // call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexVersion version = new EchangeCynebexVersion();

            lstChampsAvecTypageEtNomLigne.Add(version.Version);
            lstChampsAvecTypageEtNomLigne.Add(version.NoCompatibilite);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Dossier
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsDossier()
        {
            // The dossier line has three entries, in the order code, label, type.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexDossier dossier = new EchangeCynebexDossier();

            lstChampsAvecTypageEtNomLigne.Add(dossier.CodeDossier);
            lstChampsAvecTypageEtNomLigne.Add(dossier.LibelleDossier);
            lstChampsAvecTypageEtNomLigne.Add(dossier.TypeDossier);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Mode de rapprochement bancaire
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsReconnaissanceBancaire()
        {
            // This list has exactly one entry. The local named modeRapprochement holds an
            // EchangeCynebexReconnaissanceBancaire, and this method is reached through the
            // ModeRapprochementBancaire case.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexReconnaissanceBancaire modeRapprochement = new EchangeCynebexReconnaissanceBancaire();

            lstChampsAvecTypageEtNomLigne.Add(modeRapprochement.ModeReconnaissance);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Exercice
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsExercice()
        {
            // The fiscal-year line has 7 fields.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexExercice exercice = new EchangeCynebexExercice();

            // CodeAlpha is at index 0 and DateDebut and DateFin at 1 and 2. Code comes last, at
            // index 6, not first.
            lstChampsAvecTypageEtNomLigne.Add(exercice.CodeAlpha);
            lstChampsAvecTypageEtNomLigne.Add(exercice.DateDebut);
            lstChampsAvecTypageEtNomLigne.Add(exercice.DateFin);
            // EtatExercice and EtatVisa take indexes 3 and 4, and DernierNoPiece takes 5.
            lstChampsAvecTypageEtNomLigne.Add(exercice.EtatExercice);
            lstChampsAvecTypageEtNomLigne.Add(exercice.EtatVisa); 
            lstChampsAvecTypageEtNomLigne.Add(exercice.DernierNoPiece);
            lstChampsAvecTypageEtNomLigne.Add(exercice.Code);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Etalon
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsEtalon()
        {
            // The standard line has 11 fields: three codes followed by eight activation flags.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexEtalon etalon = new EchangeCynebexEtalon();

            // CodeEtalon1, CodeEtalon2 and CodeEtalonAnalytique take indexes 0 to 2. The Actif
            // flags run from 3 to 10, ending with EtalonStocksActif.
            lstChampsAvecTypageEtNomLigne.Add(etalon.CodeEtalon1);
            lstChampsAvecTypageEtNomLigne.Add(etalon.CodeEtalon2);
            lstChampsAvecTypageEtNomLigne.Add(etalon.CodeEtalonAnalytique);
            lstChampsAvecTypageEtNomLigne.Add(etalon.CompteEtalon1Actif);
            lstChampsAvecTypageEtNomLigne.Add(etalon.CompteEtalon2Actif);
            lstChampsAvecTypageEtNomLigne.Add(etalon.TVAEtalon1Actif);
            lstChampsAvecTypageEtNomLigne.Add(etalon.JournauxEtalon1Actif);
            lstChampsAvecTypageEtNomLigne.Add(etalon.EtalonAnalytiqueActif);
            lstChampsAvecTypageEtNomLigne.Add(etalon.EtalonImmobilisationActif);
            lstChampsAvecTypageEtNomLigne.Add(etalon.EtalonEmpruntActif);
            lstChampsAvecTypageEtNomLigne.Add(etalon.EtalonStocksActif);

            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Ecriture
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsEcriture()
        {
            // The entry line has 32 fields. A field's index is its Add line's offset from the
            // Journal line, so HeureModification is 31.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexEcriture ecriture = new EchangeCynebexEcriture();

            // Journal, TypeEcriture, DatePiece and NoPiece take indexes 0 to 3, and
            // LibelleEcriture and DateFacture take 4 and 5.
            lstChampsAvecTypageEtNomLigne.Add(ecriture.Journal);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.TypeEcriture);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.DatePiece);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.NoPiece);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.LibelleEcriture);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.DateFacture);
            // Site, Collaborateur, Emetteur and NoOrdre take indexes 6 to 9. The same four names
            // sit at 2 to 5 in the Lettrage list.
            lstChampsAvecTypageEtNomLigne.Add(ecriture.Site);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.Collaborateur);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.Emetteur);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.NoOrdre);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.IndicateurEcritureExtournee);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.IndicateurEcritureNonModifiable);
            // DateCreation and DateModification take indexes 12 and 13. The matching
            // HeureModification is kept apart, as the final entry.
            lstChampsAvecTypageEtNomLigne.Add(ecriture.DateCreation);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.DateModification);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.NoFiscal);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.IndicateurDestructionEcriture);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.Devise);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.IndicateurReSaisieLibelle);
            // CompteContrepartie is at index 19 and NoModification at 20. The contrepartie debit
            // and credit amounts follow at 21 and 22.
            lstChampsAvecTypageEtNomLigne.Add(ecriture.CompteContrepartie);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.NoModification);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.MontantContrePartieDebit);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.MontantContrePartieCredit);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.NoTransfertInterface);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.TypeDocument);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.IndicateurExport);
            // CodeSocieteModele and GUIDModele take indexes 25 and 26, followed by TypeReglement
            // and RegistreTVA at 27 and 28.
            lstChampsAvecTypageEtNomLigne.Add(ecriture.CodeSocieteModele);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.GUIDModele);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.TypeReglement);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.RegistreTVA);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.IndicateurCommentaireEcriture);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.IndicateurPieceJointe);
            lstChampsAvecTypageEtNomLigne.Add(ecriture.HeureModification);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Mouvement
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsMouvement()
        {
            // The movement line has 26 fields, built from a new EchangeCynebexMouvement on each
            // call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexMouvement mouvement = new EchangeCynebexMouvement();
            // Compte, Libelle, DatePiece and NoPiece take indexes 0 to 3. The amounts and
            // SensMontant follow at 4 to 6.
            lstChampsAvecTypageEtNomLigne.Add(mouvement.Compte);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.Libelle);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.DatePiece);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.NoPiece);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.MontantDebit);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.MontantCredit);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.SensMontant);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.Quantite1);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.Quantite2);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.Numero);
            // CodeTva and CodeTvaCompte take indexes 10 and 11. CodeTva2 and CodeTva3 come later,
            // at 16 and 17.
            lstChampsAvecTypageEtNomLigne.Add(mouvement.CodeTva);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.CodeTvaCompte);
            // The lettering and dating block takes indexes 12 to 15: IndicateurLettrage,
            // CodeLettrage, DatePointage, DateDeclaration.
            lstChampsAvecTypageEtNomLigne.Add(mouvement.IndicateurLettrage);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.CodeLettrage);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.DatePointage);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.DateDeclaration);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.CodeTva2);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.CodeTva3);
            // DateValeurLettrage, Date1 and Date2 take indexes 18 to 20, followed by
            // IndicateurNonModifiable at 21.
            lstChampsAvecTypageEtNomLigne.Add(mouvement.DateValeurLettrage);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.Date1);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.Date2);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.IndicateurNonModifiable);
            // NoLigneModele at 22 and QualifiantMouvement at 23 come before the two indicators
            // that close the list, at 24 and 25.
            lstChampsAvecTypageEtNomLigne.Add(mouvement.NoLigneModele);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.QualifiantMouvement);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.IndicateurEcheance);
            lstChampsAvecTypageEtNomLigne.Add(mouvement.IndicateurRepartitionAnalytique);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne EcheanceMouvement
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsEcheanceMouvement()
        {
            // The due-date line has 6 fields, built from a new EchangeCynebexEcheanceMouvement on
            // each call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexEcheanceMouvement echeance = new EchangeCynebexEcheanceMouvement();
            
            // DateEcheance, MontantEcheance and TauxEcheance take indexes 0 to 2, and
            // ModeReglement takes 3.
            lstChampsAvecTypageEtNomLigne.Add(echeance.DateEcheance);
            lstChampsAvecTypageEtNomLigne.Add(echeance.MontantEcheance);
            lstChampsAvecTypageEtNomLigne.Add(echeance.TauxEcheance);
            lstChampsAvecTypageEtNomLigne.Add(echeance.ModeReglement);
            // The blocked and settled indicators close the list at indexes 4 and 5.
            lstChampsAvecTypageEtNomLigne.Add(echeance.IndicateurEcheanceBloquee);
            lstChampsAvecTypageEtNomLigne.Add(echeance.IndicateurEcheanceReglee);
            
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Lettrage
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsLettrage()
        {
            // The lettering line has 12 fields, opening with Compte at 0 and ExerciceRelatif at 1.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexLettrage lettrage = new EchangeCynebexLettrage();

            lstChampsAvecTypageEtNomLigne.Add(lettrage.Compte);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.ExerciceRelatif);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.Site);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.Collaborateur);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.Emetteur);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.NoOrdre);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.DateCreation);
            // MontantDebit and MontantCredit take indexes 7 and 8, after DateCreation at 6.
            // CodeLettrage and DateValeurLettrage follow at 9 and 10.
            lstChampsAvecTypageEtNomLigne.Add(lettrage.MontantDebit);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.MontantCredit);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.CodeLettrage);
            lstChampsAvecTypageEtNomLigne.Add(lettrage.DateValeurLettrage);
            // NoOrdreMouvement is the last entry, at index 11. It is distinct from NoOrdre, which
            // sits at 5.
            lstChampsAvecTypageEtNomLigne.Add(lettrage.NoOrdreMouvement);

            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne ActiviteAnalytique
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsActiviteAnalytique()
        {
            // The analytic activity line has 6 fields.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexActiviteAnalytique activiteAnalytique = new EchangeCynebexActiviteAnalytique();

            // Code, Decoupe and Libelle take indexes 0 to 2. This class names its cut field
            // Decoupe, whereas the REPANA and analytic standard lists use CodeDecoupe.
            lstChampsAvecTypageEtNomLigne.Add(activiteAnalytique.Code);
            lstChampsAvecTypageEtNomLigne.Add(activiteAnalytique.Decoupe);
            lstChampsAvecTypageEtNomLigne.Add(activiteAnalytique.Libelle);
            // EstAffectable, InterdictionAffectationSelonJournal and NbLigneRepartitionAna take
            // indexes 3 to 5.
            lstChampsAvecTypageEtNomLigne.Add(activiteAnalytique.EstAffectable);
            lstChampsAvecTypageEtNomLigne.Add(activiteAnalytique.InterdictionAffectationSelonJournal);
            lstChampsAvecTypageEtNomLigne.Add(activiteAnalytique.NbLigneRepartitionAna);

            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne QuantiteAnalytique
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsQuantiteAnalytique()
        {
            // The analytic quantity line has 4 fields.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexQuantiteAnalytique quantiteAnalytique = new EchangeCynebexQuantiteAnalytique();

            // NoQteV12 is at index 0, followed by Quantite, Unite and EstCalculAuto at 1 to 3.
            lstChampsAvecTypageEtNomLigne.Add(quantiteAnalytique.NoQteV12);
            lstChampsAvecTypageEtNomLigne.Add(quantiteAnalytique.Quantite);
            lstChampsAvecTypageEtNomLigne.Add(quantiteAnalytique.Unite);
            lstChampsAvecTypageEtNomLigne.Add(quantiteAnalytique.EstCalculAuto);

            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Journal
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsJournal()
        {
            // The journal line has 13 fields, built from a new EchangeCynebexJournal on each call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexJournal journal = new EchangeCynebexJournal();

            // Code, Libelle, Classe, TypeJournaux and TypeExtourne take indexes 0 to 4, and Compte
            // takes 5.
            lstChampsAvecTypageEtNomLigne.Add(journal.Code);
            lstChampsAvecTypageEtNomLigne.Add(journal.Libelle);
            lstChampsAvecTypageEtNomLigne.Add(journal.Classe);
            lstChampsAvecTypageEtNomLigne.Add(journal.TypeJournaux);
            lstChampsAvecTypageEtNomLigne.Add(journal.TypeExtourne);
            lstChampsAvecTypageEtNomLigne.Add(journal.Compte);
            // CompteurNoPiece and DateDerniereCloture take indexes 6 and 7. ArretNoPiece and
            // ArretDateFacture follow at 8 and 9.
            lstChampsAvecTypageEtNomLigne.Add(journal.CompteurNoPiece);
            lstChampsAvecTypageEtNomLigne.Add(journal.DateDerniereCloture);
            lstChampsAvecTypageEtNomLigne.Add(journal.ArretNoPiece);
            lstChampsAvecTypageEtNomLigne.Add(journal.ArretDateFacture);
            // NumerotationPiece, GestionDateEcheance and IndicateurMensuel close the list at
            // indexes 10 to 12.
            lstChampsAvecTypageEtNomLigne.Add(journal.NumerotationPiece);
            lstChampsAvecTypageEtNomLigne.Add(journal.GestionDateEcheance);
            lstChampsAvecTypageEtNomLigne.Add(journal.IndicateurMensuel);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne Tva
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsTva()
        {
            // The VAT line has 8 fields: Code, Libelle and Compte at 0 to 2, then Taux at 3.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexTva tva = new EchangeCynebexTva();

            lstChampsAvecTypageEtNomLigne.Add(tva.Code);
            lstChampsAvecTypageEtNomLigne.Add(tva.Libelle);
            lstChampsAvecTypageEtNomLigne.Add(tva.Compte);
            lstChampsAvecTypageEtNomLigne.Add(tva.Taux);
            // TypeCodesTva, Tva0 and TvaEncaissement take indexes 4 to 6. CodeEmplacementLiasse is
            // last, at 7.
            lstChampsAvecTypageEtNomLigne.Add(tva.TypeCodesTva);
            lstChampsAvecTypageEtNomLigne.Add(tva.Tva0);
            lstChampsAvecTypageEtNomLigne.Add(tva.TvaEncaissement);
            lstChampsAvecTypageEtNomLigne.Add(tva.CodeEmplacementLiasse);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne DossiersDivers
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsDossiersDivers()
        {
            // The miscellaneous dossier line has 22 fields. A field's index is its Add line's
            // offset from the TailleComptes line at index 0.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexDosDiv dosdiv = new EchangeCynebexDosDiv();

            lstChampsAvecTypageEtNomLigne.Add(dosdiv.TailleComptes);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.CategorieRevenu);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.RegimeFiscal);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.DossierTenuSurEngagement);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.FormeSocietaire);
            // GestionTva is at index 5, FormeJuridique at 6 and GestionTiers at 7.
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.GestionTva);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.FormeJuridique);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.GestionTiers);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.GestionChargesPrive);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.GestionDecoupeAnalytique);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.JournalEcartReglement);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.PeriodiciteDeclarationTva);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.AutorisationRepartitionAnalytiqueSup100);
            // CtrlSaisieEtalonActivite and CtrlSaisieEtalonComptes take indexes 13 and 14,
            // followed by ChoixIncrementationNoPiece at 15.
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.CtrlSaisieEtalonActivite);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.CtrlSaisieEtalonComptes);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.ChoixIncrementationNoPiece);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.IndicateurPresenceEmailComptable);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.IndicateurDossierEnGestion);
            // DateRevisionParametreEnvoiCynebex is at index 18. Activite and CategorieService
            // close the list at 20 and 21.
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.DateRevisionParametreEnvoiCynebex);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.IndicateurAssistantRapprochementBancaire);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.Activite);
            lstChampsAvecTypageEtNomLigne.Add(dosdiv.CategorieService);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne ParametresDossier
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsParametresDossier()
        {
            // The dossier-parameter line has 7 fields, with Code at 0 and Libelle at 1.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexParamDossier paramDossier = new EchangeCynebexParamDossier();

            lstChampsAvecTypageEtNomLigne.Add(paramDossier.Code);
            lstChampsAvecTypageEtNomLigne.Add(paramDossier.Libelle);
            // The two alpha values take indexes 2 and 3 and the two numeric values take 4 and 5.
            // IndicateurPresenceMemo1 is last, at 6.
            lstChampsAvecTypageEtNomLigne.Add(paramDossier.ValeurAlpha1);
            lstChampsAvecTypageEtNomLigne.Add(paramDossier.ValeurAlpha2);
            lstChampsAvecTypageEtNomLigne.Add(paramDossier.ValeurNumerique1);
            lstChampsAvecTypageEtNomLigne.Add(paramDossier.ValeurNumerique2);
            lstChampsAvecTypageEtNomLigne.Add(paramDossier.IndicateurPresenceMemo1);
            return lstChampsAvecTypageEtNomLigne;
        }

        /// <summary>
        /// Renvoie la liste des champs pour la ligne RadicauxTiers
        /// </summary>
        /// <returns>Liste des champs</returns>
        public static List<DescriptionChampCynebex> DonnerListeChampsRadicauxTiers()
        {
            // The third-party root line has 3 fields, built from a new EchangeCynebexRadicauxTiers
            // on each call.
            List<DescriptionChampCynebex> lstChampsAvecTypageEtNomLigne = new List<DescriptionChampCynebex>();

            EchangeCynebexRadicauxTiers radicauxTiers = new EchangeCynebexRadicauxTiers();

            // CompteCentralisateur is at index 0, Radical at 1 and TypeTiers at 2.
            lstChampsAvecTypageEtNomLigne.Add(radicauxTiers.CompteCentralisateur);
            lstChampsAvecTypageEtNomLigne.Add(radicauxTiers.Radical);
            lstChampsAvecTypageEtNomLigne.Add(radicauxTiers.TypeTiers);
            return lstChampsAvecTypageEtNomLigne;
        }
    }
}
