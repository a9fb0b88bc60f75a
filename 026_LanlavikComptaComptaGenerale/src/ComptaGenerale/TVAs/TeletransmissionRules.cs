using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public static class TeletransmissionRules
    {
        #region EstNbDestinatairesOk

        /// <summary>
        /// Vérifie que le nb destinataire est correct.
        /// </summary>
        /// <returns>Résultat de la vérification</returns>
        public static Data.BusinessResult EstNbDestinatairesOk(List<string> ListeDestinataires)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            if (ListeDestinataires == null || ListeDestinataires.Count == 0)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.MinimumUnDest);
            }

            return result;
        }

        #endregion

        #region VérifierPossibiliteTeletransDeclSelonEtat

        /// <summary>
        /// Possible de télétransmettre une déclaration?
        /// </summary>
        /// <returns>Résultat de la vérification selon l'état de la déclaration</returns>
        public static Data.BusinessResult VerifierPossibiliteTeletransDeclSelonEtat(EtatDeclarationTVA etat)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            if (!EstPossibleTeletransDeclSelonEtat(etat))
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.EtatKO);
            }

            return result;
        }

        /// <summary>
        /// Possible de télétransmettre une déclaration?
        /// </summary>
        /// <returns>True si l'état de la déclaration le permet</returns>
        public static Boolean EstPossibleTeletransDeclSelonEtat(EtatDeclarationTVA etat)
        {
            // Only a validated return can be sent.
            return (etat == EtatDeclarationTVA.Validee);
        }

        /// <summary>
        /// Vérifie que l'état de la déclaration permet la génération par Accompte
        /// </summary>
        /// <returns>Résultat de la vérification selon l'état de la déclaration</returns>
        public static Data.BusinessResult VerifierPossibiliteTeletransAcompteSelonEtat(EtatDeclarationTVA etat)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            if (!EstPossibleTeletransAcompteSelonEtat(etat))
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.EtatKOAcompte);
            }

            return result;
        }

        /// <summary>
        /// Est-il possible d'envoyer un EDI sur acompte selon l'état?
        /// </summary>
        /// <returns>True si l'état de la déclaration le permet</returns>
        public static Boolean EstPossibleTeletransAcompteSelonEtat(EtatDeclarationTVA etat)
        {
            // An instalment can also be sent once the instalment itself is validated.
            return etat == EtatDeclarationTVA.Validee || etat == EtatDeclarationTVA.AccompteValide;
        }

        #endregion

        #region Sans Reglement

        public static Boolean EstPossibleDecocherSansReglement(EtatEnvoiDeclarationTVA Etat)
        {
            return (Etat == EtatEnvoiDeclarationTVA.NonGenere);
        }

        public static Boolean EstSelectionParDefaut(EtatEnvoiDeclarationTVA Etat)
        {
            return (Etat == EtatEnvoiDeclarationTVA.Choix);
        }

        #endregion

        #region CalculerMtCptBancaire

        /// <summary>
        /// Calcule le montant du compte bancaire
        /// Je fais un ArrondirMontant des centimes sinon la saisie des virements bancaires est inadapté
        /// </summary>
        /// <returns>Montant arrondi</returns>
        public static int CalculerMtCptBancaire(decimal? montant, decimal prc)
        {
            // Multiplies the amount by a percentage and rounds to whole units, e.g. 1234.56 at 50%
            // gives 617.28, which becomes 617. A null amount gives 0.
            return Convert.ToInt32(((montant ?? 0) * prc / 100).ArrondirMontant(0));
        }
        /// <summary>
        /// Calcule le pourcentage du compte bancaire
        /// </summary>
        /// <returns>Pourcentage</returns>
        public static decimal CalculerPrcCptBancaire(decimal montant, decimal montantAPayer)
        {
            // montantAPayer must not be zero, because decimal division by zero throws. For
            // example, 300 out of 1200 gives 25.
            return (montant / montantAPayer) * 100;
        }
        #endregion

        #region EstPossibleSelectionnerAcompteSelonDate

        public static Boolean EstPossibleSelectionnerAcompteSelonDate(DateTime DateAcompte)
        {
            // Only today or later dates qualify; the time of day is ignored.
            return DateHelper.IsGreaterThanOrEqualTo(DateAcompte, DateTime.Today, DateComparisonType.DateOnly);
        }

        #endregion

        #region EstPossibleModifierCompteBancaire
        /// <summary>
        /// Vérifie si on peut modifier le compte bancaire d'une déclaration
        /// </summary>
        /// <returns>Si on peut modifier le compte bancaire d'une sélection</returns>
        public static Boolean EstPossibleModifierCompteBancaire(TypeGeneration Type, decimal? MtAPayer, decimal? MtARembourser, EtatDeclarationTVA? etatDeclaration, Guid ligneId, Guid declarationId)
        {
            // For instalments, or for the return's own line, the bank account can be changed only
            // while the return is in a modifiable state. A null state refuses the change.
            if (Type == TypeGeneration.Acompte || (Type == TypeGeneration.Declaration && declarationId.IsEqual(ligneId)))
            {
                return etatDeclaration.HasValue && DeclarationTVARules.EstPossibleModifierDeclarationTVA(etatDeclaration.Value);
            }
            else
            {
                // For other lines, a credit note needs an amount to pay and a return needs an
                // amount to refund.
                return (Type == TypeGeneration.Avoir && MtAPayer.GetValueOrDefault() > 0) || (Type == TypeGeneration.Declaration && MtARembourser.GetValueOrDefault() > 0);
            }
        }

        #endregion

        #region EstPossibleAccederDetail

        /// <summary>
        /// Vérifie si peut afficher les déails
        /// </summary>
        /// <returns>si les détails peuvent être affichés</returns>
        public static Boolean EstPossibleAccederDetail(TypeGeneration typeLigne)
        {
            return typeLigne == TypeGeneration.Avoir || typeLigne == TypeGeneration.Acompte;
        }

        #endregion

        #region ControlerPresenceCompteBancaire

        /// <returns>si le contrôle a fonctionné</returns>
        public static Data.BusinessResult ControlerPresenceCompteBancaire(Boolean SansReglement, decimal MtAPayer, int nbComptes)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            // A bank account is required only when a payment is due and the line is not marked
            // "without payment".
            if (!SansReglement && MtAPayer > 0)
            {
                if (nbComptes == 0)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.PresCptBancaire);
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle si le compte bancaire est renseigné pour remboursement
        /// </summary>
        public static Data.BusinessResult ControlerPresenceCompteBancaireRemboursement(decimal? MtARembourser, Guid? comptBancaireId)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            // A null or zero refund needs no account.
            if (MtARembourser.HasValue && MtARembourser.Value > 0 && !comptBancaireId.HasValue)
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, TVAErrorsCodes.PresenceCompteBancaireRemboursement);
            }

            return result;
        }

        #endregion

        #region Generation TVA - Vérification destination

        public static Data.BusinessResult ControlerPresenceDestinatairePourGenerationTVA(List<Convention> listeConvention)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            if (!EstPresentDestinatairePourGenerationTVA(listeConvention))
            {
                result.AddError(COBusinessErrorKinds.DonneeIntrouvable, TVAErrorsCodes.PresenceDestinatairePourTVA);
            }
            return result;
        }

        public static Boolean EstPresentDestinatairePourGenerationTVA(List<Convention> listeConvention)
        {
            // The list must not be null.
            return listeConvention.Count > 0;

        }
        public static Data.BusinessResult ControlerPresenceImpotPourGenerationTVA(List<TypePartenaire> listeTypePartenaire)
        {
            Data.BusinessResult result = new Data.BusinessResult();

            // The tax office partner type must be among the partners.
            if (!listeTypePartenaire.Contains(TypePartenaire.IMPOT))
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, TVAErrorsCodes.PresenceImpotPourGenerationTVA);
            }
            return result;
        }


        #endregion

        #region CalculerEnvoiEdiSansReglement

        /// <summary>
        /// Indique si on envoi une télétransmission sans règlement.
        /// </summary>
        /// <param name="etatEnvoi">Etat Envoi</param>
        /// <param name="typeLigne">Type de la ligne</param>
        /// <param name="estSansReglementOrigine">Si la ligne est sans règlement</param>
        /// <returns>True/False Liste à séléctioner</returns>
        public static Boolean CalculerEnvoiEdiSansReglement(EtatEnvoiDeclarationTVA etatEnvoi, TypeGeneration typeLigne, Boolean estSansReglementOrigine)
        {
            // A return line is never sent without payment. For other lines, a line not already
            // marked "without payment" gets marked when the send state is empty; otherwise the
            // original flag is kept.
            if (typeLigne == TypeGeneration.Declaration)
                return false;
            else if (EstPossibleDecocherSansReglement(etatEnvoi) && typeLigne != TypeGeneration.Declaration && !estSansReglementOrigine)
            {
                return true;
            }
            else
            {
                return estSansReglementOrigine;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Lors de la télétransmission, vérifier que les comptes bancaires sont actifs
        /// </summary>
        /// <param name="listCptDeclTVA">Liste des comptes bancaires de la déclaration</param>
        /// <param name="listCptCFGIP">Liste des comptes bancaires du CFGIP</param>
        /// <returns>Si les comptes bancaires de la déclaration sont tous actifs, true, sinon false</returns>
        public static Boolean VerifierListeComptesBancairesActifs(List<DeclTvaCptBancaire> listCptDeclTVA, List<CompteBancaire> listCptCFGIP)
        {
            Boolean result = true;

            // Stops at the first inactive or unknown account. An empty list from the return gives
            // true.
            foreach (DeclTvaCptBancaire declCptTVA in listCptDeclTVA)
            {
                if (!VerifierCompteBancaireActif(declCptTVA.CompteBancaireId, listCptCFGIP))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Lors de la télétransmission, récupérer le premier compte bancaire actif qui sera utilisé pour le renseigner dans la table EDI
        /// </summary>
        /// <param name="listCptDeclTVA">Liste des comptes bancaires de la déclaration</param>
        /// <param name="listCptCFGIP">Liste des comptes bancaires du CFGIP</param>
        /// <returns>Retourne le premier compte bancaire actif de la déclaration</returns>
        public static DeclTvaCptBancaire ObtenirCompteBancaireActifDeclarationTVA(List<DeclTvaCptBancaire> listCptDeclTVA, List<CompteBancaire> listCptCFGIP)
        {
            DeclTvaCptBancaire result = null;            

            // Keeps the list order; returns null when no account is active.
            foreach (DeclTvaCptBancaire cpt in listCptDeclTVA)
            {
                if (VerifierCompteBancaireActif(cpt.CompteBancaireId, listCptCFGIP))
                {
                    result = cpt;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifie si un compte bancaire est actif par rapport à une liste de comptes bancaires du CFGIP
        /// </summary>
        /// <param name="cptDeclTVAId">Compte bancaire de la déclaration TVA</param>
        /// <param name="listCptCFGIP">Liste des comptes bancaires du CFGIP</param>
        /// <returns>Vrai : Le compte bancaire est actif<br/>
        ///          Faux : Le compte bancaire est désactivé ou n'est pas trouvé dans la liste des comptes bancaires du CFGIP</returns>
        public static Boolean VerifierCompteBancaireActif(Guid cptDeclTVAId, List<CompteBancaire> listCptCFGIP)
        {
            Boolean result = true;

            // When there is no reference list, every account counts as inactive.
            if (listCptCFGIP.IsNullOrEmpty())
            {
                result = false;
            }
            else
            {
                CompteBancaire cptBancaire = listCptCFGIP.Find(cpt => cpt.Id.IsEqual(cptDeclTVAId));

                if (cptBancaire != null)
                {
                    // An account stays active until its deactivation date-time has passed. A
                    // deactivation date still in the future keeps it active.
                    result = !cptBancaire.DateDesactivation.HasValue || !cptBancaire.DateDesactivation.Value.IsLessThanOrEqualTo(DateTime.Now);
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }
        #endregion
    }
}
