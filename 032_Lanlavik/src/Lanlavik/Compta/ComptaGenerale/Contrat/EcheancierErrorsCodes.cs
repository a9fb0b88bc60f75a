namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Liste des codes d'erreur du processus echeancier
    /// </summary>
    public static class EcheancierErrorsCodes
    {
        /// <summary>Namespace de vues des erreurs du calcul de l'echeancier</summary>
        const string Namespace = "ComptaGenerale.Contrat";

        /// <summary>Nom de vue des erreurs du calcul de l'echeancier</summary>
        const string ResourceName = "EcheancierErrors";

        /// <summary>Nom complet de vue des erreurs du calcul de l'echeancier</summary>
        const string ResourceNameComplet = Namespace + "." + ResourceName;

        /// <summary>Racine des codes de trace relatifs aux messages d'erreurs d'échéancier.</summary>
        const string Racine = ResourceNameComplet + ".";

        /// <summary>
        /// Aucune periode corespond aux parametres de calcul : dates de recalculs et dates acquisitions calcul
        /// </summary>
        public static readonly string ZeroPeriode = Racine + nameof(ZeroPeriode);

        /// <summary>
        /// Le contrat n'a pas de modalites de paiements
        /// </summary>
        public static readonly string ZeroModalitePaiement = Racine + nameof(ZeroModalitePaiement);

        /// <summary>
        /// La date de recalcul n'est pas renseignée
        /// </summary>
        public static readonly string DateRecalculNonRenseignee = Racine + nameof(DateRecalculNonRenseignee);

        /// <summary>
        /// vérification de la date de recalcul pour recalcul echeancier / modification unitaire de l'échéancier
        /// </summary>
        public static readonly string DateRecalculInferieureDateDernierEcheanceComptabilisee = Racine + nameof(DateRecalculInferieureDateDernierEcheanceComptabilisee);

        /// <summary>
        /// date de recalcul inferieure a la date de derniere cloture pour recalcul echeancier / modifiation unitaire de l'échéancier
        /// </summary>
        public static readonly string DateRecalculInferieureDateDerniereCloture = Racine + nameof(DateRecalculInferieureDateDerniereCloture);

        /// <summary>
        /// Date de recalcul inferieure a la date de derniere cloture de l'entité (contrat viséEntité)
        /// </summary>
        public static readonly string DateRecalculInferieureDateFinExerciceVisaModule = Racine + nameof(DateRecalculInferieureDateFinExerciceVisaModule);

        /// <summary>
        /// Date de recalcul inferieure a la date de derniere cloture du module (contrat viséModule )
        /// </summary>
        public static readonly string DateRecalculInferieureDateFinExerciceVisaContrat = Racine + nameof(DateRecalculInferieureDateFinExerciceVisaContrat);
    }
}
