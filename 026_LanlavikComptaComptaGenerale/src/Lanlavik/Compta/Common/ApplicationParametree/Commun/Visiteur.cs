using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Visiteur d'arbre de formule
    /// </summary>
    public abstract class Visiteur
    {
        #region Méthodes surchargées

        ////Soit la méthode fait la visite de l'arbre soit elle implémente une méthode abstraite qui sera appelée pour chaque nœud (ex change l'identifiant dont la formule fait référence)

        #region Méthodes abstraites

        /// <summary>
        /// Traiment pour un nœud NoeudExtrac
        /// </summary>
        /// <param name="noeudTernaire">NoeudExtrac</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudExtrac(NoeudTernaire noeudTernaire, Lanlavik.Data.BusinessResult br);

        /// <summary>
        /// Traiment pour un nœud NoeudCumulSurEnfants
        /// </summary>
        /// <param name="noeudTernaire">NoeudCumulSurEnfants</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudCumulSurEnfants(NoeudTernaire noeudTernaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationInfOuEgal
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationInfOuEgal</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationInfOuEgal(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationSupOuEgal
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationSupOuEgal</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationSupOuEgal(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationSup
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationSup</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationSup(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationInf
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationInf</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationInf(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationDifférent
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationDifférent</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationDifferent(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationEgal
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationEgal</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationEgal(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationOu
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationOu</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationOu(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationEt
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationEt</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationEt(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudDivision
        /// </summary>
        /// <param name="noeudBinaire">noeudDivision</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudDivision(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudMultiplication
        /// </summary>
        /// <param name="noeudBinaire">noeudMultiplication</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudMultiplication(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudSoustraction
        /// </summary>
        /// <param name="noeudBinaire">NoeudSoustraction</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudSoustraction(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudAddition
        /// </summary>
        /// <param name="noeudBinaire">noeudAddition</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudAddition(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traiment pour un noeudLireValeurListe
        /// </summary>
        /// <param name="noeudBinaire">noeudLireValeurListe</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudLireValeurListe(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudTrier
        /// </summary>
        /// <param name="noeudBinaire">noeudTrier</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudTrier(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traiment pour un noeudRemplacerJoker
        /// </summary>
        /// <param name="noeudUnaire">noeudRemplacerJoker</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudRemplacerJoker(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudConcatenerListeTexteEnrichi
        /// </summary>
        /// <param name="noeudBinaire">noeudConcatenerListeTexteEnrichi</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudConcatenerListeTexteEnrichi(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudConcatenerTexteEnrichi
        /// </summary>
        /// <param name="noeudTernaire">noeudConcatenerTexteEnrichi</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudConcatenerTexteEnrichi(NoeudTernaire noeudTernaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud noeudLireDonneeExterneBDD
        /// </summary>
        /// <param name="noeudUnaire">noeudLireDonneeExterneBDD</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudLireDonneeExterne(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudDate
        /// </summary>
        /// <param name="noeudUnaire">noeudDate</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudDate(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un noeud NoeudVal
        /// </summary>
        /// <param name="noeudUnaire">noeudVal</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudVal(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudSomme
        /// </summary>
        /// <param name="noeudUnaire">noeudSomme</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudSomme(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud noeudCompter
        /// </summary>
        /// <param name="noeudUnaire">noeudCompter</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudCompter(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudChaine
        /// </summary>
        /// <param name="noeudUnaire">noeudChaine</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudChaine(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudLong
        /// </summary>
        /// <param name="noeudUnaire">noeudLong</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudLong(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un noeud NoeudNum
        /// </summary>
        /// <param name="noeudUnaire">noeudNum</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudNum(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudPourcentage
        /// </summary>
        /// <param name="noeudUnaire">noeudPourcentage</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudPourcentage(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudValPres
        /// </summary>
        /// <param name="noeudUnaire">noeudValPres</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudValPres(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudEnt
        /// </summary>
        /// <param name="noeudUnaire">noeudEnt</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudEnt(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudAbs
        /// </summary>
        /// <param name="noeudUnaire">noeudAbs</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudAbs(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudMois
        /// </summary>
        /// <param name="noeudUnaire">noeudMois</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudMois(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudDateFinMois
        /// </summary>
        /// <param name="noeudUnaire">noeudDateFinMois</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudDateFinMois(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un noeudAnnee
        /// </summary>
        /// <param name="noeudUnaire">noeudAnnee</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudAnnee(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un noeudNumTrimestre
        /// </summary>
        /// <param name="noeudUnaire">noeudNumTrimestre</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudNumTrimestre(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un noeudJour
        /// </summary>
        /// <param name="noeudUnaire">noeudJour</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudJour(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud noeudNon
        /// </summary>
        /// <param name="noeudUnaire">noeudNon</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudNon(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudMoins
        /// </summary>
        /// <param name="noeudUnaire">noeudMoins</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudMoins(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudArrondi
        /// </summary>
        /// <param name="noeudBinaire">noeudArrondi</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudArrondi(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationMin
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationMin</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationMin(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationMax
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationMax</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationMax(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationNbJour
        /// </summary>
        /// <param name="noeudBinaire">noeudOperationNbJour</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationNbJour(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudOperationNbMois
        /// </summary>
        /// <param name="noeudBinaire">NoeudOperationNbMois</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudOperationNbMois(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un noeudCompterEnfants
        /// </summary>
        /// <param name="noeudBinaire">noeudCompterEnfants</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudCompterEnfants(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudContient
        /// </summary>
        /// <param name="noeudBinaire">noeudContient</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudContient(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudTerminePar
        /// </summary>
        /// <param name="noeudBinaire">noeudTerminePar</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudTerminePar(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudCommencePar
        /// </summary>
        /// <param name="noeudBinaire">noeudCommencePar</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudCommencePar(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudValeurCalculee
        /// </summary>
        /// <param name="noeudUnaire">NoeudValeurCalculee</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudValeurCalculee(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudValeurForcee
        /// </summary>
        /// <param name="noeudUnaire">NoeudValeurForcee</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudValeurForcee(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudEstForcee
        /// </summary>
        /// <param name="noeudUnaire">NoeudEstForcee</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudEstForcee(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud NoeudEstFigee
        /// </summary>
        /// <param name="noeudUnaire">NoeudEstFigee</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudEstFigee(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud noeudMonnaie
        /// </summary>
        /// <param name="noeudUnaire">NoeudMonnaie</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudMonnaie(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud Max
        /// </summary>
        /// <param name="noeudUnaire">Max</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudMax(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un nœud Min
        /// </summary>
        /// <param name="noeudUnaire">Min</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudMin(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un NoeudLibellePays
        /// </summary>
        /// <param name="noeudUnaire">NoeudLibellePays</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudLibellePays(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traitement pour un NoeudFiltrer
        /// </summary>
        /// <param name="noeudUnaire">NoeudFiltrer</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudFiltrer(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br);

        /// <summary>
        /// Traitement pour un noeudFonctionComptable
        /// </summary>
        /// <param name="noeudFonctionComptable">noeudFonctionComptable</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudFonctionComptable(NoeudFonctionComptable noeudFonctionComptable, Lanlavik.Data.BusinessResult br);


        /// <summary>
        /// Traiment d'un noeudConstant
        /// </summary>
        /// <param name="noeudConstant">constante</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudConstant(NoeudConstant noeudConstant, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traiment d'un noeudSiAlors
        /// </summary>
        /// <param name="noeudSiAlorsSinon">noeudSiAlorsSinon</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudSiAlorsSinon(NoeudSiAlorsSinon noeudSiAlorsSinon, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traiment d'un noeudDonnee
        /// </summary>
        /// <param name="noeudDonnee">noeudDonnee</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterNoeudDonnee(NoeudDonnee noeudDonnee, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traiment de l'instance d'une classe ou d'un nuple
        /// </summary>
        /// <param name="noeudInstanceClasseOuNuple">noeudInstanceClasseOuNuple</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiterInstanceClasseOuNuple(Noeud noeudInstanceClasseOuNuple, Lanlavik.Data.BusinessResult br);
        /// <summary>
        /// Traiment d'un nœud d'information de contexte
        /// </summary>
        /// <param name="noeudInformationContext">noeudInformationContexte</param>
        /// <param name="br">renvoie les informations de l'exécution de la méthode</param>
        protected abstract void VisiteNoeudInformationContexte(NoeudInformationContexte noeudInformationContext, Lanlavik.Data.BusinessResult br);
        #endregion

        #endregion

        #region Méthodes protected

        /// <summary>
        /// VisiterNoeud
        /// Aiguille le nœud vers le traitement correspondant à son type, gère le cas du nœud null
        /// </summary>
        /// <param name="noeud">noeud</param>
        /// <param name="br">retour</param>
        protected virtual void VisiterNoeud(Noeud noeud, Lanlavik.Data.BusinessResult br)
        {
            // Type patterns are tried from top to bottom and the first match wins. Moving a case
            // above another whose type it shares a base with changes which handler receives the
            // node. A null node matches no type pattern, so it always reaches the default branch.
            switch (noeud)
            {
                // Binary nodes do not get one handler for the whole shape. They are dispatched
                // again on their operator in VisiteNoeudBinaire, so a binary node with an unlisted
                // operator ends up as an evaluation error.
                case NoeudBinaire noeudBinaire:
                    {
                        // The binary dispatcher is private. A derived visitor changes behaviour
                        // through the per-operator abstract handlers, or by overriding
                        // VisiterNoeud as a whole.
                        this.VisiteNoeudBinaire(noeudBinaire, br);
                        break;
                    }
                case NoeudConstant noeudConstant:
                    {
                        // Constants are matched before the conditional, data and unary cases, so a
                        // constant node that also fits a later pattern is always treated as a
                        // constant.
                        this.VisiterNoeudConstant(noeudConstant, br);
                        break;
                    }
                case NoeudSiAlorsSinon noeudSiAlorsSinon:
                    {
                        // The conditional node goes to a single handler. Which branches get
                        // visited, and in what order, is decided there and not here.
                        this.VisiterNoeudSiAlorsSinon(noeudSiAlorsSinon, br);
                        break;
                    }
                // These three data node types share one handler. Each is handed over through its
                // NoeudDonnee view so that derived visitors only implement VisiterNoeudDonnee. A
                // new data node type must be added to this list or it falls through to the later
                // cases or to the default error.
                case NoeudDonneeSaisie _:
                case NoeudDonneeCalculee _:
                case NoeudDonneeVirtuelle _:
                    {
                        // The handler receives the same object through an "as" conversion. If a
                        // listed type is not a NoeudDonnee, the conversion yields null and the
                        // handler gets null rather than the node.
                        this.VisiterNoeudDonnee(noeud as NoeudDonnee, br);
                        break;
                    }
                // Unary nodes are dispatched again on their operator in VisiteNoeudUnaire. This
                // case sits after the constant, conditional and data cases, so any of those node
                // types that is also a NoeudUnaire never reaches it.
                case NoeudUnaire noeudUnaire:
                    {
                        // The unary dispatcher is private as well. Only the per-operator handlers
                        // are extension points.
                        this.VisiteNoeudUnaire(noeudUnaire, br);
                        break;
                    }
                // Every NoeudFonction leads to an evaluation error, whatever its operator. Derived
                // visitors cannot intercept it because VisiterNoeudFonction is private and static.
                case NoeudFonction noeudFonction:
                    {
                        VisiterNoeudFonction(noeudFonction, br);
                        break;
                    }
                case NoeudFonctionComptable noeudFonctionComptable:
                    {
                        // This case comes after NoeudFonction. An object matching both patterns is
                        // therefore treated as a plain function and rejected, and never reaches
                        // this handler.
                        this.VisiterNoeudFonctionComptable(noeudFonctionComptable, br);
                        break;
                    }
                // Ternary nodes are dispatched again on their operator. Unlike the binary and
                // unary dispatchers, an unlisted ternary operator adds no error to br and the node
                // is simply skipped.
                case NoeudTernaire noeudTernaire:
                    {
                        this.VisiteNoeudTernaire(noeudTernaire, br);
                        break;
                    }
                // Class or tuple instances and class or tuple relations share one handler. It
                // receives the node as a plain Noeud, so the handler has to test the concrete type
                // itself if it needs to tell them apart.
                case NoeudInstanceClasseOuNuple _:
                case NoeudRelationClasseOuNuple _:
                    {
                        this.VisiterInstanceClasseOuNuple(noeud, br);
                        break;
                    }
                // Context information nodes are the last recognised type. Anything after this
                // point is either null or of an unknown type.
                case NoeudInformationContexte noeudInformationContext:
                    {
                        this.VisiteNoeudInformationContexte(noeudInformationContext, br);
                        break;
                    }
                default:
                    {
                        // Two different messages keep "no formula data was given" apart from "this
                        // node kind cannot be evaluated". The first covers only a null node and
                        // the second covers a non-null node of a type listed nowhere above.
                        if (noeud == null)
                        {
                            // A null node is reported as an error in br instead of throwing, so
                            // the caller must inspect br to learn that the visit did nothing.
                            br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.DonneeFormuleNonValorisee);
                        }
                        else
                        {
                            // A non-null node of an unknown type is not visited and gets no
                            // handler call. Only the error in br shows that it was encountered.
                            br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
                        }
                        break;
                    }
            }
        }

        #endregion

        #region Méthodes privées
        /// <summary>
        /// VisiteNoeudTernaire
        /// </summary>
        /// <param name="noeudTernaire">NoeudTernaire</param>
        /// <param name="br">BusinessResult</param>
        private void VisiteNoeudTernaire(NoeudTernaire noeudTernaire, Lanlavik.Data.BusinessResult br)
        {
            // Only three ternary operators are recognised here. Adding a value to
            // EnumOperateurTernaire without a case here makes such nodes silently ignored.
            switch (noeudTernaire.Operateur)
            {
                // CumulSurEnfants is the only ternary operator whose name suggests an aggregate
                // over children. Its traversal of those children belongs entirely to the handler.
                case EnumOperateurTernaire.CumulSurEnfants:
                    {
                        this.VisiterNoeudCumulSurEnfants(noeudTernaire, br);
                        break;
                    }
                // The operator Extrac is routed to VisiterNoeudExtrac.
                case EnumOperateurTernaire.Extrac:
                    {
                        this.VisiterNoeudExtrac(noeudTernaire, br);
                        break;
                    }
                // The ternary ConcatenerTexteEnrichi and the binary ConcatenerListeTexteEnrichi
                // are distinct handlers with distinct node shapes.
                case EnumOperateurTernaire.ConcatenerTexteEnrichi:
                    {
                        this.VisiterNoeudConcatenerTexteEnrichi(noeudTernaire, br);
                        break;
                    }
                // This default branch adds no error to br. A formula containing an unlisted
                // ternary operator therefore reports success without having been visited.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// VisiterNoeudBinaire
        /// </summary>
        /// <param name="noeudBinaire">NoeudBinaire</param>
        /// <param name="br">BusinessResult</param>
        private void VisiteNoeudBinaire(NoeudBinaire noeudBinaire, Lanlavik.Data.BusinessResult br)
        {
            // Each operator value has exactly one handler. Adding an operator to
            // EnumOperateurBinaire needs a new case and a new abstract handler, otherwise nodes
            // using it are rejected by the default branch.
            switch (noeudBinaire.Operateur)
            {
                // The arithmetic operators each have their own handler. Checks such as a zero
                // divisor in Division belong to the derived visitor, since this dispatcher
                // inspects no operand.
                case EnumOperateurBinaire.Plus:
                    {
                        this.VisiterNoeudAddition(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Moins:
                    {
                        this.VisiterNoeudSoustraction(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Mult:
                    {
                        this.VisiterNoeudMultiplication(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Div:
                    {
                        this.VisiterNoeudDivision(noeudBinaire, br);
                        break;
                    }
                // ET and OU are separate handlers. Whether the right operand is evaluated when the
                // left one already decides the result depends on the handler, not on this switch.
                case EnumOperateurBinaire.Et:
                    {
                        this.VisiterNoeudOperationEt(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Ou:
                    {
                        this.VisiterNoeudOperationOu(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Egal:
                    {
                        this.VisiterNoeudOperationEgal(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Diff:
                    {
                        this.VisiterNoeudOperationDifferent(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Inf:
                    {
                        this.VisiterNoeudOperationInf(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Sup:
                    {
                        this.VisiterNoeudOperationSup(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.SupOuEgal:
                    {
                        this.VisiterNoeudOperationSupOuEgal(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.InfOuEgal:
                    {
                        this.VisiterNoeudOperationInfOuEgal(noeudBinaire, br);
                        break;
                    }
                // The binary Max and Min take two operands and go to VisiterNoeudOperationMax and
                // VisiterNoeudOperationMin. The unary Max and Min further down go to
                // VisiterNoeudMax and VisiterNoeudMin, which are distinct handlers.
                case EnumOperateurBinaire.Max:
                    {
                        this.VisiterNoeudOperationMax(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Min:
                    {
                        this.VisiterNoeudOperationMin(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Arr:
                    {
                        this.VisiterNoeudArrondi(noeudBinaire, br);
                        break;
                    }
                // NbJour and NbMois are routed to separate handlers. Any date arithmetic they
                // perform lives in the derived visitor, not in this dispatcher.
                case EnumOperateurBinaire.NbJour:
                    {
                        this.VisiterNoeudOperationNbJour(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.NbMois:
                    {
                        this.VisiterNoeudOperationNbMois(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.CompterEnfants:
                    {
                        this.VisiterNoeudCompterEnfants(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.CommencePar:
                    {
                        this.VisiterNoeudCommencePar(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.TerminePar:
                    {
                        this.VisiterNoeudTerminePar(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Contient:
                    {
                        this.VisiterNoeudContient(noeudBinaire, br);
                        break;
                    }
                // List reading, sorting and rich text list concatenation are binary here. Their
                // unary or ternary counterparts, such as Filtrer or ConcatenerTexteEnrichi, are
                // dispatched by the other switches.
                case EnumOperateurBinaire.LireValeurListe:
                    {
                        this.VisiterNoeudLireValeurListe(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.Trier:
                    {
                        this.VisiterNoeudTrier(noeudBinaire, br);
                        break;
                    }
                case EnumOperateurBinaire.ConcatenerListeTexteEnrichi:
                    {
                        this.VisiterNoeudConcatenerListeTexteEnrichi(noeudBinaire, br);
                        break;
                    }
                default:
                    {
                        // An unlisted binary operator is reported with the same resource as an
                        // unknown node type, so the message alone does not say which one occurred.
                        br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
                        break;
                    }
            }
        }

        /// <summary>
        /// VisiterNoeudUnaire
        /// </summary>
        /// <param name="noeudUnaire">NoeudUnaire</param>
        /// <param name="br">BusinessResult</param>
        private void VisiteNoeudUnaire(NoeudUnaire noeudUnaire, Lanlavik.Data.BusinessResult br)
        {
            // The same rule applies as for binary nodes. Every value of EnumOperateurUnaire needs
            // a case here, or nodes using it are turned into an evaluation error.
            switch (noeudUnaire.Operateur)
            {
                case EnumOperateurUnaire.Moins:
                    {
                        this.VisiterNoeudMoins(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Non:
                    {
                        this.VisiterNoeudNon(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Jour:
                    {
                        this.VisiterNoeudJour(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Annee:
                    {
                        this.VisiterNoeudAnnee(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.NumTrimestre:
                    {
                        this.VisiterNoeudNumTrimestre(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.DateFinMois:
                    {
                        this.VisiterNoeudDateFinMois(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Mois:
                    {
                        this.VisiterNoeudMois(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Abs:
                    {
                        this.VisiterNoeudAbs(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Ent:
                    {
                        this.VisiterNoeudEnt(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.ValPres:
                    {
                        this.VisiterNoeudValPres(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Pourcentage:
                    {
                        this.VisiterNoeudPourcentage(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Num:
                    {
                        this.VisiterNoeudNum(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Long:
                    {
                        this.VisiterNoeudLong(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Chaine:
                    {
                        this.VisiterNoeudChaine(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Val:
                    {
                        this.VisiterNoeudVal(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Somme:
                    {
                        this.VisiterNoeudSomme(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Date:
                    {
                        this.VisiterNoeudDate(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Compter:
                    {
                        this.VisiterNoeudCompter(noeudUnaire, br);
                        break;
                    }
                // ValeurCalculee, ValeurForcee, EstForcee and EstFigee each have their own
                // handler. Nothing in this dispatcher links them, so any consistency between
                // forced and computed values is up to the derived visitor.
                case EnumOperateurUnaire.ValeurCalculee:
                    {
                        this.VisiterNoeudValeurCalculee(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.ValeurForcee:
                    {
                        this.VisiterNoeudValeurForcee(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.EstForcee:
                    {
                        this.VisiterNoeudEstForcee(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.EstFigee:
                    {
                        this.VisiterNoeudEstFigee(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Monnaie:
                    {
                        this.VisiterNoeudMonnaie(noeudUnaire, br);
                        break;
                    }
                // The six external-data readers share one handler, VisiterNoeudLireDonneeExterne,
                // which reads noeudUnaire.Operateur to know the type of the value to read.
                case EnumOperateurUnaire.LireDonneeExterneChaine:
                case EnumOperateurUnaire.LireDonneeExterneBool:
                case EnumOperateurUnaire.LireDonneeExterneDate:
                case EnumOperateurUnaire.LireDonneeExterneDecimal:
                case EnumOperateurUnaire.LireDonneeExterneMonnaie:
                case EnumOperateurUnaire.LireDonneeExterneEnt:
                    {
                        this.VisiterNoeudLireDonneeExterne(noeudUnaire, br);
                        break;
                    }
                // The unary Max and Min apply to a single operand, for example a list, and are
                // kept apart from the binary ones dispatched in VisiteNoeudBinaire.
                case EnumOperateurUnaire.Max:
                    {
                        this.VisiterNoeudMax(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Min:
                    {
                        this.VisiterNoeudMin(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.LibellePays:
                    {
                        this.VisiterNoeudLibellePays(noeudUnaire, br);
                        break;
                    }
                case EnumOperateurUnaire.Filtrer:
                    {
                        this.VisiterNoeudFiltrer(noeudUnaire, br);
                        break;
                    }
                // RemplacerJoker is unary here, while the related text concatenation operators are
                // binary or ternary.
                case EnumOperateurUnaire.RemplacerJoker:
                    {
                        this.VisiterNoeudRemplacerJoker(noeudUnaire, br);
                        break;
                    }
                default:
                    {
                        // An unlisted unary operator is reported as an evaluation error and its
                        // operand is not visited.
                        br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
                        break;
                    }
            }
        }

        /// <summary>
        /// VisiterNoeudFonction
        /// Représente une fonction spécifique, non développée ou non disponible en version  C#
        /// </summary>
        /// <param name="noeudFonction">NoeudFonction</param>
        /// <param name="br">BusinessResult</param>
        private static void VisiterNoeudFonction(NoeudFonction noeudFonction, Lanlavik.Data.BusinessResult br)
        {
            // The switch has only a default branch, so every operator of a NoeudFonction ends in
            // the same error. Supporting one means adding a case here, since this method is
            // private and cannot be overridden.
            switch (noeudFonction.Operateur)
            {
                default:
                    {
                        // The error is added to br and no handler is called. The function's
                        // arguments are therefore never visited.
                        br.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
                        break;
                    }
            }
        }

        #endregion
    }
}
