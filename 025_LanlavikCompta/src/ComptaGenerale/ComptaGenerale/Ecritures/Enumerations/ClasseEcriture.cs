namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Classe d'une écriture ou d'un journal (codes Delphi : fi, ge, mi, ly).
    /// </summary>
    public enum ClasseEcriture
    {
        /// <summary>
        /// Classe non définie.
        /// </summary>
        NonDefinie,

        /// <summary>
        /// Ecriture normale.
        /// </summary>
        Normale,

        /// <summary>
        /// Comptabilité fiscale (code "fi").
        /// </summary>
        Fiscale,

        /// <summary>
        /// Comptabilité de gestion (code "ge").
        /// </summary>
        Gestion,

        /// <summary>
        /// Fiscale et gestion (code "mi").
        /// </summary>
        Mixte,

        /// <summary>
        /// Analytique (code "ly").
        /// </summary>
        Analytique,

        /// <summary>
        /// Extra-comptable.
        /// </summary>
        Extracomptable,

        /// <summary>
        /// Simulation.
        /// </summary>
        Simulation,

        /// <summary>
        /// Situation.
        /// </summary>
        Situation,

        /// <summary>
        /// A nouveaux.
        /// </summary>
        AN,

        /// <summary>
        /// Toutes les classes (filtre).
        /// </summary>
        Toutes,

        /// <summary>
        /// Ecriture matérielle (échange V1).
        /// </summary>
        Materielle,

        /// <summary>
        /// Changement de contrôle de gestion (échange V1).
        /// </summary>
        ChangementControleDeGestion,

        /// <summary>
        /// Changement organique de gestion (échange V1).
        /// </summary>
        ChangementOrganiqueDeGestion,

        /// <summary>
        /// Journal certifié.
        /// </summary>
        Certifie,

        /// <summary>
        /// Journal ouvert.
        /// </summary>
        Ouvert,

        /// <summary>
        /// Journal au taux de la devise.
        /// </summary>
        TauxDevise,

        /// <summary>
        /// Mouvement de tiers.
        /// </summary>
        Tiers,

        /// <summary>
        /// Journal d'achat.
        /// </summary>
        Achat,

        /// <summary>
        /// Journal de vente.
        /// </summary>
        Vente,

        /// <summary>
        /// Journal de débit.
        /// </summary>
        Debit,

        /// <summary>
        /// Journal de crédit.
        /// </summary>
        Credit,

        /// <summary>
        /// Mouvement de TVA.
        /// </summary>
        TVA,

        /// <summary>
        /// Mouvement complet.
        /// </summary>
        Complete,

        /// <summary>
        /// Ecriture extournable.
        /// </summary>
        Extournable,

        /// <summary>
        /// Journal simple (balance sur tous les mouvements).
        /// </summary>
        Simple,

        /// <summary>
        /// Journal mensuel (balance sans la TVA).
        /// </summary>
        Mensuelle,

        /// <summary>
        /// Journal matriciel (balance sur tous les mouvements).
        /// </summary>
        Matrix,

        /// <summary>
        /// Journal collectif mensuel (balance sur les périodes autorisées).
        /// </summary>
        CollectifMensuelle,

        /// <summary>
        /// Opérations diverses d'à nouveaux.
        /// </summary>
        ODA,

        /// <summary>
        /// Ecritures hors bilan (toujours retenues par les éditions).
        /// </summary>
        Hors_Bilan,

        /// <summary>
        /// Ecritures passées (codes Delphi "fi" et "fy" des éditions).
        /// </summary>
        Passée,

        /// <summary>
        /// Ecritures globales (codes Delphi "ge" et "gy" des éditions).
        /// </summary>
        Globales,

        /// <summary>
        /// Ecritures futures (codes Delphi "fy" et "gy" des éditions).
        /// </summary>
        Future,

        /// <summary>
        /// Ecritures prévisionnelles.
        /// </summary>
        Previsionnelle,

        /// <summary>
        /// Classe d'écriture A de l'état (ClasseEcritureEtat.A).
        /// </summary>
        A,

        /// <summary>
        /// Classe d'écriture N de l'état (ClasseEcritureEtat.N).
        /// </summary>
        N,

        /// <summary>
        /// Classe d'écriture R de l'état (ClasseEcritureEtat.R).
        /// </summary>
        R,

        /// <summary>
        /// Ecritures d'opération.
        /// </summary>
        Operation,

        /// <summary>
        /// Ecritures de saisie.
        /// </summary>
        Saisie,

        /// <summary>
        /// Ecritures récapitulatives.
        /// </summary>
        Recapitulative,

        /// <summary>
        /// Ecritures de solde.
        /// </summary>
        Solde,

        /// <summary>
        /// Ecritures de report à nouveau (RUAN).
        /// </summary>
        RUAN,

        /// <summary>
        /// Ecritures en attente.
        /// </summary>
        EcrituresEnAttente,

        /// <summary>
        /// Ecritures de règlement.
        /// </summary>
        Reglement,

        /// <summary>
        /// Ecritures de fermeture.
        /// </summary>
        Fermeture,

        /// <summary>
        /// Ecritures de synthèse.
        /// </summary>
        Synthese,

        /// <summary>
        /// Écriture de remise de chèques CFONB
        /// </summary>
        AChequesCFONB,

        /// <summary>
        /// Écriture lettrée à lettre
        /// </summary>
        LettreALettre,

        /// <summary>
        /// Écriture mise en instance
        /// </summary>
        MiseEnInstance,

        /// <summary>
        /// Autre écriture
        /// </summary>
        Autre,

        /// <summary>
        /// Mouvement libre de stock
        /// </summary>
        MouvementLibreStock,

        /// <summary>
        /// Écriture prioritaire
        /// </summary>
        Prioritaire,

        /// <summary>
        /// Classe commune (ne peut pas être choisie comme classe d'écriture).
        /// </summary>
        Commune,

        /// <summary>
        /// Ecritures de virement.
        /// </summary>
        Virement,

        /// <summary>
        /// Ecritures de virement IBAN.
        /// </summary>
        VirementIBAN,

        /// <summary>
        /// Ecritures statistiques.
        /// </summary>
        Statistique,

        /// <summary>
        /// Ecritures d'extourne.
        /// </summary>
        Extourne,

        /// <summary>
        /// Ecritures d'harmonisation.
        /// </summary>
        Harmonisation,

        /// <summary>
        /// Ecritures d'inventaire.
        /// </summary>
        Inventaire,

        /// <summary>
        /// Ecritures de clôture saisies.
        /// </summary>
        ClotureSaisie,

        /// <summary>
        /// Ecritures d'ouverture saisies.
        /// </summary>
        OuvertureSaisie,

        /// <summary>
        /// Ecritures fictives.
        /// </summary>
        Fictif,

        /// <summary>
        /// Ecritures de clôture.
        /// </summary>
        Cloture,

        /// <summary>
        /// Ecritures des opérations courantes.
        /// </summary>
        DesOperations,

        /// <summary>
        /// Ecritures issues de la gestion commerciale.
        /// </summary>
        GestionCommerciale,

        /// <summary>
        /// Ecritures à l'ordre du jour.
        /// </summary>
        OrdreDuJour,

        /// <summary>
        /// Ecritures issues de la paie.
        /// </summary>
        PaieSpa,

        /// <summary>
        /// Ecritures de régularisation.
        /// </summary>
        Regularisation,

        /// <summary>
        /// Ecritures de reprises automatiques.
        /// </summary>
        ReprisesAuto,

        /// <summary>
        /// Ecritures de stock.
        /// </summary>
        Stock,

        /// <summary>
        /// Classe « ly » des fichiers de transfert.
        /// </summary>
        LY,

        /// <summary>
        /// Ecritures de révision.
        /// </summary>
        Revision,

        /// <summary>
        /// Opérations diverses hors catégorie.
        /// </summary>
        OD_HorsCatégo,

        /// <summary>
        /// Opérations diverses de la compta collaborative.
        /// </summary>
        OD_Collaboratif,
        AC,
        Alternative,
        CA,
        Ecritures,
        EcrituresBudgetaires,
        EcrituresDiverses,
        EcrituresImmobilisations,
        EcrituresInternes,
        Internes,
        Principale,


        /// <summary>
        /// Écritures de trésorerie.
        /// </summary>
        Trésorerie,

        /// <summary>
        /// Écritures de l'analytique tertiaire.
        /// </summary>
        Tertiaire,

        /// <summary>
        /// Écritures de gestion indépendante.
        /// </summary>
        GestionIndependante,

        /// <summary>
        /// Écritures complémentaires (journal des à-nouveaux complémentaires).
        /// </summary>
        Complementaire,
        /// <summary>
        /// Ecriture lettrée (journaux "ly" du monde natif).
        /// </summary>
        Lettree,
        /// <summary>
        /// Ecriture miroir.
        /// </summary>
        Miroir,

        /// <summary>
        /// Écritures comptables : même valeur que Fiscale.
        /// </summary>
        EcritureComptable = Fiscale,

        /// <summary>
        /// Écritures de clôture fermantes : même valeur que Gestion.
        /// </summary>
        ClotureFermante = Gestion,

        /// <summary>
        /// Écritures de clôture ouvrantes : même valeur que Mixte.
        /// </summary>
        ClotureOuvrante = Mixte
    }
}
