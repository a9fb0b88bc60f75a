using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Classe de contexte pour les préférences
    /// </summary>
    [DataContract]
    public class ContextePreference
    {
        /// <summary>
        /// Mode de fonctionnement courant
        /// </summary>
        [DataMember]
        public ModeFonctionnementPreference ModeFonctionnement { get; set; }

        /// <summary>
        /// Id du dossier courant
        /// </summary>
        [DataMember]
        public Guid IdDossierCourant { get; set; }

        /// <summary>
        /// est le dossier courant : un dossier étalon
        /// </summary>
        [DataMember]
        public bool EstDossierCourantEtalon { get; set; }

        /// <summary>
        /// est le dossier courant : un dossier étalon standard
        /// </summary>
        [DataMember]
        public bool EstDossierCourantEtalonStandard { get; set; }

        /// <summary>
        /// Contexte transferts depuis poste secondaire de préférences TransfertsPS
        /// </summary>
        [DataMember]
        public ContextePreferenceTransfPS ContextePrefTransfPS { get; set; }
    }

    /// <summary>
    /// Classe des préférences TransfertsPS pour le contexte des préférences
    /// </summary>
    public class ContextePreferenceTransfPS
    {
        /// <summary>
        /// Poste de travail : Serveur -> contexte d'exécution maître, Poste secondaire -> contexte d'exécution esclave
        /// </summary>
        [DataMember]
        public TypePoste TypePoste { get; set; }

        /// <summary>
        /// les préférences des valeurs maîtres sont enregistrées dans les préférences TransfertsPS, sinon c'est la base Rule Manager principale 
        /// </summary>
        /// <remarks>Cette valeur est liée au TypePoste Serveur.</remarks>
        [DataMember]
        public bool EstValeurMaitreSurTablePrefTransfPS { get; set; }
    }
}
