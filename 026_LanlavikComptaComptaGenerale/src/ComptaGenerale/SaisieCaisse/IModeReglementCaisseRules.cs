using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Business rules for the payment methods a cash register inherits from its cash safe, and for
    /// copying those methods to another register or file.
    /// </summary>
    public interface IModeReglementCaisseRules
    {
        /// <summary>
        /// Transforme la liste des mode de reglement que l'on a récupéré depuis le coffre afin qu'elle soit utilisable dans la caisse
        /// Le code de reglement, sera en fait le libellé, le libelle le code de reglement, le domaine sera celui de la caisse
        /// Le compte de fond et le compte de tresorerie seront ceux du coffre et de plus le code journal sera celui de la tresorerie du coffre.
        /// </summary>
        /// <param name="listeModeReglementCoffre">Liste des modes de règlement coffre</param>
        /// <param name="listeModeReglementCaisseAssocie">Liste des modes de règlement caisse coffre que l'utilisateur a déjà utilisé pour cette caisse</param>
        /// <param name="avecCaisse">Vrai si on charge les modes de règlements des caisses, false sinon</param>
        /// <returns>Liste des modes de reglement à afficher dans la caisse</returns>
        IList<ModeReglementCaisse> TransformeListeModeReglementCoffre(IList<ModeReglementCaisse> listeModeReglementCoffre, IList<ModeReglementCaisse> listeModeReglementCaisseAssocie, bool avecCaisse);

        /// <summary>
        /// Contrôle de l'état d'apport/dépense/sortie d'une caisse si on modifie son coffre d'origine
        /// </summary>
        /// <param name="caisseCourante">La caisse en cours de modification</param>
        /// <returns>Le résultat de l'opération</returns>
        BusinessResult ControleCaisseApportDepensesSortie(Caisse caisseCourante);

        /// <summary>
        /// Builds a copy of a register payment method under a new id, target file, domain, account
        /// and register. The source object is passed in and a new ModeReglementCaisse is returned;
        /// the caller supplies the new id, so it is not generated here.
        /// </summary>
        ModeReglementCaisse DupliquerModeReglementCaisse(ModeReglementCaisse modeReglementCaisseSource,
                                                                         Guid modereglementCaisseCibleId,
                                                                         Guid dossierCibleId,
                                                                         int domaineCibleId,
                                                                         Guid compteId,
                                                                         Guid caisseId);
    }
}
