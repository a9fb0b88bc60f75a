using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.EDI.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Reporting.Rendering;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Manager qui gère les appels aux ServiceCallers liés à la télétrans TVA
    /// </summary>
    public static class TeletransmissionTvaServiceManager
    {
        #region Méthodes publiques

        /// <summary>
        /// Obtient la liste des destinataires renseignés.
        /// </summary>
        /// <param name="declarationTVA">La déclaration concernée par la télétrans</param>
        public static BusinessResult<List<DestinataireEDIInterop>> ObtenirListeDestinataire(DeclarationTVA declarationTVA)
        {
            // Initialise 
            BusinessResult<List<DestinataireEDIInterop>> result = new BusinessResult<List<DestinataireEDIInterop>>();

            // Contrôler les partenaires selon leur paramétrage
            result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.ControlerPartenairesEDIPourGenerationEDITVA(declarationTVA));

            // Recipients are read only when the partner setup passes the check.
            if (result.IsSuccess)
            {
                // Charger la liste des destinataires renseignés
                BusinessResult<List<string>> resultListeDestinataire = ServiceProviderHelper<IDeclarationTVAService>.Instance.ObtenirListeDestinairePourGenerationEDITVA(declarationTVA);
                result.Merge(resultListeDestinataire);

                if (result.IsSuccess)
                {
                    // Affecter à l'entité d'interopérabilité
                    result.Value = AffecterDestinataireEntiteInterop(resultListeDestinataire.Value, TypeGeneration.Declaration);
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode qui affecte les destinataires récupérés avec #ObtenirListeDestinataire
        /// </summary>
        /// <param name="listeDestinataire">La liste des destinataires</param>
        /// <param name="typeGeneration">Le type de génération pour savoir si c'est teletrans de déclaration ou d'acomptes</param>
        public static List<DestinataireEDIInterop> AffecterDestinataireEntiteInterop(IList<string> listeDestinataire, TypeGeneration typeGeneration)
        {
            // Initialise
            List<DestinataireEDIInterop> listeDestinataireInterop = new List<DestinataireEDIInterop>();

            // Si c'est la génération, ajouter tous les destinataires 
            if (typeGeneration == TypeGeneration.Declaration)
            {
                foreach (string typeDest in listeDestinataire)
                {
                    // Recipient names are compared exactly against the TypePartenaire names. The
                    // Vneg partner maps to the tax authority. Unknown names are dropped, so the
                    // list can be empty.
                    if (string.Equals(typeDest, TypePartenaire.DGFIP.ToString()))
                    {
                        listeDestinataireInterop.Add(new DestinataireEDIInterop()
                        {
                            TypeDestinataire = TTeleTransDest.Dgfip
                        });
                    }
                    else if (string.Equals(typeDest, TypeTiers.Client.ToString()))
                    {
                        listeDestinataireInterop.Add(new DestinataireEDIInterop()
                        {
                            TypeDestinataire = TTeleTransDest.Client
                        });
                    }
                }
            }
            else
            {
                // Par défaut, seul DGFIP pour l'acompte
                listeDestinataireInterop.Add(new DestinataireEDIInterop()
                {
                    TypeDestinataire = TTeleTransDest.Dgfip
                });
            }

            return listeDestinataireInterop;
        }

        /// <summary>
        /// Méthode qui fait une télétransmission
        /// </summary>
        /// <param name="declarationTVAId">Identifiant de la déclaration de TVA</param>
        /// <param name="modeCalculDeclarationTVA">Le mode de calcul de la déclaration de TVA</param>
        public static BusinessResult Teletransmettre(Guid declarationTVAId, ModeCalculDeclarationTVA modeCalculDeclarationTVA)
        {
            // Initialise
            BusinessResult result = new BusinessResult();

            // Générer la liste des acomptes TVA à télétransmettre
            result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.GenererListeAcomptesTVA(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, declarationTVAId));

            // Charger la déclaration de TVA
            BusinessResult<DeclarationTVA> resultDeclTVA = null;
            if (result.IsSuccess)
            {
                resultDeclTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, declarationTVAId, NiveauContenuDeclarationTVA.DeclarationTVA | NiveauContenuDeclarationTVA.PeriodeIntracommunautaire);
                result.Merge(resultDeclTVA);
            }

            // A successful load that returns no filing does nothing and still reports success.
            if (result.IsSuccess && resultDeclTVA.Value != null)
            {
                // Si l'état d'envoi de la déclaration est A PREPARER et/ou il y a des acomptes avec un état d'envoi est A PREPARER
                if (resultDeclTVA.Value.EtatEnvoi == EtatEnvoiDeclarationTVA.APreparer
                    || (resultDeclTVA.Value.ListeAcompte.Count > 0 && resultDeclTVA.Value.ListeAcompte.FirstOrDefault(x => x.EtatDepotDGFIP == EtatEnvoiDeclarationTVA.APreparer) != null))
                {
                    // Déclenche la procédure de télétrans
                    // Charger la liste des destinataires renseignés
                    BusinessResult<List<DestinataireEDIInterop>> resultDestinataire = ObtenirListeDestinataire(resultDeclTVA.Value);
                    // Partner checks run before the form is loaded; any failure stops all sending
                    // for this filing.
                    result.Merge(resultDestinataire);

                    // Si contrôle particulier au départ ok, charger le formulaire et contrôler formulaire boxé
                    BusinessResult<FormulaireTVA> resultFormulaireTVA = null;
                    if (result.IsSuccess)
                    {
                        resultFormulaireTVA = new ObjectContext().InstanceFor<FormulaireTVADataProvider>(FormulaireTVADataProvider.Description).DonneFormulaireTVAParCode(resultDeclTVA.Value.FormulaireTVACode);
                        result.Merge(resultFormulaireTVA);
                    }

                    // Vérifier la présence de remb et déclt
                    if (result.IsSuccess && resultFormulaireTVA.Value != null)
                    {
                        // The filing and its refund are sent before the instalments. A failure
                        // here stops the instalments and the final save.
                        result.Merge(TeletransmettreDeclaration(resultDeclTVA.Value, resultDestinataire.Value, resultFormulaireTVA.Value));
                    }

                    // Si liste acomptes, on génère 1 fichier par acompte éligible
                    if (result.IsSuccess && resultDeclTVA.Value.ListeAcompte != null && resultFormulaireTVA.Value != null)
                    {
                        // Each eligible instalment and instalment refund gets its own file.
                        result.Merge(TeletransmettreListeAcomptes(resultDeclTVA.Value, resultDestinataire.Value, resultFormulaireTVA.Value));
                    }

                    // Mettre à jour l'état d'envoi de la déclaration
                    if (result.IsSuccess)
                    {
                        // The filing is saved only after every send has succeeded. A failure after
                        // a successful send leaves the remote state ahead of the stored one.
                        result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.EnregistrerDeclarationTVA(resultDeclTVA.Value, true));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Test si la déclaration a un code etat pour la télétrans
        /// </summary>
        /// <param name="declarationTVA">La déclaration concernée par la télétrans</param>
        /// <param name="listeDestinataireInterop">La liste des destinataires edi</param>
        /// <param name="formulaireTVA">Le formulaire TVA ciblé par la déclaration</param>
        private static BusinessResult TeletransmettreDeclaration(DeclarationTVA declarationTVA, List<DestinataireEDIInterop> listeDestinataireInterop,
            FormulaireTVA formulaireTVA)
        {
            BusinessResult result = new BusinessResult();

            // Generation tva à décaisser
            if (declarationTVA.MontantADecaisser != null
                && declarationTVA.EtatEnvoi == EtatEnvoiDeclarationTVA.APreparer)
            {
                result.Merge(TraiterTeletransmissionDeclaration(declarationTVA, listeDestinataireInterop, formulaireTVA, TypeGeneration.Declaration, false));
            }

            // Generation tva à rembourser
            if (result.IsSuccess
                && declarationTVA.MontantARembourser != null
                && declarationTVA.MontantARembourser > 0
                && declarationTVA.EtatEnvoiRembt == EtatEnvoiDeclarationTVA.APreparer)
            {
                result.Merge(TraiterTeletransmissionDeclaration(declarationTVA, listeDestinataireInterop, formulaireTVA, TypeGeneration.Remboursement,
                    declarationTVA.MontantADecaisser > 0 ? false : true));
            }

            return result;
        }

        /// <summary>
        /// Test si la déclaration a des acomptes pour la télétrans
        /// </summary>
        /// <param name="declarationTVA">La déclaration concernée par la télétrans</param>
        /// <param name="listeDestinataireInterop">La liste des destinataires edi</param>
        /// <param name="formulaireTVA">Le formulaire TVA ciblé par la déclaration</param>
        private static BusinessResult TeletransmettreListeAcomptes(DeclarationTVA declarationTVA, List<DestinataireEDIInterop> listeDestinataireInterop,
            FormulaireTVA formulaireTVA)
        {
            BusinessResult result = new BusinessResult();

            foreach (AcompteTVA acompteTVA in declarationTVA.ListeAcompte)
            {
                //Generation Acompte => Cas 1er acompte
                if (acompteTVA.MtAPayer.HasValue
                    && acompteTVA.EtatDepotDGFIP == EtatEnvoiDeclarationTVA.APreparer
                    && TeletransmissionRules.EstPossibleSelectionnerAcompteSelonDate(acompteTVA.DtAcompte))
                {
                    result.Merge(TraiterTeletransmissionAcompte(declarationTVA, acompteTVA, listeDestinataireInterop, formulaireTVA, TypeGeneration.Acompte, false));
                }

                // Generation tva à rembourser
                if (acompteTVA.RembTVAImmos != null
                    && acompteTVA.EtatDepotRembDGFIP == EtatEnvoiDeclarationTVA.APreparer)
                {
                    result.Merge(TraiterTeletransmissionAcompte(declarationTVA, acompteTVA, listeDestinataireInterop, formulaireTVA, TypeGeneration.Remboursement,
                        acompteTVA.MtAPayer > 0 ? false : true));
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode qui fait la préparation pour une téletransmission interop 
        /// </summary>
        /// <param name="declarationTVA">La déclaration</param>
        /// <param name="listeDestinataireInterop">La liste des destinataires interop</param>
        /// <param name="formulaireTVA">Le formulaire ciblé par la déclaration</param>
        /// <param name="typeGeneration">Le type de génération</param>
        private static BusinessResult<TeletransmissionInterop> PreparerTeletransmissionDeclaration(DeclarationTVA declarationTVA, 
            List<DestinataireEDIInterop> listeDestinataireInterop, FormulaireTVA formulaireTVA, TypeGeneration typeGeneration)
        {
            // Initialise
            BusinessResult<TeletransmissionInterop> result = new BusinessResult<TeletransmissionInterop>();
            bool estEnvoiEdiSansRglt = false;
            decimal? montantAVerser = null;
            int nbCompteBancaire = 0;
            string codeEtat = string.Empty;
            Guid? cptBancaireRemboursement = null;

            // Contrôler si l'état de la déclaration est éligible pour télétransmission
            result.Merge(TeletransmissionRules.VerifierPossibiliteTeletransDeclSelonEtat(declarationTVA.EtatDecl));

            // 1er contrôle ##Déclaration n'est pas à détailler ###Liste comptes bancaires non renseignée
            if (result.IsSuccess)
            {
                estEnvoiEdiSansRglt = declarationTVA.EstEnvoiEdiSansRglt;
                // A filing uses the amount to pay and its list of accounts. A refund uses the
                // refund amount and counts its single refund account as 1 or 0.
                montantAVerser = typeGeneration == TypeGeneration.Declaration ? declarationTVA.MontantADecaisser : declarationTVA.MontantARembourser;
                if (typeGeneration == TypeGeneration.Declaration)
                {
                    nbCompteBancaire = declarationTVA.ListeCptBancaires != null ? declarationTVA.ListeCptBancaires.Count : 0;
                }
                else
                {
                    nbCompteBancaire = declarationTVA.CptBancaireRemboursement != null ? 1 : 0;
                    cptBancaireRemboursement = declarationTVA.CptBancaireRemboursement;

                }
                // A refund uses CodeInterneRembt when it is set. When it is blank, it falls back
                // to the filing's CodeEtat.
                codeEtat = typeGeneration == TypeGeneration.Declaration ? formulaireTVA.CodeEtat : (string.IsNullOrWhiteSpace(formulaireTVA.CodeInterneRembt) ?
                    formulaireTVA.CodeEtat : formulaireTVA.CodeInterneRembt);
            }

            if (result.IsSuccess)
            {
                // A null amount is checked as 0 for the bank account rule.
                result.Merge(TeletransmissionRules.ControlerPresenceCompteBancaire(estEnvoiEdiSansRglt, montantAVerser ?? 0m, nbCompteBancaire));
            }

            // 2nd contrôle Compte banque de remboursement
            if (result.IsSuccess && typeGeneration == TypeGeneration.Remboursement)
            {
                // For refunds only, the refund account is also required for the amount.
                result.Merge(TeletransmissionRules.ControlerPresenceCompteBancaireRemboursement(montantAVerser, cptBancaireRemboursement));
            }

            // Construire l'entité d'interopérabilité
            if (result.IsSuccess)
            {
                TeletransmissionInterop teletransmissionInterop = new TeletransmissionInterop()
                {
                    CodeEtat = codeEtat,
                    CodeSociete = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                    DateDebutPeriode = declarationTVA.DateDebutDeclaration,
                    DateEntitePrincipale = declarationTVA.DateDeclaration,
                    DateFinPeriode = declarationTVA.DateDeclaration,
                    DateInstance = declarationTVA.DateDeclaration,
                    ListeDestinataires = listeDestinataireInterop,
                    TypeFormat = TTeleTransFormat.Ofxv1,
                    EstDmdeTravaux = true
                };

                result.Value = teletransmissionInterop;
            }

            return result;
        }

        /// <summary>
        /// Méthode qui fait la préparation pour une téletransmission interop 
        /// </summary>
        /// <param name="declarationTVA">La déclaration</param>
        /// <param name="acompteTVA">L'acompte concerné par le fichier edi</param>
        /// <param name="listeDestinataireInterop">La liste des destinataires interop</param>
        /// <param name="formulaireTVA">Le formulaire ciblé par la déclaration</param>
        /// <param name="typeGeneration">Le type de génération declaration/remboursement de l'acompte</param>
        private static BusinessResult<TeletransmissionInterop> PreparerTeletransmissionAcompte(DeclarationTVA declarationTVA, AcompteTVA acompteTVA, 
            List<DestinataireEDIInterop> listeDestinataireInterop, FormulaireTVA formulaireTVA, TypeGeneration typeGeneration)
        {
            // Initialise
            BusinessResult<TeletransmissionInterop> result = new BusinessResult<TeletransmissionInterop>();
            bool estEnvoiEdiSansRglt = false;
            decimal? montantAVerser = null;
            int nbCompteBancaire = 0;
            string codeEtat = string.Empty;
            Guid? cptBancaireRemboursement = null;

            // Contrôler si l'état de la déclaration est éligible pour télétransmission
            result.Merge(TeletransmissionRules.VerifierPossibiliteTeletransAcompteSelonEtat(declarationTVA.EtatDecl));

            // 1er contrôle #Déclaration n'est pas à détailler #Liste comptes bancaires renseignée
            if (result.IsSuccess)
            {
                estEnvoiEdiSansRglt = acompteTVA.EstEnvoiEdiSansRglt;
                // An instalment uses MtAPayer and its account list. An instalment refund uses
                // RembTVAImmos and its single refund account.
                montantAVerser = typeGeneration == TypeGeneration.Acompte ? acompteTVA.MtAPayer : acompteTVA.RembTVAImmos;
                if (typeGeneration == TypeGeneration.Acompte)
                {
                    nbCompteBancaire = acompteTVA.ListeCptBancaires != null ? acompteTVA.ListeCptBancaires.Count : 0;
                    codeEtat = formulaireTVA.CodeEtatAcompte;
                }
                else
                {
                    nbCompteBancaire = acompteTVA.CptBancaireRemboursement != null ? 1 : 0;
                    cptBancaireRemboursement = acompteTVA.CptBancaireRemboursement;
                    // Instalment refunds have no fallback code, unlike filing refunds.
                    codeEtat = formulaireTVA.CodeInterneRembtAcompte;
                }

            }

            if (result.IsSuccess)
            {
                result.Merge(TeletransmissionRules.ControlerPresenceCompteBancaire(estEnvoiEdiSansRglt, montantAVerser ?? 0m, nbCompteBancaire));
            }

            // 2nd contrôle Compte banque de remboursement
            if (result.IsSuccess && typeGeneration == TypeGeneration.Remboursement)
            {
                result.Merge(TeletransmissionRules.ControlerPresenceCompteBancaireRemboursement(montantAVerser, cptBancaireRemboursement));
            }

            // Construire l'entité d'interopérabilité
            if (result.IsSuccess)
            {
                TeletransmissionInterop teletransmissionInterop = new TeletransmissionInterop()
                {
                    CodeEtat = codeEtat,
                    CodeSociete = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                    DateDebutPeriode = declarationTVA.DateDebutDeclaration,
                    DateEntitePrincipale = declarationTVA.DateDeclaration,
                    DateFinPeriode = acompteTVA.DtAcompte,
                    DateInstance = acompteTVA.DtAcompte,
                    ListeDestinataires = listeDestinataireInterop,
                    TypeFormat = TTeleTransFormat.Ofxv1,
                    EstDmdeTravaux = true
                };

                result.Value = teletransmissionInterop;
            }

            return result;
        }

        /// <summary>
        /// Test si la déclaration a un code etat pour la télétrans
        /// </summary>
        /// <param name="declarationTVA">La déclaration concernée par la télétrans</param>
        /// <param name="listeDestInterop">La liste des destinataires edi</param>
        /// <param name="formulaireTVA">Le formulaire TVA ciblé par la déclaration</param>
        /// <param name="typeGeneration">Le type de génération declaration/remboursement de l'acompte</param>
        /// <param name="estRemboursementSeul">Si uniquement remboursement il faut mettre à jour l'état declaration</param>
        public static BusinessResult TraiterTeletransmissionDeclaration(DeclarationTVA declarationTVA, List<DestinataireEDIInterop> listeDestInterop,
            FormulaireTVA formulaireTVA, TypeGeneration typeGeneration, bool estRemboursementSeul)
        {
            BusinessResult result = new BusinessResult();

            // Préparation teletrans
            BusinessResult<TeletransmissionInterop> resultPreparation = PreparerTeletransmissionDeclaration(declarationTVA, listeDestInterop, formulaireTVA, typeGeneration);
            result.Merge(resultPreparation);

            if (result.IsSuccess)
            {
                // Teletrans
                result.Merge(TeletransmettreDeclaration(declarationTVA, typeGeneration, resultPreparation.Value, estRemboursementSeul));
            }

            // Editions etats si teletrans réussi
            if (result.IsSuccess)
            {
                result.Merge(Editer(declarationTVA,
                    typeGeneration == TypeGeneration.Declaration ? formulaireTVA.CodeEtat : formulaireTVA.CodeInterneRembt, declarationTVA.DateDeclaration, typeGeneration));
            }

            return result;
        }

        /// <summary>
        /// Test si la déclaration a des acomptes pour la télétrans
        /// </summary>
        /// <param name="declarationTVA">La déclaration concernée par la télétrans</param>
        /// <param name="acompteTVA">L'acompte concernant l'EDI</param>
        /// <param name="listeDestInterop">La liste des destinataires edi</param>
        /// <param name="formulaireTVA">Le formulaire TVA ciblé par la déclaration</param>
        /// <param name="typeGeneration">Le type de génération declaration/remboursement de l'acompte</param>
        /// <param name="estRemboursementSeul">Si uniquement remboursement il faut mettre à jour l'état acompte</param>
        public static BusinessResult TraiterTeletransmissionAcompte(DeclarationTVA declarationTVA, AcompteTVA acompteTVA, List<DestinataireEDIInterop> listeDestInterop,
            FormulaireTVA formulaireTVA, TypeGeneration typeGeneration, bool estRemboursementSeul)
        {
            BusinessResult result = new BusinessResult();

            // Prépatation teletrans
            BusinessResult<TeletransmissionInterop> resultPreparation =
                PreparerTeletransmissionAcompte(declarationTVA, acompteTVA, listeDestInterop, formulaireTVA, typeGeneration);
            // The preparation follows typeGeneration, so the state code and amount come from the
            // matching branch of PreparerTeletransmissionAcompte.
            result.Merge(resultPreparation);

            if (result.IsSuccess)
            {
                // The send follows typeGeneration, so on success it sets the matching state and
                // date.
                result.Merge(TeletransmettreAcompte(acompteTVA, typeGeneration, resultPreparation.Value, estRemboursementSeul));
            }

            // Editions etats si teletrans réussi
            if (result.IsSuccess)
            {
                // The report code still follows typeGeneration (CodeEtatAcompte or
                // CodeInterneRembtAcompte), but the report type is always instalments
                // (TypeEtat.AcomptesTVA).
                result.Merge(Editer(declarationTVA, typeGeneration == TypeGeneration.Acompte ? formulaireTVA.CodeEtatAcompte : formulaireTVA.CodeInterneRembtAcompte,
                    acompteTVA.DtAcompte, TypeGeneration.Acompte));
            }

            return result;
        }

        #region Méthodes auxilliaires génériques
        /// <summary>
        /// Méthode qui fait une télétransmission de déclaration
        /// </summary>
        /// <param name="declarationTva">La déclaration de TVA</param>
        /// <param name="typeGeneration">Le type de génération</param>
        /// <param name="teletransmissionInterop">L'Entité d'interopérabilité contenant les infos pour l'EDI</param>
        /// <param name="estRemboursementSeul">Si uniquement remboursement il faut mettre à jour l'état declaration</param>
        public static BusinessResult TeletransmettreDeclaration(DeclarationTVA declarationTva, TypeGeneration typeGeneration, TeletransmissionInterop teletransmissionInterop, bool estRemboursementSeul)
        {
            // Initialise
            BusinessResult result = new BusinessResult();

            // Call webservices
            using (EdiTvaInteropServiceSender sender = new EdiTvaInteropServiceSender())
            {
                // The sender is disposed before any state change. Local dates and states change
                // only after a successful send.
                result.Merge(sender.LancerTeletransmissionInterop(teletransmissionInterop));
            }

            if (result.IsSuccess)
            {
                // Mise à jour de la déclaration de TVA par Service
                if (typeGeneration == TypeGeneration.Remboursement)
                {
                    // A refund send always stamps the refund state and date.
                    declarationTva.DtGenerationRembt = DateTime.Today;
                    declarationTva.EtatEnvoiRembt = EtatEnvoiDeclarationTVA.Envoyee;

                    // It updates the main filing state too, but only when no separate filing file
                    // is produced.
                    if (estRemboursementSeul)
                    {
                        declarationTva.EtatEnvoi = EtatEnvoiDeclarationTVA.Envoyee;
                        declarationTva.DtGeneration = DateTime.Today;
                    }
                }
                else
                {
                    declarationTva.EtatEnvoi = EtatEnvoiDeclarationTVA.Envoyee;
                    declarationTva.DtGeneration = DateTime.Today;
                }

                // Mettre à jour l'état d'envoi de la déclaration
                result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.MettreAJourDonneesParametreesApresGenerationEDI(declarationTva, typeGeneration, estRemboursementSeul));
            }

            return result;
        }

        /// <summary>
        /// Méthode qui fait une télétransmission d'acompte
        /// </summary>
        /// <param name="acompteTva">L'acompte de TVA</param>
        /// <param name="typeGeneration">Le type de génération</param>
        /// <param name="teletransmissionInterop">L'Entité d'interopérabilité contenant les infos pour l'EDI</param>
        /// <param name="estRemboursementSeul">Si uniquement remboursement il faut mettre à jour l'état acompte</param>
        public static BusinessResult TeletransmettreAcompte(AcompteTVA acompteTva, TypeGeneration typeGeneration, TeletransmissionInterop teletransmissionInterop, bool estRemboursementSeul)
        {
            // Initialise
            BusinessResult result = new BusinessResult();

            // Call webservices
            using (EdiTvaInteropServiceSender sender = new EdiTvaInteropServiceSender())
            {
                result.Merge(sender.LancerTeletransmissionInterop(teletransmissionInterop));
            }

            if (result.IsSuccess)
            {
                // Mise à jour de la déclaration de TVA par Service
                if (typeGeneration == TypeGeneration.Remboursement)
                {
                    // The refund and instalment states are kept separately on each instalment.
                    acompteTva.DtEnvoiRembt = DateTime.Today;
                    acompteTva.EtatDepotRembDGFIP = EtatEnvoiDeclarationTVA.Envoyee;
                }
                else
                {
                    acompteTva.EtatDepotDGFIP = EtatEnvoiDeclarationTVA.Envoyee;
                    acompteTva.DtEnvoi = DateTime.Today;
                }

                // estRemboursementSeul is passed to the service, but this method does not use it
                // locally.
                result.Merge(ServiceProviderHelper<IDeclarationTVAService>.Instance.MettreAJourDonneesParametreesAcompteApresGenerationEDI(acompteTva, typeGeneration, estRemboursementSeul));
            }

            return result;
        }

        /// <summary>
        /// Méthode qui supprime le fichier d'un état EDI
        /// </summary>
        /// <param name="ligneAnnulee">La ligne d'état annulée</param>
        /// <param name="declarationTVA">La declaration TVA concernée</param>
        public static BusinessResult SupprimerFichierEdi(LigneTransfertEDIUI ligneAnnulee, DeclarationTVA declarationTVA)
        {
            BusinessResult result = new BusinessResult();

            // Récupérer la liste des destinataires pour la suppression EDI
            BusinessResult<List<DestinataireEDIInterop>> resultDestinataire = ObtenirListeDestinataire(declarationTVA);
            result.Merge(resultDestinataire);

            // An empty recipient list skips the withdrawal and still returns success.
            if (result.IsSuccess && EnumerableHelper.IsNotNullOrEmpty(resultDestinataire.Value))
            {
                TeletransmissionInterop teletransmissionInterop = new TeletransmissionInterop()
                {
                    CodeEtat = ligneAnnulee.CodeEtat,
                    CodeSociete = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                    DateDebutPeriode = declarationTVA.DateDebutDeclaration,
                    DateEntitePrincipale = declarationTVA.DateDeclaration,
                    EstDmdeTravaux = false,
                    TypeFormat = TTeleTransFormat.Ofxv1
                };

                // A Remboursement line with the declaration's Id is a filing refund; with another
                // Id it is matched against the instalments in the branch below.
                bool isRemboursement = ligneAnnulee.TypeLigne.Equals(TypeGeneration.Remboursement)
                    && object.Equals(ligneAnnulee.Id, declarationTVA.Id);
                // Filing lines take their period end and instance date from the filing date. Only
                // a filing withdrawal goes to every recipient; a refund withdrawal goes to the tax
                // authority only.
                if (ligneAnnulee.TypeLigne.Equals(TypeGeneration.Declaration) || isRemboursement)
                {
                    teletransmissionInterop.DateFinPeriode = declarationTVA.DateDeclaration;
                    teletransmissionInterop.DateInstance = declarationTVA.DateDeclaration;

                    if (ligneAnnulee.TypeLigne.Equals(TypeGeneration.Declaration))
                    {
                        // Tous les destinataires
                        teletransmissionInterop.ListeDestinataires = resultDestinataire.Value;
                    }
                    else
                    {
                        // DGFIP uniquement
                        teletransmissionInterop.ListeDestinataires = new List<DestinataireEDIInterop>()
                        {
                            new DestinataireEDIInterop()
                            {
                                TypeDestinataire = TTeleTransDest.Dgfip
                            }
                        };
                    }
                }
                else if (ligneAnnulee.TypeLigne.Equals(TypeGeneration.Acompte) || ligneAnnulee.TypeLigne.Equals(TypeGeneration.Remboursement))
                {
                    // Filtrer les acomptes par l'Id contenu dans la ligne annulée
                    AcompteTVA acompteTVA = declarationTVA.ListeAcompte.FirstOrDefault(a => object.Equals(a.Id, ligneAnnulee.Id));

                    if (acompteTVA != null)
                    {
                        teletransmissionInterop.DateFinPeriode = acompteTVA.DtAcompte;
                        teletransmissionInterop.DateInstance = acompteTVA.DtAcompte;

                        // DGFIP uniquement
                        teletransmissionInterop.ListeDestinataires = new List<DestinataireEDIInterop>()
                            {
                                new DestinataireEDIInterop()
                                {
                                    TypeDestinataire = TTeleTransDest.Dgfip
                                }
                            };
                    }
                }

                // Call webservices
                result.Merge(new EdiTvaInteropServiceSender().SuprrimerFichierEdiInterop(teletransmissionInterop));
            }

            return result;
        }
        #endregion

        #region Méthodes auxilliaires editions TVA
        /// <summary>
        /// Méthode qui charge le paramétrage BATCH des éditions
        /// </summary>
        /// <param name="declarationTVA">La declaration TVA concernée</param>
        /// <param name="codeEtat">Le code de l'état de l'impression</param>
        /// <param name="dateEntite">La date de l'entite dans la télétransmission</param>
        /// <param name="typeGeneration">Le type de génération</param>
        public static BusinessResult Editer(DeclarationTVA declarationTVA, string codeEtat, DateTime dateEntite, TypeGeneration typeGeneration)
        {
            BusinessResult result = new BusinessResult();

            List<string> listeCode = new List<string>();
            listeCode.Add("TELETRANSEDITIONQUAL");

            BusinessResult<List<CParac>> resultCparac = ServiceProviderHelper<ICParacService>.Instance.ChargerListeCparac(listeCode);

            result.Merge(resultCparac);

            // If the load fails or the parameter list is empty, no report is produced. A load
            // failure is merged into the result, but an empty list leaves it successful.
            if (resultCparac.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultCparac.Value))
            {
                CParac cparacEditionQual = resultCparac.Value.FirstOrDefault(cparac => string.Equals(cparac.Code, "TELETRANSEDITIONQUAL", StringComparison.Ordinal));

                QualiteImpression? qualiteImpression = QualiteImpression.Brouillon;
                TypeExportationEdition typeExportationEdition = TypeExportationEdition.Export;
                StockageEdition stockageEdition = StockageEdition.SansStockage;

                // The defaults (draft quality, export, no storage) apply when the parameter row or
                // its Va1 value is missing.
                if (cparacEditionQual != null && cparacEditionQual.Va1 != null)
                {
                    string valeurQualite = cparacEditionQual.Va1;
                    // The single configured code sets the print quality through
                    // MigrerQualiteImpression. An unrecognised code falls back to the default
                    // QualiteImpression value rather than to Brouillon.
                    qualiteImpression = EtatRules.MigrerQualiteImpression(valeurQualite).GetValueOrDefault();

                    // The same code also picks the output: "in" prints, "xm" mails, "rt" prints
                    // and mails. "re", "rg" and "rp" keep the export type but choose a storage
                    // mode. Any other value keeps Export with no storage.
                    if (string.Equals(valeurQualite, "in", StringComparison.Ordinal))
                    {
                        typeExportationEdition = TypeExportationEdition.Impression;
                    }
                    else if (string.Equals(valeurQualite, "re", StringComparison.Ordinal))
                    {
                        stockageEdition = StockageEdition.SousRéférence;
                    }
                    else if (string.Equals(valeurQualite, "rg", StringComparison.Ordinal))
                    {
                        stockageEdition = StockageEdition.Global;
                    }
                    else if (string.Equals(valeurQualite, "rp", StringComparison.Ordinal))
                    {
                        stockageEdition = StockageEdition.PréRéférence;
                    }
                    else if (string.Equals(valeurQualite, "xm", StringComparison.Ordinal))
                    {
                        typeExportationEdition = TypeExportationEdition.ExportMail;
                    }
                    else if (string.Equals(valeurQualite, "rt", StringComparison.Ordinal))
                    {
                        typeExportationEdition = TypeExportationEdition.ImpressionExportMail;
                    }
                }

                // EditerInternal merges its outcome into result, so a report failure makes the
                // whole send report a failure even though the file has already gone out.
                EditerInternal(declarationTVA, codeEtat, dateEntite, typeGeneration, result, 
                    qualiteImpression.GetValueOrDefault(), typeExportationEdition, stockageEdition);
            }

            return result;
        }

        /// <summary>
        /// Méthode qui charge le paramétrage BATCH des éditions
        /// </summary>
        /// <param name="declarationTVA">La declaration TVA concernée</param>
        /// <param name="codeEtat">Le code de l'état de l'impression</param>
        /// <param name="dateEntite">La date de l'entite dans la télétransmission</param>
        /// <param name="typeGeneration">Le type de génération</param>
        /// <param name="brRetour">Le businessResult pour fusion</param>
        /// <param name="qualiteImpression">La qualité de l'impression</param>
        /// <param name="typeExportationEdition">Le type d'exportation de l'impression</param>
        /// <param name="stockageEdition">Le type de stockage de l'impression</param>
        private static void EditerInternal(DeclarationTVA declarationTVA, string codeEtat, DateTime dateEntite, TypeGeneration typeGeneration, 
            BusinessResult brRetour,  QualiteImpression qualiteImpression, TypeExportationEdition typeExportationEdition, 
            StockageEdition stockageEdition)
        {
            // A TypeGeneration outside these three cases produces no report and adds nothing to
            // brRetour.
            switch (typeGeneration)
            {
                case TypeGeneration.Declaration:
                    // Déclarations
                    brRetour.Merge(lancerVisualisation(declarationTVA, codeEtat, dateEntite, TypeEtat.DeclarationTVA, qualiteImpression, typeExportationEdition, 
                        stockageEdition));
                    break;
                case TypeGeneration.Remboursement:
                    // Remboursements
                    brRetour.Merge(lancerVisualisation(declarationTVA, codeEtat, declarationTVA.DateDeclaration, TypeEtat.DeclarationTVA, qualiteImpression, 
                        typeExportationEdition, stockageEdition));
                    break;
                case TypeGeneration.Acompte:
                    // Acomptes
                    brRetour.Merge(lancerVisualisation(declarationTVA, codeEtat, dateEntite, TypeEtat.AcomptesTVA, qualiteImpression, typeExportationEdition, 
                        stockageEdition));
                    break;
            }
        }

        /// <summary>
        /// Méthode qui génère l'exportation des états liées aux télétransmissions TVA
        /// </summary>
        /// <param name="declarationTva">La déclaration TVA</param>
        /// <param name="codeEtat">Code état de l'impression</param>
        /// <param name="date">Date de l'entité principale</param>
        /// <param name="typeEtat">Type de l'état concernée</param>
        /// <param name="qualiteImpression">Qualité d'impression</param>
        /// <param name="typeExportationEdition">Type d'exportation de l'impression</param>
        /// <param name="stockageEdition">Type de stockage de l'impression</param>
        private static BusinessResult lancerVisualisation(DeclarationTVA declarationTva, string codeEtat, DateTime date, TypeEtat typeEtat, QualiteImpression qualiteImpression, 
            TypeExportationEdition typeExportationEdition, StockageEdition stockageEdition)
        {
            // Initialise
            BusinessResult brRetour = new BusinessResult();
            MoteurEditionCompta moteurEditionCompta = new MoteurEditionCompta();

            FournisseurEditionsEtatEtFormes fournisseurEtatEditionEtFormes = new FournisseurEditionsEtatEtFormes();
            moteurEditionCompta.FournisseurEditionsEtatEtFormes = fournisseurEtatEditionEtFormes;
            moteurEditionCompta.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;

            // Charger période fiscale pour la date de l'entité
            BusinessResult<Exercice> resultExercice = new ObjectContext().InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(new FiltreExercice()
            {
                DossierId = declarationTva.DossierId
            }, declarationTva.DateDeclaration);

            brRetour.Merge(resultExercice);

            // Without a matching fiscal year, no criteria are set, but the filters and report
            // loading still go ahead.
            if (brRetour.IsSuccess && resultExercice.Value != null)
            {
                // Paramétrer critères édition ou 01/01 - 31/12 N
                CriteresEditionTVA criteresEditionTVA = new CriteresEditionTVA()
                {
                    EstEditionDetaillee = false,
                    EstANouveauExclu = declarationTva.EstANouveauxExclus,
                    ExerciceDeclTVAId = resultExercice.Value.Id,
                    ListeIdTVA = new List<Guid>()
                };

                moteurEditionCompta.Criteres = criteresEditionTVA;
            }

            moteurEditionCompta.Filtres = new FiltresEdition();
            moteurEditionCompta.Filtres.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            moteurEditionCompta.Filtres.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            // Start and end are the same day, so the report covers a single date: the filing or
            // instalment date.
            moteurEditionCompta.Filtres.DateDebutN = date;
            moteurEditionCompta.Filtres.DateFinN = date;

            ContexteTravail contexteTravail = MoteurEditionComptaRules.TransformerFiltresEditionEnContexteTravail(moteurEditionCompta.Filtres, null);

            BusinessResult<UtiliserValeursClient> utiliserValeursClient = UtiliserValeursClient.Creer(contexteTravail);
            brRetour.Merge(utiliserValeursClient);

            if (brRetour.IsSuccess)
            {
                // Plus qu'un seul état à chercher
                EtatQuery etatQuery = EditionsUIRules.DeterminerEtatQuery(typeEtat, ClasseEcritureEtat.Aucune, contexteTravail, null, true);
                // Inactive reports are included, so a report code can be found even when it is
                // switched off in the report setup.
                etatQuery.UniquementEtatActif = false;

                // Charger l'état
                BusinessResult<IEnumerable<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat>> resultEnumEtat = new ObjectContext().InstanceFor<EtatEditionQueryDataProvider>(
                            EtatEditionQueryDataProvider.Description).ChargerListeEtatParQuery(etatQuery, utiliserValeursClient.Value, true);

                brRetour.Merge(resultEnumEtat);

                if (brRetour.IsSuccess)
                {
                    // Matching on the code is exact and case-sensitive. The first report with that
                    // code is used.
                    Etat etat = resultEnumEtat.Value.FirstOrDefault(et => string.Equals(et.Code, codeEtat));
                    fournisseurEtatEditionEtFormes.Etat = etat;

                    // Charger la /les formes adaptées
                    BusinessResult<IEnumerable<EtatForme>> resultEtatForme = null;
                    if (etat != null)
                    {
                        EtatFormeQuery etatFormeQuery = EditionsUIRules.DeterminerEtatFormeQuery(EditionsRules.DonnerIdentifiantEtat(etat), etat.Version.NumeroVersion, contexteTravail, null, true);
                        resultEtatForme = new ObjectContext().InstanceFor<EtatFormeQueryDataProvider>(
                                EtatFormeQueryDataProvider.Description).ChargerListeEtatFormeParQuery(etatFormeQuery, utiliserValeursClient.Value);

                        brRetour.Merge(resultEtatForme);
                    }

                    if (brRetour.IsSuccess && resultEtatForme != null)
                    {
                        // On ajoute alors les formes dans le fournisseur d'édition
                        fournisseurEtatEditionEtFormes.EtatFormes = resultEtatForme.Value.ToList();

                        // Paramétrer les autres éléments de l’édition (copies PDF, qualité, etc…)
                        moteurEditionCompta.ParametresRendu = new ParametresRenduEdition()
                        {
                            CopiePDF = false,
                            NbCopie = 1,
                            Qualite = qualiteImpression
                        };
                        // Printing goes to the Windows default print queue of the local machine.
                        moteurEditionCompta.PrinterSettings = new PrinterSettings()
                        {
                            PrintQueue = LocalPrintServer.GetDefaultPrintQueue()
                        };

                        moteurEditionCompta.ParametresExportation = new ParametresExportationEdition()
                        {
                            TypeExportation = typeExportationEdition,
                            EstParamArchivagePDFValide = true,
                            EstParamPublicationPDFValide = true,
                            Stockage = stockageEdition,
                            EstDestinataireParDefautVide = true
                        };

                        // Editer
                        brRetour.Merge(moteurEditionCompta.Exporter());
                    }
                }
            }

            return brRetour;
        }
        #endregion

        #endregion
    }
}
