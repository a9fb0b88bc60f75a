using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Static helpers that store a screen's layout and filter values as one serialized dictionary
    /// of strings, and that find, rename, remove or re-sort named elements in that layout. Searches
    /// go at most two levels deep: top-level elements, then the direct children of each
    /// ContentControlFormatState.
    /// </summary>
    public static class VueHelper
    {
        /// <summary>
        ///Information de persistance également utilisé pour l'export en binaire de la vue ou des informations qu'elle contiendra
        /// </summary>
        private const string Dictionnaire_Visuel = "VISUEL";
        /// <summary>
        /// Dictionary key under which the serialized filter data is stored next to the VISUEL
        /// layout entry. Renaming either key makes previously stored views unreadable.
        /// </summary>
        private const string Dictionnaire_Donnees = "DONNEES";

        #region Sérialisation / Désérialisation
        #region Datacontractserializer

        /// <summary>
        /// Désérialise un objet depuis une chaine de caractère
        /// </summary>
        /// <typeparam name="T">Type de l'objet</typeparam>
        /// <param name="valeurSerialise">Valeur chaine en entrée</param>
        /// <returns>instance de l'objet</returns>
        public static T Deserialiser<T>(string valeurSerialise)
        {
            // The text is written as UTF-8 bytes to match Serialiser, which decodes its output as
            // UTF-8. The stream must be rewound before ReadObject, or the reader starts at the end
            // and finds nothing.
            MemoryStream memoryStream = new MemoryStream();
            byte[] buffer = Encoding.UTF8.GetBytes(valeurSerialise);
            memoryStream.Write(buffer, 0, buffer.Length);

            // Malformed or mismatched XML makes ReadObject throw instead of returning null, so
            // callers see the exception.
            DataContractSerializer ser = new DataContractSerializer(typeof(T));
            memoryStream.Seek(0, SeekOrigin.Begin);
            return (T)ser.ReadObject(memoryStream);
        }

        /// <summary>
        ///  Sérialise l'objet
        /// </summary>
        /// <param name="valeur">Valeur à sérialisée</param>
        /// <returns>Valeur chaine de caractère</returns>
        public static string Serialiser<T>(T valeur)
        {
            using (MemoryStream stream1 = new MemoryStream())
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(T));
                // DataContractSerializer writes UTF-8 by default, so decoding with UTF-8 gives
                // back the XML text that Deserialiser expects.
                ser.WriteObject(stream1, valeur);
                return Encoding.UTF8.GetString(stream1.ToArray());
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Lit la  cste de dictionnaire visuel
        /// </summary>
        /// <returns>mot cle Visuel</returns>
        public static string LireCstDictionnaireVisuel()
        {
            return Dictionnaire_Visuel;
        }

        /// <summary>
        /// fusionne 2 objets en string
        /// </summary>
        /// <param name="formatState">Format state</param>
        /// <param name="donneesFiltreSerialise">Données en String</param>
        /// <returns>Fusion en string</returns>
        public static string Fusionner(MainFormatState formatState, string donneesFiltreSerialise)
        {
            // Absent parts are simply left out. A null layout and an empty filter string still
            // serialize an empty dictionary, never null.
            Dictionary<string, string> dictionnaireDonneBDD = new Dictionary<string, string>();

            // Contrôle visuel
            if (formatState != null)
            {
                // The layout is serialized on its own and stored as a string, so the outer
                // dictionary only ever holds strings. Reading it back therefore needs two
                // deserializations.
                dictionnaireDonneBDD.Add(Dictionnaire_Visuel, Serialiser(formatState));
            }

            // Données filtres
            if (!string.IsNullOrEmpty(donneesFiltreSerialise))
            {
                // The filter string is stored as given. ExtraireDonnees later reads it as a
                // serialized Dictionary<string, string>, so it must have that shape.
                dictionnaireDonneBDD.Add(Dictionnaire_Donnees, donneesFiltreSerialise);
            }

            // Sérialisation de tout le dictionnaire
            return Serialiser(dictionnaireDonneBDD);
        }

        /// <summary>
        /// Extrait un format state à partir d'un format state sérialisé
        /// </summary>
        /// <param name="donneesBDD">Données BDD à extraire</param>
        /// <returns>Renvoi le format state ou null si le moteur n'a pas de format state stocké</returns>
        public static MainFormatState ExtraireFormatState(string donneesBDD)
        {
            // Null or empty input gives null without deserializing anything. Text that is not
            // valid XML still throws.
            if (!string.IsNullOrEmpty(donneesBDD))
            {
                // Désérialisation de tout le dictionnaire
                Dictionary<string, string> dictionnaireDonnee = Deserialiser<Dictionary<string, string>>(donneesBDD);

                if (dictionnaireDonnee != null)
                {
                    string donneesSerialise;

                    // Récupération format state
                    if (dictionnaireDonnee.TryGetValue(Dictionnaire_Visuel, out donneesSerialise))
                    {
                        // Second pass: the value under VISUEL is itself serialized XML of a
                        // MainFormatState.
                        return Deserialiser<MainFormatState>(donneesSerialise);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Extrait des données à partir d'un string
        /// </summary>
        /// <param name="donneesBDD">Données BDD à extraire</param>
        /// <returns>Renvoi le dictionnaire de données ou null si le moteur n'a pas de données stockées</returns>
        public static Dictionary<string, string> ExtraireDonnees(string donneesBDD)
        {
            if (!string.IsNullOrEmpty(donneesBDD))
            {
                // Désérialisation de tout le dictionnaire
                Dictionary<string, string> dictionnaireDonnee = Deserialiser<Dictionary<string, string>>(donneesBDD);

                if (dictionnaireDonnee != null)
                {
                    string donneesSerialise;       // Données sérialisé

                    if (dictionnaireDonnee.TryGetValue(Dictionnaire_Donnees, out donneesSerialise))
                    {
                        // The filter entry is a nested serialized dictionary, which is
                        // deserialized separately from the outer one.
                        return Deserialiser<Dictionary<string, string>>(donneesSerialise);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Extrait un clone de la formatState.
        /// </summary>
        /// <param name="formatState">format state englobant</param>
        /// <param name="elementName">nom de l'element</param>
        /// <returns>une copie de la vue</returns>
        public static FormatStateElementBase ExtraireElementClone(MainFormatState formatState, string elementName)
        {
            FormatStateElementBase resultat = ExtraireElement(formatState, elementName);
            // The clone lets callers read or change the element without touching the live layout.
            // A missing element gives null.
            return resultat != null ? resultat.Clone() : null;
        }

        /// <summary>
        /// Extrait au sein du mainformatState l'élément qui correspond au nom recherché.
        /// </summary>
        /// <param name="mainFormatState">MainFormatState</param>
        /// <param name="elementName">nom de l'élément recherché dans le formatState</param>
        /// <returns>l'élément concernée</returns>
        public static FormatStateElementBase ExtraireElement(MainFormatState mainFormatState, string elementName)
        {
            FormatStateElementBase resultat = null;

            // Depth-first search. A top-level match wins over a nested one only when it comes
            // earlier in the list, and the first match found ends the loop.
            if (mainFormatState != null && mainFormatState.FormatStates != null)
            {
                foreach (FormatStateElementBase formatStateCourant in mainFormatState.FormatStates)
                {
                    // string.Equals with no comparison argument is ordinal and case-sensitive. A
                    // null elementName matches only elements whose Name is null.
                    if (string.Equals(formatStateCourant.Name, elementName))
                    {
                        resultat = formatStateCourant;
                    }
                    else
                    {
                        ContentControlFormatState firstLevelContentControlFormatState = formatStateCourant as
                            ContentControlFormatState;
                        if (firstLevelContentControlFormatState != null)
                        {
                            // Only direct children are searched here. This overload does not
                            // recurse, so deeper descendants are never found.
                            resultat = ExtraireElement(firstLevelContentControlFormatState, elementName);
                        }
                    }

                    if (resultat != null)
                    {
                        // élément trouvé, on sort de la boucle
                        break;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Extrait au sein du ContentControlformatState l'élément qui correspond au nom recherché.
        /// </summary>
        /// <param name="contentControlFormatState">ContentControlFormatState</param>
        /// <param name="elementName">nom de l'élément recherché dans le formatState</param>
        /// <returns>l'élément concernée</returns>
        public static FormatStateElementBase ExtraireElement(ContentControlFormatState contentControlFormatState, string elementName)
        {
            FormatStateElementBase resultat = null;

            // This throws if ChildrenFormatState is null. The other overloads guard against null,
            // but this one does not.
            foreach (FormatStateElementBase formatStateCourant in contentControlFormatState.ChildrenFormatState)
            {
                if (string.Equals(formatStateCourant.Name, elementName))
                {
                    resultat = formatStateCourant;
                    break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Supprime dans la vue tout sauf le formatStateElement dont le nom correspond au nom recherché.
        /// </summary>
        /// <param name="mainFormatState">MainFormatState</param>
        /// <param name="elementName">nom de l'élément recherché dans le formatState</param>
        /// <returns>Vrai l'élément a été trouvé et fantomisé.</returns>
        public static bool SupprimerToutSauf(MainFormatState mainFormatState, string elementName)
        {
            // Despite its name, this removes only the first element with the matching name, at top
            // level or one level down, and leaves everything else in place.
            bool resultat = false;

            // Count is read again on every pass, so the bound follows the list as it shrinks. The
            // loop exits right after a removal, so no element is skipped.
            for (int indexationFormatState = 0; mainFormatState.FormatStates != null && indexationFormatState <= (mainFormatState.FormatStates.Count - 1); indexationFormatState++)
            {
                if (string.Equals(mainFormatState.FormatStates[indexationFormatState].Name, elementName))
                {
                    mainFormatState.FormatStates.RemoveAt(indexationFormatState);

                    resultat = true;
                }
                else
                {
                    ContentControlFormatState cccfs = mainFormatState.FormatStates[indexationFormatState] as ContentControlFormatState;
                    if (cccfs != null)
                    {
                        resultat = SupprimerToutSauf(cccfs, elementName);
                    }
                }

                if (resultat)
                {
                    break;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Supprime dans la vue tout sauf le formatStateElement dont le nom correspond au nom recherché.
        /// </summary>
        /// <param name="contentControlFormatState">ContentControlformatState</param>
        /// <param name="elementName">nom de l'élément recherché dans le formatState</param>
        /// <returns>Vrai l'élément a été trouvé et fantomisé.</returns>
        public static bool SupprimerToutSauf(ContentControlFormatState contentControlFormatState, string elementName)
        {
            bool resultat = false;

            // Removes only the first matching child, then stops.
            for (int indexationFormatState = 0; contentControlFormatState.ChildrenFormatState != null && indexationFormatState <= (contentControlFormatState.ChildrenFormatState.Count - 1); indexationFormatState++)
            {
                // Si la vue correspond à la vue de détail à imprimer
                if (string.Equals(contentControlFormatState.ChildrenFormatState[indexationFormatState].Name, elementName))
                {
                    contentControlFormatState.ChildrenFormatState.RemoveAt(indexationFormatState);

                    resultat = true;
                    break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Supprime dans la vue formatstate le formatStateElement dont le nom correspond au nom recherché.
        /// </summary>
        /// <param name="mainFormatState">format state</param>
        /// <param name="elementName">nom de l'élément recherché dans le formatState</param>
        /// <returns>Vrai l'élément a été trouvé et fantomisé.</returns>
        public static bool SupprimerUniquement(MainFormatState mainFormatState, string elementName)
        {
            // Keeps the matching elements and removes every other one. A container survives only
            // if at least one of its direct children matches, and in that case all its other
            // children are removed. Returns true if anything was kept.
            bool resultat = false;

            // The index moves forward only when an element is kept. After RemoveAt the next
            // element slides into the current index, so the same index is checked again. Example:
            // with [A, B, C] and the name B, A is removed, B is kept at index 0, and C is removed
            // from index 1.
            for (int indexation = 0; mainFormatState.FormatStates != null && indexation <= (mainFormatState.FormatStates.Count - 1); )
            {
                if (!string.Equals(mainFormatState.FormatStates[indexation].Name, elementName))
                {
                    ContentControlFormatState fsecccs = mainFormatState.FormatStates[indexation] as ContentControlFormatState;
                    if (fsecccs != null)
                    {
                        if (SupprimerUniquement(fsecccs, elementName))
                        {
                            resultat = true;
                            indexation++;
                        }
                        else
                        {
                            mainFormatState.FormatStates.RemoveAt(indexation);
                        }
                    }
                    else
                    {
                        // An element that does not match and is not a container has nothing to
                        // keep, so it is removed.
                        mainFormatState.FormatStates.RemoveAt(indexation);
                    }
                }
                else
                {
                    resultat = true;
                    indexation++;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Supprime dans la vue formatstate le formatStateElement dont le nom correspond au nom recherché.
        /// </summary>
        /// <param name="contentControlFormatState">format state</param>
        /// <param name="elementName">nom de l'élément recherché dans le formatState</param>
        /// <returns>Vrai l'élément a été trouvé et fantomisé.</returns>
        public static bool SupprimerUniquement(ContentControlFormatState contentControlFormatState, string elementName)
        {
            bool resultat = false;

            // Same in-place filter pattern: on a removal the index stays where it is. Every child
            // that matches is kept, including duplicates.
            for (int indexation = 0; contentControlFormatState.ChildrenFormatState != null && indexation <= (contentControlFormatState.ChildrenFormatState.Count - 1); )
            {
                if (!string.Equals(contentControlFormatState.ChildrenFormatState[indexation].Name, elementName))
                {
                    contentControlFormatState.ChildrenFormatState.RemoveAt(indexation);
                }
                else
                {
                    resultat = true;
                    indexation++;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Renomme dans la vue le formatStateElement dont le nom correspond.
        /// </summary>
        /// <param name="mainFormatState">format state</param>
        /// <param name="elementNameAncienNom">ancien nom de l'élément recherché dans le formatState</param>
        /// <param name="elementNameNouveauNom">nouveau nom recherché dans le formatState</param>
        /// <returns>Vrai l'élément a été trouvé et Renommé.</returns>
        public static bool RenommerElement(MainFormatState mainFormatState, string elementNameAncienNom, string elementNameNouveauNom)
        {
            bool resultat = false;

            // This throws if FormatStates is null, because there is no guard here, unlike in
            // ExtraireElement.
            foreach (FormatStateElementBase fseb in mainFormatState.FormatStates)
            {
                ContentControlFormatState cccfs;

                if (string.Equals(fseb.Name, elementNameAncienNom))
                {
                    // Only the first occurrence is renamed, searching depth-first through
                    // top-level elements and then direct children. If the name appears more than
                    // once, the others keep the old name.
                    fseb.Name = elementNameNouveauNom;
                    resultat = true;
                }
                else if ((cccfs = fseb as ContentControlFormatState) != null)
                {
                    if (RenommerElement(cccfs, elementNameAncienNom, elementNameNouveauNom))
                    {
                        resultat = true;
                    }
                }

                if (resultat)
                {
                    break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Renomme dans la vue le formatStateElement dont le nom correspond.
        /// </summary>
        /// <param name="contentControlFormatState">format state</param>
        /// <param name="elementNameAncienNom">ancien nom de l'élément recherché dans le formatState</param>
        /// <param name="elementNameNouveauNom">nouveau nom recherché dans le formatState</param>
        /// <returns>Vrai l'élément a été trouvé et Renommé.</returns>
        public static bool RenommerElement(ContentControlFormatState contentControlFormatState, string elementNameAncienNom, string elementNameNouveauNom)
        {
            bool resultat = false;

            foreach (FormatStateElementBase fseb in contentControlFormatState.ChildrenFormatState)
            {
                if (string.Equals(fseb.Name, elementNameAncienNom))
                {
                    fseb.Name = elementNameNouveauNom;
                    resultat = true;

                    break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Applique les données de tri au formatState
        /// </summary>
        /// <param name="mainFormatState">format state</param>
        /// <param name="listeColonneTri">liste des colonnes et leur tri</param>
        /// <param name="extendedDataGridColumnFormatStateName">nom de l'élément recherché dans le formatState</param>
        /// <returns>Vrai si el tri a bien été appliqué, faux sinon.</returns>
        public static bool AppliquerTri(MainFormatState mainFormatState, List<ExtendedDataGridColumnFormatState> listeColonneTri, string extendedDataGridColumnFormatStateName)
        {
            // An empty sort list changes nothing and returns false. Columns are not reset in that
            // case.
            if (listeColonneTri.Count > 0)
            {
                // ExtraireElement already searches one level of children. The fallback loop below
                // therefore runs only when that search finds nothing or finds an element that is
                // not a grid.
                ExtendedDataGridFormatState edgfs = ExtraireElement(mainFormatState, extendedDataGridColumnFormatStateName) as ExtendedDataGridFormatState;
                if (edgfs != null)
                {
                    // Pour chaque colonne on applique, on met drt = null et SortOrder = 0 pour les colonnes sans tri
                    foreach (ExtendedDataGridColumnFormatState coutant in edgfs.ColumnFormatStates)
                    {
                        // Columns are matched by Name. A column that is absent from the list has
                        // its sort cleared, with order 0 and no direction. Entries in the list
                        // that match no column are ignored.
                        var colonneTri = listeColonneTri.Find(o => string.Equals(o.Name, coutant.Name));

                        if (colonneTri != null)
                        {
                            coutant.SortOrder = colonneTri.SortOrder;
                            coutant.SortDirection = colonneTri.SortDirection;
                        }
                        else
                        {
                            coutant.SortOrder = 0;
                            coutant.SortDirection = null;
                        }
                    }

                    // Modification appliquée, on sort.
                    return true;
                }
                else
                {
                    foreach (FormatStateElementBase fseb in mainFormatState.FormatStates)
                    {
                        ContentControlFormatState cccfs;

                        if ((cccfs = fseb as ContentControlFormatState) != null)
                        {
                            // Reached when the first match by name is not an
                            // ExtendedDataGridFormatState. Returns true on the first container
                            // whose matching child is a grid.
                            if (AppliquerTri(cccfs, listeColonneTri, extendedDataGridColumnFormatStateName))
                            {
                                // Modification appliquée, on sort.
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applique les données de tri au formatState
        /// </summary>
        /// <param name="contentControlFormatState">format state</param>
        /// <param name="listeColonneTri">liste des colonnes et leur tri</param>
        /// <param name="extendedDataGridColumnFormatStateName">nom de l'élément recherché dans le formatState</param>
        /// <returns>Vrai si el tri a bien été appliqué, faux sinon.</returns>
        public static bool AppliquerTri(ContentControlFormatState contentControlFormatState, List<ExtendedDataGridColumnFormatState> listeColonneTri, string extendedDataGridColumnFormatStateName)
        {
            if (listeColonneTri.Count > 0)
            {
                // Only the first child with this name is considered. If it is not a grid, the
                // result is false even when a later child with the same name is a grid.
                ExtendedDataGridFormatState edgfs = contentControlFormatState.ChildrenFormatState.Where(f => string.Equals(f.Name, extendedDataGridColumnFormatStateName)).FirstOrDefault() as ExtendedDataGridFormatState;
                if (edgfs != null)
                {
                    // Pour chaque colonne on applique, on met drt = null et SortOrder = 0 pour les colonnes sans tri
                    foreach (ExtendedDataGridColumnFormatState coutant in edgfs.ColumnFormatStates)
                    {
                        ExtendedDataGridColumnFormatState colonneTri = listeColonneTri.Find(o => string.Equals(o.Name, coutant.Name));

                        if (colonneTri != null)
                        {
                            coutant.SortOrder = colonneTri.SortOrder;
                            coutant.SortDirection = colonneTri.SortDirection;
                        }
                        else
                        {
                            coutant.SortOrder = 0;
                            coutant.SortDirection = null;
                        }
                    }

                    // Modification appliquée, on sort.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sauvegarde les données de tri au formatState
        /// </summary>
        /// <param name="mainFormatState">format state</param>
        /// <param name="listeColonneTri">liste des colonnes et leur tri</param>
        /// <param name="extendedDataGridColumnFormatStateName">nom de l'élément recherché dans le formatState</param>
        /// <returns>Vrai si el tri a bien été appliqué, faux sinon.</returns>
        public static bool SauvegarderTri(MainFormatState mainFormatState, List<ExtendedDataGridColumnFormatState> listeColonneTri, string extendedDataGridColumnFormatStateName)
        {
            // This throws if FormatStates is null. The list is filled with sorted columns taken
            // from a clone, so the objects added do not alias the live layout.
            if (mainFormatState.FormatStates.Count > 0)
            {
                ExtendedDataGridFormatState edgfs = ExtraireElementClone(mainFormatState, extendedDataGridColumnFormatStateName) as ExtendedDataGridFormatState;
                if (edgfs != null)
                {
                    // The caller's list is emptied only once a grid has been found. When no grid
                    // is found, it is left unchanged.
                    listeColonneTri.Clear();

                    foreach (ExtendedDataGridColumnFormatState coutant in edgfs.ColumnFormatStates)
                    {
                        // A null SortDirection means the column is not sorted, matching the reset
                        // done in AppliquerTri.
                        if (coutant.SortDirection != null)
                        {
                            listeColonneTri.Add(coutant);
                        }
                    }

                    return true;
                }
                else
                {
                    foreach (FormatStateElementBase fseb in mainFormatState.FormatStates)
                    {
                        ContentControlFormatState cccfs;

                        if ((cccfs = fseb as ContentControlFormatState) != null)
                        {
                            if (SauvegarderTri(cccfs, listeColonneTri, extendedDataGridColumnFormatStateName))
                            {
                                // Modification appliquée, on sort.
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sauvegarde les données de tri au formatState
        /// </summary>
        /// <param name="contentControlFormatState">format state</param>
        /// <param name="listeColonneTri">liste des colonnes et leur tri</param>
        /// <param name="extendedDataGridColumnFormatStateName">nom de l'élément recherché dans le formatState</param>
        /// <returns>Vrai si el tri a bien été appliqué, faux sinon.</returns>
        public static bool SauvegarderTri(ContentControlFormatState contentControlFormatState, List<ExtendedDataGridColumnFormatState> listeColonneTri, string extendedDataGridColumnFormatStateName)
        {
            if (contentControlFormatState.ChildrenFormatState.Count > 0)
            {
                // Unlike the MainFormatState overload, this reads the live element without cloning
                // it, so the columns added to the list are the layout's own objects.
                ExtendedDataGridFormatState edgfs = contentControlFormatState.ChildrenFormatState.Where(f => string.Equals(f.Name, extendedDataGridColumnFormatStateName)).FirstOrDefault() as ExtendedDataGridFormatState;
                if (edgfs != null)
                {
                    listeColonneTri.Clear();

                    foreach (ExtendedDataGridColumnFormatState coutant in edgfs.ColumnFormatStates)
                    {
                        if (coutant.SortDirection != null)
                        {
                            listeColonneTri.Add(coutant);
                        }
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Extrait la donnée trouvée dans le dictionnaire.
        /// </summary>
        /// <typeparam name="T">Type de la valeur retournée</typeparam>
        /// <param name="identifiantCle">Clé à trouvée</param>
        /// <param name="dictionnaireDonneeBDD">Dictionnaire de donnée</param>
        /// <param name="valeurParDefaut">Valeur par défaut</param>
        /// <returns>Retourne la valeur du filtre ou la valeur par défaut si la donnée n'est pas trouvée dans le dictionnaire</returns>
        public static T ValeurFiltre<T>(string identifiantCle, Dictionary<string, string> dictionnaireDonneeBDD, T valeurParDefaut)
        {
            string valeurSerialise;

            // A missing or empty entry gives the default. Content that does not match T throws
            // from Deserialiser.
            if (dictionnaireDonneeBDD.TryGetValue(identifiantCle, out valeurSerialise) && !string.IsNullOrEmpty(valeurSerialise))
            {
                return Deserialiser<T>(valeurSerialise);
            }
            return valeurParDefaut;
        }

        /// <summary>
        /// Extrait la donnée dans le dictionnaire.
        /// </summary>
        /// <typeparam name="T">Type de la valeur retournée</typeparam>
        /// <param name="identifiantCle">Clé à trouvée</param>
        /// <param name="dictionnaireDonneeBDD">Dictionnaire de donnée</param>
        /// <returns>Retourne la liste de valeur du filtre se trouvant dans le dictionnaire</returns>
        public static List<T> ValeurFiltreListe<T>(string identifiantCle, Dictionary<string, string> dictionnaireDonneeBDD)
        {
            string valeurSerialise;

            if (dictionnaireDonneeBDD.TryGetValue(identifiantCle, out valeurSerialise) && !string.IsNullOrEmpty(valeurSerialise))
            {
                // A missing or empty entry gives null, not an empty list.
                return Deserialiser<List<T>>(valeurSerialise);
            }
            return null;
        }

        /// <summary>
        /// Extrait la donnée dans le dictionnaire.
        /// </summary>
        /// <typeparam name="T">Type de la valeur retournée</typeparam>
        /// <param name="identifiantCle">Clé à trouvée</param>
        /// <param name="dictionnaireDonneeBDD">Dictionnaire de donnée</param>
        /// <param name="valeurParDefaut">Valeur par défaut</param>
        /// <returns>Retourne la valeur du filtre sélectionné</returns>
        public static T ValeurFiltreEnumDataValue<T>(string identifiantCle, Dictionary<string, string> dictionnaireDonneeBDD, T valeurParDefaut)
        {
            string valeur;

            // Unlike the sibling methods, an empty value is not checked here, so a key present
            // with an empty string goes on to Deserialiser.
            if (dictionnaireDonneeBDD.TryGetValue(identifiantCle, out valeur))
            {
                return EnumHelper.GetValueOfEnum<T>(Deserialiser<string>(valeur));
            }
            return valeurParDefaut;
        }

        /// <summary>
        /// Extrait la donnée dans le dictionnaire.
        /// </summary>
        /// <typeparam name="T">Type de la valeur retournée</typeparam>
        /// <param name="identifiantCle">Clé à trouvée</param>
        /// <param name="dictionnaireDonneeBDD">Dictionnaire de donnée</param>
        /// <param name="valeurParDefaut">Valeur par défaut</param>
        /// <returns>Retourne la valeur du filtre sélectionné</returns>
        public static T ValeurFiltreEnumNumericValue<T>(string identifiantCle, Dictionary<string, string> dictionnaireDonneeBDD, T valeurParDefaut)
        {
            string valeurXML;

            if (dictionnaireDonneeBDD.TryGetValue(identifiantCle, out valeurXML) && !string.IsNullOrEmpty(valeurXML))
            {
                Int16 valeurDeserialisee;

                // Prise en charge de la rétrocompatibilité des vues pour lesquelles la valeur du enum a été sauvegardé en string
                if (valeurXML.StartsWith("<string", StringComparison.OrdinalIgnoreCase))
                {
                    valeurDeserialisee = Convert.ToInt16(Deserialiser<string>(valeurXML), System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    // The int is narrowed to Int16 and then widened back to int. Values outside
                    // -32768..32767 throw.
                    valeurDeserialisee = Convert.ToInt16(Deserialiser<int>(valeurXML), System.Globalization.CultureInfo.InvariantCulture);
                }
                return EnumHelper.GetValueOfEnum<T>((int)valeurDeserialisee);
            }
            return valeurParDefaut;
        }
    }
}
