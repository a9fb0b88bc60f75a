using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Contexte de la fenêtre de de Virement de Mvts sur cpt
    /// </summary>
    public class VirmtMvtSurCptContexte
    {
        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du compte origine
        /// </summary>
        public Guid? CompteOrigineId { get; set; }

        /// <summary>
        /// Identifiant de la période FISCALE 
        /// </summary>
        public Guid? PeriodeSituationId { get; set; }

        /// <summary>
        /// Indique si le virement porte sur des mouvements extra-comptables, null si non défini
        /// </summary>
        public bool? EstExtraComptable { get; set; }

        /// <summary>
        /// Liste des ids des mvts du cpt origine cochés pour virement     
        /// </summary>
        public List<Guid> ListeMouvementsId { get; set; }

        /// <summary>
        /// Somme des mvts cochés et qui devront être virés
        /// </summary>
        public decimal? SommeMontantAVirer { get; set; }

        /// <summary>
        /// Nb de mvts sur le Cpt, null la première fois puisqu'on a pas tous les mvts à virer. Permet de détecter les autres classes
        /// que les consultations
        /// </summary>
        public int? NbMvtsCpt { get; set; }

        /// <summary>
        /// Teste que tous les Mvts sélectionnés sont de classe Ecriture
        /// </summary>
        public bool EstClasseEcritureUnique { get; set; }

        /// <summary>
        /// Patch gestion notification (patch client) : indique si l'écran est en cours de fermeture forcée 
        /// par la fenetre de notification (astérisque jaune) sortie d'une période. Dans ce cas là pas de message de confirmation.
        /// </summary>
        public bool EstGestionNotification { get; set; }

        /// <summary>
        /// Object Provider
        /// </summary>
        public Lanlavik.ComponentModel.IObjectProvider ObjectProvider { get; set; }

        /// <summary>
        /// Clef du contexte
        /// </summary>
        public Guid Key { get; set; }

        /// <summary>
        /// indique si le VrmtMvt est autorisé à virer sur des comptes lettrés
        /// </summary>
        public bool EstVrmtMvtLettreAutorise { get; set; }

        /// <summary>
        /// définit le type de mouvement d'origine (saisi ou fiscal)
        /// </summary>
        public TypeCompteOrigineVirMvts TypeCompteOrigine { get; set; }

        /// <summary>
        /// définit le type de solde (F4) et le mode de détail des comptes à l'origine de l'écran de virement et qui lui sert
        /// de filtre sur les consultaions des comptes prenant en compte l'évolution fiscale dans les tiers et le détail.
        /// En fiscal c'est FiltreBalClasseJournal qui est utilisé.
        /// </summary>
        public ModeFiscalGestion? FiltreBalClasseJournal { get; set; }

        /// <summary>
        /// gestion 2 écritures en classe X
        /// </summary>
        public List<EcritureLegerePourVrmt> ListeEcritureLegerePourVrmt { get; set; } //#28312
    }
}
