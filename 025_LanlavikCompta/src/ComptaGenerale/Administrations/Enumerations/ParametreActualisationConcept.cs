/*
 * Lists the concepts that an update scenario from an étalon can refresh, one member per concept,
 * with implicit values 0 to 32 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Concept actualisé par un scénario d'actualisation depuis un étalon.
    /// </summary>
    public enum ParametreActualisationConcept
    {
        /// <summary>
        /// Categorie is 0, so an unset field of this type reads as Categorie; inserting a member
        /// anywhere shifts the numbers of all members after it.
        /// </summary>
        Categorie,
        Caisse,
        Favori,
        Journal,
        Quantite,
        ReleveBancaire,
        Rubrique,
        Ecriture,
        TVA,
        AMORTIMMO,
        AMORTIMMOTauxComptable,
        Activite,
        ActualisationSaissieEcritureComptable,
        AffichageListeLibelleEcriture,
        Autre,
        EMPRComptes,
        EMPRJournaux,
        EMPRTauxMarche,
        EMPRTauxPolitique,
        EXTOURNEEMPR,
        EntetePiedReleveBancaire,
        IMMOComptes,
        IMMOJournaux,
        ParamReleveBancaire,
        ParamSaisie,
        ParamVue,
        PlanComptable,
        STKComptes,
        STKJournaux,
        SaisieLibelleEcriture,
        TVAComptes,
        TVAJournaux,
        Vue
    }
}
