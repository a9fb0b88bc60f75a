namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Data;

    /// <summary>Interface Manager du choix condition des branches des périodiques</summary>
    /// <typeparam name="T">Type extension d'un PerioBranche</typeparam>
    public interface IPerioBrancheManager<T>
    {
        /// <summary>Obtenir si la pérodique est clôturée</summary>
        bool EstPeriodeCloturee { get; }

        /// <summary>Obtenir si la pérodique est visée</summary>
        bool EstPeriodeVisee { get; }

        /// <summary>Obtenir si la pérodique possede un parametrage programme périodique</summary>
        bool EstParametrageProgrammePresent { get; }

        /// <summary>Obtenir la condition d'affichage d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Valeur de condition d'affichage du PerioBranche</returns>
        bool GetValeurConditionAffichage(T element);

        /// <summary>Modifier la condition d'affichage d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <param name="nouvelleValeur">Nouvelle valeur de la valeur de condition d'affichage</param>
        void SetValeurConditionAffichage(T element, bool nouvelleValeur);

        /// <summary>Évaluer le filtre évolué de la condition d'affichage d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Resultat de l'évaluation</returns>
        BusinessResult<bool> EvaluerFiltreEvolueConditionAffichage(T element);

        /// <summary>Obtenir la condition visa automatique d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Valeur de condition visa automatique du PerioBranche</returns>
        bool GetValeurConditionVisaAuto(T element);

        /// <summary>Modifier la condition visa automatique d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <param name="nouvelleValeur">Nouvelle valeur de la valeur de condition visa automatique</param>
        void SetValeurConditionVisaAuto(T element, bool nouvelleValeur);

        /// <summary>Évaluer le filtre évolué de la condition visa automatique d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Resultat de l'évaluation</returns>
        BusinessResult<bool> EvaluerFiltreEvolueConditionVisaAuto(T element);

        /// <summary>Obtenir si la condition et le visa automatique sont actifs</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si la condition et le visa automatique sont actifs</returns>
        bool GetEstActifCondiVisaAuto(T element);

        /// <summary>Obtenir si la condition et le visa automatique sont actifs et les sous branches visees</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si la condition et le visa automatique sont actifs et les sous branches visees</returns>
        bool GetEstVisaAutoActifSousBranchesVisees(T element);

        /// <summary>Obtenir l'état visa d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Etat visa d'un PerioBranche</returns>
        EtatVisa? GetEtatVisa(T element);

        /// <summary>Obtenir l'origine du visa d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Origine du visa d'un PerioBranche</returns>
        OrigineVisa? GetOrigineVisa(T element);

        /// <summary>Obtenir l'état supervision d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Etat supervision d'un PerioBranche</returns>
        EtatVisa? GetEtatSuperVisa(T element);

        /// <summary>Obtenir si le visa automatique est actif assistant pour un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si le visa automatique est actif assistant</returns>
        bool GetEstVisaAutoActifAssistant(T element);

        /// <summary>Obtenir si le visa automatique est actif pour les comptes vises pour un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si le visa automatique est actif pour les comptes vises</returns>
        bool GetEstVisaAutoActifCptVises(T element);

        /// <summary>Obtenir si le controle de cohérence est actif</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si le controle de cohérence est actif</returns>
        bool GetEstActifCtrlCoherence(T element);

        /// <summary>Modifier le visa d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <param name="etatVisa">Nouvel état visa</param>
        /// <param name="origineVisa">Origine visa</param>
        void ModifierVisa(T element, EtatVisa etatVisa, OrigineVisa origineVisa);

        /// <summary>Obtenir le type de PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Type de PerioBranche</returns>
        ProgTrvBrancheType GetBrancheType(T element);

        /// <summary>Obtenir si un PerioBranche est de type supervision</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si le PerioBranche est de type supervision</returns>
        bool GetEstSupervision(T element);

        /// <summary>Obtenir l'identifiant fonctionnel d'un PerioBranche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Identifiant fonctionnel d'un PerioBranche</returns>
        Guid GetIdFonctionnel(T element);

        /// <summary>Obtenir si le PerioBranche a sa variable viseListeProgTrvPerioBrancheIntervCpt de vrai</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si viseListeProgTrvPerioBrancheIntervCpt de vrai</returns>
        bool GetEstViseListeProgTrvPerioBrancheIntervCpt(T element);

        /// <summary>Obtenir si un PerioBranche possede un enfant en suspens</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si le PerioBranche possede un enfant en suspens</returns>
        bool GetPossedeEnfantEnSuspens(T element);

        /// <summary>Obtenir si un PerioBranche possede ecriture</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si le PerioBranche possede ecriture</returns>
        bool PossedeEcriture(T element);

        /// <summary>Obtenir si le visa manuel est actif interdit</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Si le visa manuel est actif interdit</returns>
        bool GetEstActifVisaManuelInterdit(T element);

        /// <summary>Obtenir la branche parente de la branche fils</summary>
        /// <param name="element">Branche contenant la branche parente</param>
        /// <returns>Branche parente de la branche fils</returns>
        T DonnerBrancheParent(T element);

        /// <summary>Obtenir la branche cycle d'une branche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Branche Cycle d'une branche</returns>
        T DonnerBrancheCycle(T element);

        /// <summary>Obtenir la branche chapitre d'une branche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Branche Chapitre d'une branche</returns>
        T DonnerBrancheChapitre(T element);

        /// <summary>Obtenir la dernière branche fils d'une branche</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Dernière branche fils d'une branche</returns>
        T DonnerDernierEnfant(T element);

        /// <summary>Obtenir la branche precedente dans l'ordre</summary>
        /// <param name="element">PerioBranche concerné</param>
        /// <returns>Branche precedente dans l'ordre</returns>
        T DonnerBranchePrecedent(T element);
    }
}
