using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    /// <summary>
    /// UIEntity utilisée pour conserver le contexte de l'assistant d'export des donées vers Tortalia Live
    /// </summary>
    public class ContexteExportDonneesUI
    {
        /// <summary>
        /// Représente les dossiers à migrer et les informations propres à la migration des dossiers.
        /// </summary>
        public DossierAMigrerInfo DossierAMigrerInfo { get; set; }

        /// <summary>
        /// Représente l'introduction de l'assistant présentant les étapes à réaliser pour migrer vers Tortalia LIVE.
        /// </summary>
        public IntroductionExportDonnees IntroductionExportDonnees { get; set; }

        /// <summary>
        /// Représente l'étape des prérequis de l'assistant d'export des donées vers Tortalia Live
        /// </summary>
        public PrerequisExportDonnees PrerequisExportDonnees { get; set; }
    }

    /// <summary>
    /// Représente les dossiers à migrer et les informations propres à la migration des dossiers.
    /// </summary>
    public class DossierAMigrerInfo
    {
        /// <summary>
        /// Liste des identifiants des dossiers selectionnés en vue de leur migration
        /// </summary>
        public List<Guid> ListeDossierIdSelectionnes { get; set; }

        /// <summary>
        /// Indique si un des dossiers a des routines de prévision de tresorerie
        /// </summary>
        public bool ContientDossierAvecPrevisionTresorerie { get; set; }

        /// <summary>
        /// Indique s'il y a plus d'un dossier en base.
        /// </summary>
        public bool PossedePlusieursDossiersEnBase { get; set; }

        /// <summary>
        /// Indique si l'on a reçu la confirmation que l'utilisateur a accepté l'avertissement de désactivation de fonctionnalités
        /// </summary>
        public bool EstAvertissementDesactivationFonctionnalitesAccepte { get; set; }
    }

    /// <summary>
    /// Représente l'introduction de l'assistant présentant les étapes à réaliser pour migrer vers Tortalia LIVE.
    /// </summary>
    public class IntroductionExportDonnees
    {
        /// <summary>
        /// Indique si le mail a été reçu.
        /// </summary>
        /// <remarks>A l'étape de l'introduction, on indique au prestataire qu'il doit envoyer un mail comportant l'adresse de l'Intranet Lanlavik au TDQ.
        /// Pour rappel on vise un client On Premise en consultation uniquement.</remarks>
        public bool EstMailRecu { get; set; }

        /// <summary>
        /// Indique si le passage en consultation a été accepté.
        /// </summary>
        /// <remarks><para>Le changement de poste on premise induit que l'on fige les données on premise afin que le client continue à accéder à ses données
        /// de production.<para/>
        /// <para>Il est plus simple de renseigner le nouveau poste de travail dans Tortalia On Premise afin que le client puisse accéder
        /// via la planche de bord aux deux balances de comptes (on premise & live).</para></remarks>
        public bool EstPassageEnConsultationAccepte { get; set; }

        /// <summary>
        /// Indique si le prestataire a été informé.
        /// </summary>
        /// <remarks>Notification côté Chorus Entreprise. Le but est que lorsque l'utilisateur moteur Chorus accèdera à Tortalia, il soit en connaissance de cause.
        /// Informer le prestataire de la montée en version du dossier ainsi que la télé maintenance pour qu'il coupe les connexions techniques avec le dossier.</remarks>
        public bool EstPrestataireInforme { get; set; }
    }

    /// <summary>
    /// Représente l'étape des prérequis de l'assistant d'export des donées vers Tortalia Live
    /// </summary>
    public class PrerequisExportDonnees
    {
        /// <summary>
        /// Indique que les prérequis ont été lu.
        /// </summary>
        public bool EstPrerequisLus { get; set; }
    }
}
