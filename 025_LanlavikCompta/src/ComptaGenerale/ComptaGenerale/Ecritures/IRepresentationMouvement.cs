using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représentation d'un mouvement : accès à ses parties d'informations, à ses échéances et à ses
    /// affectations analytiques, quel que soit le support (mouvement métier ou mouvement en saisie).
    /// </summary>
    public interface IRepresentationMouvement
    {
        /// <summary> Donne le mouvement représenté. </summary>
        IMouvement DonnerMouvement();

        /// <summary> Donne les informations de base du mouvement. </summary>
        IMvtInfosBase DonnerMvtInfosBase();

        /// <summary> Donne les informations complémentaires du mouvement. </summary>
        IMvtInfosComplementaire DonnerMvtInfosComplementaire();

        /// <summary> Donne les informations de saisie du mouvement. </summary>
        IMvtInfosSaisie DonnerMvtInfosSaisie();

        /// <summary> Donne les informations de TVA du mouvement. </summary>
        IMvtInfosTVA DonnerMvtInfosTVA();

        /// <summary> Donne les montants de TVA du mouvement. </summary>
        IMvtInfosTVAMontant DonnerMvtInfosTVAMontant();

        /// <summary> Donne les informations de relevé bancaire du mouvement. </summary>
        IMvtInfosReleveBancaire DonnerMvtInfosReleveBancaire();

        /// <summary> Donne les éléments du mouvement alimentés par la reconnaissance du relevé bancaire. </summary>
        IMvtInfosReconnaissanceReleveBancaire DonnerMvtInfosReconnaissanceReleveBancaire();

        /// <summary> Initialise la représentation sur un mouvement métier. </summary>
        void InitialiserRepresentationMvt(Mouvement mouvement);

        /// <summary> Donne les échéances du mouvement. </summary>
        IEnumerable<IEcheanceMouvement> DonnerListeEcheance();

        /// <summary> Crée une liste d'échéances vide. </summary>
        void CreerListeEcheance();

        /// <summary> Crée une échéance, l'ajoute au mouvement et retourne sa représentation. </summary>
        IRepresentationEcheanceMvt CreeEtAjouterEcheance();

        /// <summary> Vide la liste des échéances du mouvement. </summary>
        void EffacerListeEcheance();

        /// <summary> Donne les affectations analytiques du mouvement sur un axe. </summary>
        IEnumerable<ILigneAffectationAnalytique> DonnerListeAffectationAnalytique(Guid axeId);

        /// <summary> Donne les axes analytiques utilisés par le mouvement. </summary>
        List<Guid> DonnerListeAxeId();

        /// <summary> Crée une liste d'affectations analytiques vide. </summary>
        void CreerListeAffectationAnalytique(List<Guid> listeAxeId);
    }
}
