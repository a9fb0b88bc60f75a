namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

    /// <summary>
    /// Message pour l'intégration des identifiants ayant été intégrés.
    /// </summary>
    public class MessageIntegrateurSQLEchangeGE
    {
        /// <summary>
        /// Obtient ou défini la liste des identifiants des formes transférées.
        /// </summary>
        public List<IdentifiantForme> ListeIdFormeTransferee { get; set; }

        /// <summary>
        /// Obtient ou défini une liste de couple de périmètre correspondant. Clé : Source, Valeur : Destination
        /// </summary>
        public Dictionary<Guid, Guid> DicoCorrespondancePerimetre { get; set; }
    }
}
