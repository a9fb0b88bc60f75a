using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Interface des règles RELEVE CAISSE ECRITURE
    /// </summary>
    public interface IReleveCaisseEcritureRules
    {
        /// <summary>
        /// Contrôle si on peut comptabiliser une liste de relevés de caisse
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeReleve">Liste des relevés de caisse</param>
        /// <param name="listeCaisses">Liste des caissses</param>
        /// <param name="listeCoffres">Liste des coffres</param>
        /// <returns>Le résultat de l'opération</returns>
        BusinessResult ControlerComptabilisationReleve(Guid dossierId, List<ReleveCaisse> listeReleve, List<Caisse> listeCaisses, List<Coffre> listeCoffres, ContexteAppel contexteAppel);

        /// <summary>
        /// Crée les écritures d'un relevé de caisse
        /// </summary>
        /// <param name="releveCaisse">Relevé à comptabiliser</param>
        /// <param name="caisse">Caisse associée à ce relevé</param>
        /// <param name="coffreAssocie">Coffre associé à la caisse du relevé</param>
        /// <param name="listeCategorieVenteCaisses">La liste des catégories de vente de la caisse</param>
        /// <param name="listeCreditClientCaisse">La liste des crédits clients du relevé</param>
        /// <param name="listeModeReglementsCaisse">La liste des mode de règlements de la caisse</param>
        /// <param name="listeDepenseApportSortie">La liste des dépenses/apports/sorties du relevé</param>
        /// <param name="codeCollaCreation">Le code collaborateur ayant déclenché la création</param>
        /// <param name="dossier">Le dossier en cours</param>
        /// <returns>Résultat de l'opération</returns>
        BusinessResult<Ecriture> CreerEcritureReleveCaisse(ReleveCaisse releveCaisse, Caisse caisse, Coffre coffreAssocie, List<CategorieVenteCaisse> listeCategorieVenteCaisses, IList<CreditClientCaisse> listeCreditClientCaisse, IList<ModeReglementCaisse> listeModeReglementsCaisse, IList<CategorieGeneraleCaisse> listeDepenseApportSortie, string codeCollaCreation, Dossier dossier);

        /// <summary>
        /// Crée les écritures d'un relevé de coffre
        /// </summary>
        /// <param name="releveCaisse">Relevé à comptabiliser</param>
        /// <param name="coffre">Coffre associé à ce relevé</param>
        /// <param name="listeCategorieVenteCaisses">La liste des catégories de vente de la caisse</param>
        /// <param name="listeModeReglementsCaisse">La liste des mode de règlements de la caisse</param>
        /// <param name="listeDepenseApportSortie">La liste des dépenses/apports/sorties du relevé</param>
        /// <param name="codeCollaCreation">Le code collaborateur ayant déclenché la création</param>
        /// <param name="listeCaissesLieesAuCoffre">Liste des caisses liées au coffre</param>
        /// <param name="dossier">Le dossier en cours</param>
        /// <returns>Résultat de l'opération</returns>
        BusinessResult<Ecriture> CreerEcritureReleveCoffre(ReleveCaisse releveCaisse, Coffre coffre, List<CategorieVenteCaisse> listeCategorieVenteCaisses, IList<ModeReglementCaisse> listeModeReglementsCaisse, IList<CategorieGeneraleCaisse> listeDepenseApportSortie, string codeCollaCreation, IList<Caisse> listeCaissesLieesAuCoffre, Dossier dossier);

        /// <summary>
        /// Modifie les informations de compta/décompta sur les relevés de caisse et les écritures associés
        /// </summary>
        /// <param name="releveCaisse">Relevé de caisse en cours</param>
        /// <param name="ecritureId">Identifiant de l'écriture associée</param>
        /// <param name="etatReleveCaisse">Etat du relevé de caisse à appliquer</param>
        void ModifInfoReleveComptaDecompta(ReleveCaisse releveCaisse, Guid? ecritureId, EtatReleveCaisse etatReleveCaisse);

        /// <summary>
        /// Contrôle si l'écriture donnée en paramètre est à comptabiliser en ligne
        /// </summary>
        /// <param name="ecriture">Ecriture à contrôler</param>
        /// <returns>Vrai si l'écriture est à comptabiliser</returns>
        bool EstEcritureAComptabiliser(Ecriture ecriture);
    }
}
