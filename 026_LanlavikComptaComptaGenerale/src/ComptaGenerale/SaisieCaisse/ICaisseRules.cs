namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    using Lanlavik.Data;

    /// <summary>
    /// Interface des règles pour les caisses
    /// </summary>
    public interface ICaisseRules
    {
        /// <summary>
        /// Controle de cohérence à l'enregistrement d'une caisse
        /// </summary>
        /// <param name="caisse">La caisse</param>
        /// <param name="caisseId">Id de la caisse</param>
        /// <param name="enregistrerCaisse">La caisse enregistrer</param>
        /// <returns>Le résultat de la methode</returns>
        BusinessResult CtrlCoherenceEnregistrerCaisse(Caisse caisse, Guid caisseId, Caisse enregistrerCaisse);

        /// <summary>
        /// Controle de cohérence à l'ajout d'une caisse
        /// </summary>
        /// <param name="ajouterCaisse">Le résultat du contrôle de cohérence à l'enregistrement</param>
        /// <param name="caisse">La caisse</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult CtrlCoherenceAjouterCaisse(bool ajouterCaisse, Caisse caisse);

        /// <summary>
        /// Contrôle les contraintes liés à une caisse dans un relevé de caisse
        /// </summary>
        /// <param name="listeReleve">la liste de relevé caisse associé à la caisse</param>
        /// <returns>le résultat du contrôle</returns>
        BusinessResult ControlerReleveCaisseAssocie(IEnumerable<ReleveCaisse> listeReleve);

        /// <summary>
        /// Vérifie qu'une caisse est supprimable
        /// </summary>
        /// <param name="listeReleveCaisse">La liste des ReleveGénéral associé à la caisse</param>
        /// <param name="caisse">La caisse</param>
        void EstCaisseSupprimable(IEnumerable<ReleveCaisse> listeReleveCaisse, Caisse caisse);  

        /// <summary>
        /// Fait les controles du mode que le mode de reglement caisse est bien actif
        /// </summary>
        /// <param name="estModeReglementCaisseEspeceDefautActif">Le mode de reglement caisse est actif</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult CtrlModeReglementCaisse(bool estModeReglementCaisseEspeceDefautActif);
        
        /// <summary>
        /// Dupliquer les infomrations d'une <see cref="Caisse"/> vers une caisse cible.
        /// </summary>
        /// <param name="caisseSource">La caisse que l'on veut dupliquer</param>
        /// <param name="caisseCibleId">L'identifiant de la caisse cible</param>
        /// <param name="dossierCibleId">L'identifiant du dossier appartenant la caisse cible</param>
        /// <param name="domaineCible">Le domaine de la caisse que l'on souhaite dupliquer</param>
        /// <param name="compteId">Le compte qui doit êetre affecté à la caisse cible</param>
        /// <param name="journalId">Le journal qui doit êetre affecté à la caisse cible</param>
        /// <returns>Une caisse nouvellement créée</returns>
        Caisse DupliquerCaisse(CaisseBase caisseSource, Guid caisseCibleId, Guid dossierCibleId, int domaineCible, Guid compteId, Guid journalId);
    }
}
