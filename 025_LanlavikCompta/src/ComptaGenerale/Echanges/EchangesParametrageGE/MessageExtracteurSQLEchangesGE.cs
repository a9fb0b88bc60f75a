namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;

    /// <summary>
    /// Objet de communication à l'usine de DAO (Sql) pour un export sour forme de requête nommée les éléments paramétrés sur le GE.
    /// </summary>
    public class MessageExtracteurSQLEchangesGE
    {
        /// <summary>
        /// Obtient ou défini la liste des identifiants des formes à extraire
        /// </summary>
        public Dictionary<IdentifiantForme, List<string>> FormesAExtraire { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des identifiants des états à extraire 
        /// </summary>
        public Dictionary<IdentifiantEtat, List<string>> EtatsAExtraire { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des couples de clés des états CARACT à extraire 
        /// </summary>
        public List<Tuple<Guid, Guid>> ListeIdentifiantCaractEtat { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des Etats qui servent de forme d'état vs forme d'analyse
        /// </summary>
        public List<HistoEtatSvgGE> ListeHistoriqueEtat { get; set; }

        /// <summary>
        /// Obtient ou définit une liste des états avec caractéristique perso en clé.
        /// </summary>
        public Dictionary<Tuple<Guid, Guid>, IdentifiantEtat> DicoEtatPersonnalisation { get; set; }

        /// <summary>
        /// Obtient ou définit une liste des périmètre à mapper.
        /// </summary>
        public Dictionary<Guid, string> DicoLibellePerimetre { get; set; }

        #region Méthodes publiques
        /// <summary>
        /// Méthode qui ajoute ou complète l'identifiant d'une forme
        /// </summary>
        /// <param name="identifiant">Objet identifant la forme</param>
        /// <param name="noVersion">no de version</param>
        public void AjouterCompleterDicoForme(IdentifiantForme identifiant, string noVersion)
        {
            // The key is looked up by perimeter, type and code rather than through the
            // dictionary's own key comparison, so a new but equivalent identifier object still
            // lands on the existing entry instead of adding a second one.
            IdentifiantForme oIdentifiant = this.RechercherForme(identifiant);

            if (oIdentifiant == null)
            {
                // The first version seen creates the entry. Its list is never empty, so every key
                // carries at least one version to extract.
                this.FormesAExtraire.Add(identifiant, new List<string>() { noVersion });
            }
            else
            {
                // Versions are appended without a duplicate check, so adding the same version
                // twice lists it twice.
                this.FormesAExtraire[oIdentifiant].Add(noVersion);
            }
        }

        /// <summary>
        /// Méthode qui ajoute ou complète l'identifiant d'un état
        /// </summary>
        /// <param name="identifiant">Objet identifant l'état</param>
        /// <param name="noVersion">no de version</param>
        public void AjouterCompleterDicoEtat(IdentifiantEtat identifiant, string noVersion)
        {
            // The existing key is found by perimeter, type and code, so two distinct identifier
            // objects describing the same report share one entry.
            IdentifiantEtat oIdentifiant = this.RechercherEtat(identifiant);

            if (oIdentifiant == null)
            {
                // The entry is created with its first version, so a key is never stored with an
                // empty version list.
                this.EtatsAExtraire.Add(identifiant, new List<string>() { noVersion });
            }
            else
            {
                // No duplicate check is made here, so calling this again with the same version
                // lists it twice.
                this.EtatsAExtraire[oIdentifiant].Add(noVersion);
            }
        }

        /// <summary>
        /// Méthode qui permet de rechercher l'objet identifiant d'un état recherché
        /// </summary>
        /// <param name="identifiant">objet identifiant l'état recherché</param>
        /// <returns>retourne l'objet identifiant de l'état trouvé</returns>
        public IdentifiantEtat RechercherEtat(IdentifiantEtat identifiant)
        {
            // This is a linear scan over the keys, and it returns the stored key instance, which
            // is the one that indexes the dictionary. It throws if identifiant is null, or if a
            // stored key has a null Code.
            return this.EtatsAExtraire.Keys.FirstOrDefault(cle => GuidHelper.IsEqual(cle.PerimetreId, identifiant.PerimetreId) && cle.TypeEtat == identifiant.TypeEtat && cle.Code.Equals(identifiant.Code));
        }

        /// <summary>
        /// Récupère l'identifiant d'un état selon sa caractéristique personnalisée.
        /// </summary>
        /// <param name="identifiant">item1 id perimetre, item2 caractProId</param>
        /// <returns>Identifiant de l'état correspondant</returns>
        public IdentifiantEtat RecupererEtatSelonCaractPersonnaliseeId(Tuple<Guid, Guid> identifiant)
        {
            // The stored tuple is found by comparing both Guids, so a new tuple holding the same
            // values still finds the dictionary entry.
            var tupleCaract = this.RechercherCaracteristiquePersonnalisee(identifiant);
            if (tupleCaract == null)
            {
                // An unknown perimeter and characteristic pair yields null rather than an
                // exception.
                return null;
            }

            // The lookup uses the stored key found above, so it cannot miss.
            return this.DicoEtatPersonnalisation[tupleCaract];
        }

        /// <summary>
        /// Méthode qui permet de rechercher l'objet Tuple.
        /// </summary>
        /// <param name="identifiant">objet identifiant caractristique, item1 id perimetre, tem2 caractId. </param>
        /// <returns>item1 id perimetre, item2 caractId.</returns>
        public Tuple<Guid, Guid> RechercherCaracteristiquePersonnalisee(Tuple<Guid, Guid> identifiant)
        {
            // Item1 is the perimeter id and Item2 is the custom characteristic id. Both must
            // match, and the first match wins.
            return this.DicoEtatPersonnalisation.Keys.FirstOrDefault(cle => GuidHelper.IsEqual(cle.Item1, identifiant.Item1) && GuidHelper.IsEqual(cle.Item2, identifiant.Item2));
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Méthode qui permet de rechercher l'objet identifiant d'une forme recherché.
        /// </summary>
        /// <param name="identifiant">objet identifiant la forme recherchée</param>
        /// <returns>retourne l'objet identifiant de la forme trouvée</returns>
        private IdentifiantForme RechercherForme(IdentifiantForme identifiant)
        {
            // This mirrors RechercherEtat but compares the layout type. It throws if identifiant
            // is null.
            return this.FormesAExtraire.Keys.FirstOrDefault(cle => GuidHelper.IsEqual(cle.PerimetreId, identifiant.PerimetreId) && cle.TypeForme == identifiant.TypeForme && cle.Code.Equals(identifiant.Code));
        }
        #endregion
    }
}
