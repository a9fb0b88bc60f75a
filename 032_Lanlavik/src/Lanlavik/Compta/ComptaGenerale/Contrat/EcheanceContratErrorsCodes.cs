namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Liste des codes d'erreur du processus echeances
    /// </summary>
    public static class EcheanceContratErrorsCodes
    {
        /// <summary>Namespace de vues des erreurs du calcul de l'echeancier</summary>
        const string Namespace = "ComptaGenerale.Contrat";

        /// <summary>Nom de vue des erreurs du calcul de l'echeancier</summary>
        const string ResourceName = "EcheanceContratErrors";

        /// <summary>Nom complet de vue des erreurs du calcul de l'echeancier</summary>
        const string ResourceNameComplet = Namespace + "." + ResourceName;

        /// <summary>Racine des codes de trace relatifs aux messages d'erreurs d'échéances.</summary>
        const string Racine = ResourceNameComplet + ".";

        /// <summary>
        /// Date de facture non renseignée
        /// </summary>
        public static readonly string DateFactureNonRenseignee = Racine + nameof(DateFactureNonRenseignee);

        /// <summary>
        /// Date de facture inferieure a la date de realisation
        /// </summary>
        public static readonly string DateFactureInferieureDateRealisation = Racine + nameof(DateFactureInferieureDateRealisation);

        /// <summary>
        /// Date de début de periode non renseignée
        /// </summary>
        public static readonly string DateDebutPeriodeNonRenseignee = Racine + nameof(DateDebutPeriodeNonRenseignee);

        /// <summary>
        /// Date de début d'échéance inferieure a la date de realisation
        /// </summary>
        public static readonly string DateDebutPeriodeInferieureDateRealisation = Racine + nameof(DateDebutPeriodeInferieureDateRealisation);

        /// <summary>
        /// Date de fin de période non renseignée
        /// </summary>
        public static readonly string DateFinPeriodeNonRenseignee = Racine + nameof(DateFinPeriodeNonRenseignee);

        /// <summary>
        /// Date de fin d'échéance inferieure a la date de realisation
        /// </summary>
        public static readonly string DateFinPeriodeInferieureDateRealisation = Racine + nameof(DateFinPeriodeInferieureDateRealisation);

        /// <summary>
        /// Montant du loyer non renseigné
        /// </summary>
        public static readonly string MontantLoyerNonRenseigne = Racine + nameof(MontantLoyerNonRenseigne);

        /// <summary>
        /// Montant de loyer négatif
        /// </summary>
        public static readonly string MontantLoyerNegatif = Racine + nameof(MontantLoyerNegatif);

        /// <summary>
        /// Montant de loyer hors bornes montant loyer doit etre compris entre 0 et 1e13
        /// </summary>
        public static readonly string MontantLoyerHorsBornes = Racine + nameof(MontantLoyerHorsBornes);

        /// <summary>
        /// montant de prestation annexe non renseigné
        /// </summary>
        public static readonly string MontantPrestationAnnexeNonRenseigne = Racine + nameof(MontantPrestationAnnexeNonRenseigne);

        /// <summary>
        /// Montant de prestation annexe hors bornes (< |1e13|)
        /// </summary>
        public static readonly string MontantPrestationAnnexeHorsBornes = Racine + nameof(MontantPrestationAnnexeHorsBornes);

        /// <summary>
        /// Montant de prestation annexe negatif
        /// </summary>
        public static readonly string MontantPrestationAnnexeNegatif = Racine + nameof(MontantPrestationAnnexeNegatif);

        /// <summary>
        /// montant d'assurance non renseigné
        /// </summary>
        public static readonly string MontantAssuranceNonRenseigne = Racine + nameof(MontantAssuranceNonRenseigne);

        /// <summary>
        /// Montant d'assurance hors bornes (< |1e13|)
        /// </summary>
        public static readonly string MontantAssuranceHorsBornes = Racine + nameof(MontantAssuranceHorsBornes);

        /// <summary>
        /// Montant d'assurance negatif
        /// </summary>
        public static readonly string MontantAssuranceNegatif = Racine + nameof(MontantAssuranceNegatif);

        /// <summary>
        /// montant de la TVA non renseigné
        /// </summary>
        public static readonly string MontantTVANonRenseigne = Racine + nameof(MontantTVANonRenseigne);

       /// <summary>
        /// Montant de TVA hors bornes (< |1e13|)
        /// </summary>
        public static readonly string MontantTVAHorsBornes = Racine + nameof(MontantTVAHorsBornes);

        /// <summary>
        /// Montant de TVA negatif
        /// </summary>
        public static readonly string MontantTVANegatif = Racine + nameof(MontantTVANegatif);

        /// <summary>
        /// Modification du statut sur meme état
        /// </summary>
        public static readonly string ChangementSurMemeStatut = Racine + nameof(ChangementSurMemeStatut);

        /// <summary>
        /// Message d'erreur quand la modification de l'écheance est impossible car le visa module est posé
        /// </summary>
        public static readonly string ModificationVisaModule = Racine + nameof(ModificationVisaModule);

        /// <summary>
        /// Message d'erreur quand la modification de l'écheance est impossible car le visa entité est posé
        /// </summary>
        public static readonly string ModificationVisaEntite = Racine + nameof(ModificationVisaEntite);

        /// <summary>
        /// message d'erreur quand la modification d'une échéance est impossible car l'exercice est clos
        /// </summary>
        public static readonly string ModificationExerciceClot = Racine + nameof(ModificationExerciceClot);

        /// <summary>
        /// Message d'erreur quand la modification d'une échéance est impossible car l'échéance à déjà été comptabilisée
        /// </summary>
        public static readonly string ModificationComptabilisee = Racine + nameof(ModificationComptabilisee);

        /// <summary>
        /// Message d'erreur quand la suppression de l'écheance est impossible car le visa module est posé
        /// </summary>
        public static readonly string SuppressionVisaModule = Racine + nameof(SuppressionVisaModule);

        /// <summary>
        /// Message d'erreur quand la suppréssion de l'écheance est impossible car le visa entité est posé
        /// </summary>
        public static readonly string SuppressionVisaEntite = Racine + nameof(SuppressionVisaEntite);

        /// <summary>
        /// Message d'erreur quand la suppréssion d'une écheance pour cause d'exercice clos
        /// </summary>
        public static readonly string SuppressionExerciceClot = Racine + nameof(SuppressionExerciceClot);

        /// <summary>
        /// Message d'erreur quand la suppréssion d'une écheance pour car déjà comptabilisée
        /// </summary>
        public static readonly string SuppressionComptabilisee = Racine + nameof(SuppressionComptabilisee);

        /// <summary>
        /// date de fin de période inférieure à la date du debut de période refus lors de la validation d'une echeance
        /// </summary>
        public static readonly string DateFinPeriodeInferieureDateDebutPeriode = Racine + nameof(DateFinPeriodeInferieureDateDebutPeriode);
    }
}
