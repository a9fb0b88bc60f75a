namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using System.Collections.Generic;
    using Lanlavik.Data;
    
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

    /// <summary>
    /// Interface qui servira pour l'implémentation du fournisseur d'états des sources MWC pour le moteur d'édition C/S.
    /// </summary>
    public interface IFournisseurEditionsEtatEtFormes
    {
        /// <summary>
        /// Etat utilisé pour l'édition prenant donc en compte ses variables, la devise utilisée, nombre de décimale, etc.
        /// Attention, propriété en lecture / écriture car le fournisseur d'états derrière peut être créé avant que le dictionnaire d'états et formes ne soit créé.
        /// Il est donc utile d'avoir accès en écriture à ces propriétés.
        /// </summary>
        Etat Etat { get; set; }

        /// <summary>
        /// Liste des états liés à l'état en cours
        /// </summary>
        List<EtatForme> EtatFormes { get; set; }

        /// <summary>
        /// Liste des forme utilisées pour l'état en cours
        /// </summary>
        List<Forme> Formes { get; set; }

        /// <summary>
        /// Indique si on a à faire à un ancien fournisseur de données parce qu'il n'existe pas de liaison entre le détail d'état et la forme.
        /// Dans un tel cas il faudra essayer de récupérer les formes qui correspondent le mieux aux numéros de détails (ex: n°3 = 2N6, n°5 = 2N8, etc...)
        /// </summary>
        bool EstAncienParametrageEtatForme { get; }

        /// <summary>
        /// Paramétrages pour le fournisseur de données 
        /// </summary>
        IFournisseurEditionsParametrages Parametrages { get; }

        /// <summary>
        /// Dictionnaires des variables d'état pour le fournisseur de états. Voir IFournisseurEditionsDictionnaires.
        /// </summary>
        IFournisseurEditionsDictionnaires Dictionnaires { get; }

        /// <summary>
        /// Charge la forme corespondante à l'état.
        /// </summary>
        /// <param name="identForme">l'identifiant de la forme.</param>
        /// <param name="estDossierTest">Indique si le dossier est un dossier test</param>
        /// <returns>La forme correspondante à l'état</returns>
        BusinessResult<Forme> ChargerFormeCorrespondantEtatForme(IdentifiantForme identForme, bool estDossierTest);
    }
}
