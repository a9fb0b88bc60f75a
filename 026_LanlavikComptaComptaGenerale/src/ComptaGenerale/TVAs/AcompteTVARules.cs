using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Rules for VAT down-payments: validation, initialisation, and generation from a VAT form's
    /// settings into update, overwrite and delete lists.
    /// </summary>
    public static class AcompteTVARules
    {
        /// <summary>
        /// Marks the down-payment as entered by hand and sets its initial amount, which may be
        /// null. The same instance is modified and returned.
        /// </summary>
        public static AcompteTVA IntialiserNouvelAcompteTVA(AcompteTVA acompteTVA, decimal? montantInitial)
        {
            acompteTVA.EstGenerationAuto = false;
            acompteTVA.MtInitial = montantInitial;
            return acompteTVA;
        }

        public static bool EstAcompteTVAValide(AcompteTVA acompteTVA, DateTime dtDeclaration, List<AcompteTVA> listeAcompteTVAExistants)
        {
            // A down-payment is valid only when its date passes the deposit rule and its initial
            // amount is present and not negative.
            return EstDateDepotValide(acompteTVA.DtAcompte, dtDeclaration, listeAcompteTVAExistants) && EstMontantInitialValide(acompteTVA.MtInitial);
        }

        public static bool EstDateDepotValide(DateTime dateAcompteAGenerer, DateTime dtDeclaration, List<AcompteTVA> listeAcompteTVAExistants)
        {
            // Both the year and the month are compared, so the date is invalid when an existing
            // down-payment already uses the same month of the same year. An empty existing list
            // never makes the date invalid.
            return dateAcompteAGenerer.CompareTo(dtDeclaration) >= 0 && !listeAcompteTVAExistants.Any(a => a.DtAcompte.Year == dateAcompteAGenerer.Year && a.DtAcompte.Month == dateAcompteAGenerer.Month);
        }

        public static bool EstMontantInitialValide(decimal? montant)
        {
            // Null is rejected and zero is accepted.
            return montant.HasValue && montant >= 0;
        }

        public static bool EstPossibleCreerAcptTVASurDeclTVA(FormulaireTVA formulaireTVA)
        {
            return formulaireTVA != null && formulaireTVA.AutoriseAcomptes;
        }

        public static bool EstPossibleSupprimer(AcompteTVA acompte)
        {
            // Only a down-payment that has not been sent may be deleted.
            return acompte.EtatDepotDGFIP == EtatEnvoiDeclarationTVA.NonEnvoyee;
        }

        /// <summary>
        /// Resets the instance as a new manual down-payment: fresh Id, not sent, initial amount
        /// zero. Any previous Id is lost.
        /// </summary>
        public static AcompteTVA InitialiserAcompteTva(AcompteTVA acompteTva, Guid dossierId, Guid declTvaId)
        {
            acompteTva.DossierId = dossierId;
            acompteTva.DeclTVAId = declTvaId;
            acompteTva.Id = Guid.NewGuid();
            acompteTva.EtatDepotDGFIP = EtatEnvoiDeclarationTVA.NonEnvoyee;
            acompteTva.EstGenerationAuto = false;
            acompteTva.MtInitial = 0.0M;
            return acompteTva;
        }

        /// <summary>
        /// Retourner la liste des champs à charger depuis la base
        /// </summary>
        /// <param name="listeFormulaireAcompte">La liste des formulaire d' acomptes TVA (si on a 4 périodes dans l' année; on aura 4 formulaires d'acomptes</param>
        /// <returns></returns>
        public static List<string> ConstruireListeDonneesParametreesACharger(List<FormulaireAcompteTVA> listeFormulaireAcompte)
        {
            List<string> retour = new List<string>();
            foreach (FormulaireAcompteTVA acompte in listeFormulaireAcompte)
            {
                // Blank expressions are skipped, so a form without a date or amount adds nothing.
                // Duplicates across forms are kept.
                if (!String.IsNullOrWhiteSpace(acompte.DonneeDt))
                {
                    retour.Add(acompte.DonneeDt);
                }
                if (!String.IsNullOrWhiteSpace(acompte.DonneeMt))
                {
                    retour.Add(acompte.DonneeMt);
                }
            }

            return retour;
        }

        /// <summary>
        /// Génération d' une liste générée automatiquement par rapport à une déclaration de TVA
        /// </summary>
        /// <param name="dossierId">ID du dossier</param>
        /// <param name="declarationTvaId">Id de la déclaration de TVA</param>
        /// <param name="listeDonneesParam"></param>
        /// <param name="formulaireTVA">Le formulaire TVA contenant les informations pour les acompte</param>
        /// <param name="listeAcomptesDossier">La liste des acomptes existants dans dossier</param>
        /// <param name="listeAcomptesSupprimes">La liste de tous les acomptes à supprimer</param>
        /// <param name="listeAcomptesModifies">La liste des acomptes existants et qui seront nouveau mis à jour </param>
        /// <param name="listeAcomptesAEcraser">La liste des acomptes existants qui seront mis à jour</param>
        public static void GenererListeAcomptesTVA(Guid dossierId, Guid declarationTvaId, List<KeyValuePair<string, object>> listeDonneesParam, FormulaireTVA formulaireTVA, List<AcompteTVA> listeAcomptesDossier, out List<AcompteTVA> listeAcomptesModifies, out List<AcompteTVA> listeAcomptesSupprimes, out List<AcompteTVA> listeAcomptesAEcraser)
        {
            //Initialisation des listes à retourner
            var listeDonneesParametrees = new Dictionary<string, object>();
            // Duplicate keys in the incoming pairs would make building this dictionary fail,
            // depending on how AddRange handles them.
            listeDonneesParametrees.AddRange(listeDonneesParam);
            listeAcomptesModifies = new List<AcompteTVA>();
            listeAcomptesSupprimes = new List<AcompteTVA>();
            listeAcomptesAEcraser = new List<AcompteTVA>();

            //Generation de la liste des acomptes
            foreach (FormulaireAcompteTVA formulaireAcomptes in formulaireTVA.ListeFormulaireAcompteTVA)
            {
                // A form whose date expression yields no value produces no down-payment and leaves
                // any existing one for that month untouched by this loop.
                DateTime? dateAcompte = DonneesParametreesRules.LireValeurNullableParExpression<DateTime>(formulaireAcomptes.DonneeDt, listeDonneesParametrees);

                if (dateAcompte.HasValue)
                {
                    // A missing amount becomes zero when the down-payment is built.
                    decimal? montantAcpte = DonneesParametreesRules.LireValeurNullableParExpression<decimal>(formulaireAcomptes.DonneeMt, listeDonneesParametrees);

                    // Matching is by year and month, so at most the first existing down-payment of
                    // that month is used.
                    var acompteTvaARemplacer = listeAcomptesDossier.Find(acompte => acompte.DtAcompte.Year == dateAcompte.Value.Year && acompte.DtAcompte.Month == dateAcompte.Value.Month);
                    if (acompteTvaARemplacer == null)
                    {
                        //Créer un nouveau
                        listeAcomptesModifies.Add(CreerAcompteGenere(dossierId, declarationTvaId, dateAcompte.Value, montantAcpte.GetValueOrDefault(), acompteTvaARemplacer));
                    }
                    else
                    {
                        // A match that belongs to another declaration is left alone. It is not
                        // removed from the list, but the final delete filter also requires this
                        // declaration, so it is never deleted here.
                        if (acompteTvaARemplacer.DeclTVAId.IsEqual(declarationTvaId))
                        {
                            //Cas la déclaration et l' acompte sont encore en train de dépôt 
                            if (acompteTvaARemplacer.EtatDepotDGFIP == EtatEnvoiDeclarationTVA.NonEnvoyee)
                            {
                                //on le met à jour                                        
                                listeAcomptesModifies.Add(CreerAcompteGenere(dossierId, declarationTvaId, dateAcompte.Value, montantAcpte.GetValueOrDefault(), acompteTvaARemplacer));
                            }

                            //Cas la déclaration à envoyée et l' acompte est envoyée dans l' exercice
                            if (acompteTvaARemplacer.EtatDepotDGFIP == EtatEnvoiDeclarationTVA.Envoyee &&
                                 acompteTvaARemplacer.DtAcompte.IsGreaterThanOrEqualTo(System.DateTime.Today))
                            {
                                // The copy keeps the old amount and auto flag, but its state is
                                // reset to not sent (see CreerAcompteGenere).
                                listeAcomptesAEcraser.Add(CreerAcompteGenere(dossierId, declarationTvaId, dateAcompte.Value, montantAcpte.GetValueOrDefault(), acompteTvaARemplacer));
                            }

                            //Cas à ignorer: si l' acompte est déjà hors exercice; alors on ne touche plus à cette acompte

                            //Supprimer cet élément pour ne pas le prendre pour suppression
                            listeAcomptesDossier.Remove(acompteTvaARemplacer);
                        }
                    }
                }//if (dateAcompte.HasValue)
            }

            //Les deux premiers cas sont traité dans la liste de la première tâche et pour le 
            //troisième cas: il faut récupérer s'il reste encore des acomptes_AUTOGENERER existants pour l' exercice en cours
            if (!listeAcomptesDossier.IsNullOrEmpty())
            {
                listeAcomptesSupprimes.AddRange(listeAcomptesDossier.Where(acpte => (acpte.EstGenerationAuto && acpte.DeclTVAId.IsEqual(declarationTvaId))));
            }
        }

        /// <summary>
        /// Builds a new instance instead of changing the existing one. The existing one's Id is
        /// reused so the result replaces it.
        /// </summary>
        private static AcompteTVA CreerAcompteGenere(Guid dossierId, Guid declarationTvaId, DateTime dateAcompte, decimal montantAcpte, AcompteTVA acompteTvaARemplacer)
        {
            var acompte = new AcompteTVA()
            {
                DossierId = dossierId,
                DeclTVAId = declarationTvaId,
                DtAcompte = dateAcompte,
            };

            // When the down-payment is new, it gets a fresh Id, the computed amount, the not-sent
            // state and the auto flag.
            if (acompteTvaARemplacer == null)
            {
                acompte.Id = Guid.NewGuid();
                acompte.MtInitial = montantAcpte;
                acompte.EtatDepotDGFIP = EtatEnvoiDeclarationTVA.NonEnvoyee;
                acompte.EstGenerationAuto = true;
            }
            else
            {
                acompte.Id = acompteTvaARemplacer.Id;
                if (acompteTvaARemplacer.EtatDepotDGFIP == EtatEnvoiDeclarationTVA.NonEnvoyee)
                {
                    acompte.MtInitial = montantAcpte;
                    acompte.EstGenerationAuto = true;
                }
                else
                {
                    // When the existing down-payment has been sent, its amount and auto flag are
                    // kept, and it is set back to not sent so it can be deposited again.
                    acompte.MtInitial = acompteTvaARemplacer.MtInitial;
                    acompte.EstGenerationAuto = acompteTvaARemplacer.EstGenerationAuto;
                    acompte.EtatDepotDGFIP = EtatEnvoiDeclarationTVA.NonEnvoyee;
                }
            }

            return acompte;
        }

        public static bool EstPossibleGenerationAcomptes(FormulaireTVA formulaireTVA)
        {
            // Generation needs at least one form down-payment setting and the form must allow
            // down-payments. Null forms give false.
            return ExisteParametrageFormulaireAcompteTVA(formulaireTVA) && formulaireTVA.AutoriseAcomptes;
        }

        public static bool ExisteParametrageFormulaireAcompteTVA(FormulaireTVA formulaireTVA)
        {
            return formulaireTVA != null && formulaireTVA.ListeFormulaireAcompteTVA != null && formulaireTVA.ListeFormulaireAcompteTVA.Count > 0;
        }

        /// <summary>
        /// Déclaration de TVA en gestion par rapport à une période
        /// </summary>
        /// <param name="declarationTVA">La déclaration de TVA</param>
        /// <returns></returns>
        public static bool EstDeclarationTVAPourGenerationAcomptes(DeclarationTVA declarationTVA)
        {
            // Only a declaration that is in progress is eligible for generation.
            return declarationTVA.EtatDecl == EtatDeclarationTVA.Ouverte;
        }
    }
}
