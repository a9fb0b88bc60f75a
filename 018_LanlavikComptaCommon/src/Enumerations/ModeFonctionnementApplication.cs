namespace Lanlavik.Compta.Common.Enumerations
{
    /// <summary>
    /// Liste des différents modes de fonctionnement possibles de l'application
    /// </summary>
    public enum ModeFonctionnementApplication
    {
        /// <summary>
        /// Mode non déterminé
        /// </summary>
        NonDefini = 0,

        /// <summary>
        /// Le mode est un mode Prestataire. Mode Assez différent.
        /// </summary>
        Prestataire = 1,

        /// <summary>
        /// Le mode est un mode Individuel.
        /// </summary>
        Individuel = 2,

        /// <summary>
        /// Le mode est un mode Partenaire
        /// </summary>
        Partenaire = 3,

        /// <summary>
        /// Le mode est un mode AF
        /// </summary>
        AF,

        /// <summary>
        /// Le mode est un mode Gestion commerciale
        /// </summary>
        GC,

        /// <summary>
        /// Le mode est un mode Collaboratif
        /// </summary>
        Collaboratif,

        /// <summary>
        /// Le mode est un mode Client collaboratif
        /// </summary>
        ClientCollaboratif,

        /// <summary>
        /// Le mode est un mode Comptabilité
        /// </summary>
        Comptabilite,

        /// <summary>
        /// Le mode est un mode FAH dégradé
        /// </summary>
        FAHDegrade,

        /// <summary>
        /// Le mode est un mode Localisation d'administration
        /// </summary>
        EtatLocalisationAdministration,

        /// <summary>
        /// Le mode est un mode Console
        /// </summary>
        Console,

        /// <summary>
        /// Le mode est un mode AccesDistant
        /// </summary>
        AccesDistant,

        /// <summary>
        /// Le mode est un mode AccesseurISAstral
        /// </summary>
        AccesseurISAstral,

        /// <summary>
        /// Le mode est un mode AcomptaLocal
        /// </summary>
        AcomptaLocal,

        /// <summary>
        /// Le mode est un mode AcomptaService
        /// </summary>
        AcomptaService,

        /// <summary>
        /// Le mode est un mode Administration
        /// </summary>
        Administration,

        /// <summary>
        /// Le mode est un mode AideSaisie
        /// </summary>
        AideSaisie,

        /// <summary>
        /// Le mode est un mode AppPorte
        /// </summary>
        AppPorte,

        /// <summary>
        /// Le mode est un mode Archive
        /// </summary>
        Archive,

        /// <summary>
        /// Le mode est un mode AvecGestionInterne
        /// </summary>
        AvecGestionInterne,

        /// <summary>
        /// Le mode est un mode AvecServeurCentralEtPiloteSansCO
        /// </summary>
        AvecServeurCentralEtPiloteSansCO,

        /// <summary>
        /// Le mode est un mode AvecServeurCentralSansPilote
        /// </summary>
        AvecServeurCentralSansPilote,

        /// <summary>
        /// Le mode est un mode Avis
        /// </summary>
        Avis,

        /// <summary>
        /// Le mode est un mode BaseGestionCommerciale
        /// </summary>
        BaseGestionCommerciale,

        /// <summary>
        /// Le mode est un mode BasePilote
        /// </summary>
        BasePilote,

        /// <summary>
        /// Le mode est un mode Central
        /// </summary>
        Central,

        /// <summary>
        /// Le mode est un mode CentreAssociation
        /// </summary>
        CentreAssociation,

        /// <summary>
        /// Le mode est un mode Chainee
        /// </summary>
        Chainee,

        /// <summary>
        /// Le mode est un mode Cloud
        /// </summary>
        Cloud,

        /// <summary>
        /// Le mode est un mode CollaborateurExpert
        /// </summary>
        CollaborateurExpert,

        /// <summary>
        /// Le mode est un mode CollaborateurSecondaire
        /// </summary>
        CollaborateurSecondaire,

        /// <summary>
        /// Le mode est un mode ComptaSeule
        /// </summary>
        ComptaSeule,

        /// <summary>
        /// Le mode est un mode ComptaSite
        /// </summary>
        ComptaSite,

        /// <summary>
        /// Le mode est un mode CompteApplicatifBasCommun
        /// </summary>
        CompteApplicatifBasCommun,

        /// <summary>
        /// Le mode est un mode ConsultationSimplifiee
        /// </summary>
        ConsultationSimplifiee,

        /// <summary>
        /// Le mode est un mode Desktop
        /// </summary>
        Desktop,

        /// <summary>
        /// Le mode est un mode Direct
        /// </summary>
        Direct,

        /// <summary>
        /// Le mode est un mode DLL
        /// </summary>
        DLL,

        /// <summary>
        /// Le mode est un mode Dossier
        /// </summary>
        Dossier,

        /// <summary>
        /// Le mode est un mode Eai
        /// </summary>
        Eai,

        /// <summary>
        /// Le mode est un mode ECHF1EN2
        /// </summary>
        ECHF1EN2,

        /// <summary>
        /// Le mode est un mode ECHP1EN2
        /// </summary>
        ECHP1EN2,

        /// <summary>
        /// Le mode est un mode ElreNex
        /// </summary>
        ElreNex,

        /// <summary>
        /// Le mode est un mode EnConsult
        /// </summary>
        EnConsult,

        /// <summary>
        /// Le mode est un mode EnExpert
        /// </summary>
        EnExpert,

        /// <summary>
        /// Le mode est un mode EnPreparation
        /// </summary>
        EnPreparation,

        /// <summary>
        /// Le mode est un mode EntreeAvis
        /// </summary>
        EntreeAvis,

        /// <summary>
        /// Le mode est un mode EspaceUtilisateur
        /// </summary>
        EspaceUtilisateur,

        /// <summary>
        /// Le mode est un mode FAH_ModeFonctionnement2
        /// </summary>
        FAH_ModeFonctionnement2,

        /// <summary>
        /// Le mode est un mode FahSeul
        /// </summary>
        FahSeul,

        /// <summary>
        /// Le mode est un mode FluxEntreeGI
        /// </summary>
        FluxEntreeGI,

        /// <summary>
        /// Le mode est un mode FonctionnementAgent
        /// </summary>
        FonctionnementAgent,

        /// <summary>
        /// Le mode est un mode FonctionnementCloud
        /// </summary>
        FonctionnementCloud,

        /// <summary>
        /// Le mode est un mode FonctionnementHybride
        /// </summary>
        FonctionnementHybride,

        /// <summary>
        /// Le mode est un mode FonctionnementOuvert
        /// </summary>
        FonctionnementOuvert,

        /// <summary>
        /// Le mode est un mode Gamme
        /// </summary>
        Gamme,

        /// <summary>
        /// Le mode est un mode Generalise
        /// </summary>
        Generalise,

        /// <summary>
        /// Le mode est un mode Gestion
        /// </summary>
        Gestion,

        /// <summary>
        /// Le mode est un mode GestionComptable
        /// </summary>
        GestionComptable,

        /// <summary>
        /// Le mode est un mode GI
        /// </summary>
        GI,

        /// <summary>
        /// Le mode est un mode Hebdomadaire
        /// </summary>
        Hebdomadaire,

        /// <summary>
        /// Le mode est un mode Hebergement
        /// </summary>
        Hebergement,

        /// <summary>
        /// Le mode est un mode ImportRbVenuDeNextGrc
        /// </summary>
        ImportRbVenuDeNextGrc,

        /// <summary>
        /// Le mode est un mode Installeur
        /// </summary>
        Installeur,

        /// <summary>
        /// Le mode est un mode Interne
        /// </summary>
        Interne,

        /// <summary>
        /// Le mode est un mode InteropViniVinifera
        /// </summary>
        InteropViniVinifera,

        /// <summary>
        /// Le mode est un mode Isanazaza
        /// </summary>
        Isanazaza,

        /// <summary>
        /// Le mode est un mode Mandataire
        /// </summary>
        Mandataire,

        /// <summary>
        /// Le mode est un mode MENAGE
        /// </summary>
        MENAGE,

        /// <summary>
        /// Le mode est un mode Mensuel
        /// </summary>
        Mensuel,

        /// <summary>
        /// Le mode est un mode MfwViaMobileVersionAncienne
        /// </summary>
        MfwViaMobileVersionAncienne,

        /// <summary>
        /// Le mode est un mode MideoSurRetroCompat
        /// </summary>
        MideoSurRetroCompat,

        /// <summary>
        /// Le mode est un mode ModeATC
        /// </summary>
        ModeATC,

        /// <summary>
        /// Le mode est un mode ModeBELLATRO
        /// </summary>
        ModeBELLATRO,

        /// <summary>
        /// Le mode est un mode ModeCommunicantMonoPostePassif
        /// </summary>
        ModeCommunicantMonoPostePassif,

        /// <summary>
        /// Le mode est un mode ModeCommunicantMultiPoste
        /// </summary>
        ModeCommunicantMultiPoste,

        /// <summary>
        /// Le mode est un mode MonoCollaborateur
        /// </summary>
        MonoCollaborateur,

        /// <summary>
        /// Le mode est un mode MonoComptaGC
        /// </summary>
        MonoComptaGC,

        /// <summary>
        /// Le mode est un mode MonoPoste
        /// </summary>
        MonoPoste,

        /// <summary>
        /// Le mode est un mode MonoSociete
        /// </summary>
        MonoSociete,

        /// <summary>
        /// Le mode est un mode Multiple
        /// </summary>
        Multiple,

        /// <summary>
        /// Le mode est un mode NetMemoireGestionCommerciale
        /// </summary>
        NetMemoireGestionCommerciale,

        /// <summary>
        /// Le mode est un mode NetMemoireMagasins
        /// </summary>
        NetMemoireMagasins,

        /// <summary>
        /// Le mode est un mode OfficeCCA
        /// </summary>
        OfficeCCA,

        /// <summary>
        /// Le mode est un mode OffreBIGIntegree
        /// </summary>
        OffreBIGIntegree,

        /// <summary>
        /// Le mode est un mode Orchestration
        /// </summary>
        Orchestration,

        /// <summary>
        /// Le mode est un mode Plateforme
        /// </summary>
        Plateforme,

        /// <summary>
        /// Le mode est un mode Portail
        /// </summary>
        Portail,

        /// <summary>
        /// Le mode est un mode Poste
        /// </summary>
        Poste,

        /// <summary>
        /// Le mode est un mode PourExpertComptableCommunication
        /// </summary>
        PourExpertComptableCommunication,

        /// <summary>
        /// Le mode est un mode Presentation
        /// </summary>
        Presentation,

        /// <summary>
        /// Le mode est un mode Production
        /// </summary>
        Production,

        /// <summary>
        /// Le mode est un mode RECEPTION
        /// </summary>
        RECEPTION,

        /// <summary>
        /// Le mode est un mode Reseau
        /// </summary>
        Reseau,

        /// <summary>
        /// Le mode est un mode Revise
        /// </summary>
        Revise,

        /// <summary>
        /// Le mode est un mode Revision
        /// </summary>
        Revision,

        /// <summary>
        /// Le mode est un mode SaaS
        /// </summary>
        SaaS,

        /// <summary>
        /// Le mode est un mode SageGed
        /// </summary>
        SageGed,

        /// <summary>
        /// Le mode est un mode SageGedDemat
        /// </summary>
        SageGedDemat,

        /// <summary>
        /// Le mode est un mode Saisie
        /// </summary>
        Saisie,

        /// <summary>
        /// Le mode est un mode SellsyComptable
        /// </summary>
        SellsyComptable,

        /// <summary>
        /// Le mode est un mode Selmevio
        /// </summary>
        Selmevio,

        /// <summary>
        /// Le mode est un mode Serveur
        /// </summary>
        Serveur,

        /// <summary>
        /// Le mode est un mode ServeurCentral
        /// </summary>
        ServeurCentral,

        /// <summary>
        /// Le mode est un mode Service
        /// </summary>
        Service,

        /// <summary>
        /// Le mode est un mode SocieteDeGestion
        /// </summary>
        SocieteDeGestion,

        /// <summary>
        /// Le mode est un mode Standard
        /// </summary>
        Standard,

        /// <summary>
        /// Le mode est un mode Suivi
        /// </summary>
        Suivi,

        /// <summary>
        /// Le mode est un mode TraitementAutomatique
        /// </summary>
        TraitementAutomatique,

        /// <summary>
        /// Le mode est un mode TraitementManuel
        /// </summary>
        TraitementManuel,

        /// <summary>
        /// Le mode est un mode VisualisationArchive
        /// </summary>
        VisualisationArchive,

        /// <summary>
        /// Le mode est un mode WebView
        /// </summary>
        WebView
    }
}
