using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes
{
    [Serializable()]
    public class ImportTypeLignes : Dictionary<string, ImportTypeLigne>
    {
        /// <summary>
        /// Cette clé doit obligatoirement avoir une valeur string propre ("" convient parfaitement).
        /// </summary>
        private const string CleFinDeFichier = "";

        #region Constructeurs

        #region Par défaut

        /// <inheritdoc />
        public ImportTypeLignes() : base()
        {
        }

        /// <inheritdoc />
        public ImportTypeLignes(int capacity) : base(capacity)
        {
        }

        /// <inheritdoc />
        public ImportTypeLignes(IDictionary<string, ImportTypeLigne> dictionary) : base(dictionary)
        {
        }

        /// <inheritdoc />
        public ImportTypeLignes(IEqualityComparer<string> comparer) : base(comparer)
        {
        }

        #endregion Par défaut

        #region Surchargés

        /// <inheritdoc />
        public ImportTypeLignes(IDictionary<string, ImportTypeLigne> dictionary, IEqualityComparer<string> comparer) : base(dictionary, comparer)
        {
        }

        /// <inheritdoc />
        public ImportTypeLignes(int capacity, IEqualityComparer<string> comparer) : base(capacity, comparer)
        {
        }

        /// <inheritdoc />
        public ImportTypeLignes(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        #endregion Surchargés

        #endregion Constructeurs

        /// <summary>
        /// Ajoute un élément dans la collection <see cref="ImportTypeLignes" />.
        /// </summary>
        /// <param name="importTypeLigne">La ligne importée à ajouter dans la collection.</param>
        public void Add(ImportTypeLigne importTypeLigne)
        {
            // Adding a second line type with the same key throws, as in Dictionary.Add.
            Add(importTypeLigne.Cle, importTypeLigne);
        }

        /// <summary>
        /// Récupère une ligne d'import.
        /// </summary>
        /// <param name="key">La clé de l'import à récupérer.</param>
        /// <returns>La ligne d'import trouvée ou null sinon.</returns>
        public ImportTypeLigne Find(string key)
        {
            ImportTypeLigne objRetour = null;
            if (!string.IsNullOrEmpty(key))
            {
                // Tous les UnitType stockés ont comme clé : tout en minuscule sans espace en début et fin de chaine.
                TryGetValue(key.Trim().ToLowerInvariant(), out objRetour);
            }

            return objRetour;
        }

        /// <summary>
        /// Remplit l'arbre de dépendance du type de ligne
        /// </summary>
        public void RemplirArbreDeDependanceTypeDeLigne()
        { 
            // Collecte de tous les objets dans l'ordre qu'ils apparaissent dans le fichier.
            List<ImportTypeLigne> importTypeLignes = new List<ImportTypeLigne>();

            // Relies on the dictionary enumerating entries in insertion order, which is the order
            // lines are expected in the file; removals can break that order.
            foreach (KeyValuePair<string, ImportTypeLigne> keyValuePair in this)
            {
                ImportTypeLigne unitTypeCourant = keyValuePair.Value;

                // RAZ à cause de l'utilisation de pointeur qui viendrait faire des effets de bord sur la seconde ou troisième exécution d'import. 
                unitTypeCourant.ClesSuivantesAutoriseesTousNiveaux.Clear();
                unitTypeCourant.LignesEnfant.Clear();

                unitTypeCourant.ObjetParent = Find(unitTypeCourant.CleParent);
                importTypeLignes.Add(unitTypeCourant);
            }

            // Recherche entre chaque paires des objets des relations filles/frère.
            for (int i = 0; i < importTypeLignes.Count; i++)
            {
                ImportTypeLigne importTypeLigneCourante = importTypeLignes[i];

                // Only lines after i are scanned, so a child must be declared after its parent,
                // and a sibling after its elder.
                for (int j = i + 1; j < importTypeLignes.Count; j++)
                {
                    // Cas où nous changeons de niveau hiérearchique.
                    if (string.IsNullOrEmpty(importTypeLignes[j].CleParent))
                    {
                        // Reaching a top-level line ends the scan; for a top-level current line it
                        // also becomes its next sibling.
                        if (!string.IsNullOrEmpty(importTypeLigneCourante.CleParent))
                        {
                            break;
                        }
                        else
                        {
                            importTypeLigneCourante.LigneSuivanteMemeNiveau = importTypeLignes[j];
                            break;
                        }
                    }
                    else if (string.Equals(importTypeLignes[j].CleParent, importTypeLigneCourante.Cle))
                    {
                        // importTypeLigneCourante est le parent, j'ajoute l'enfant.
                        importTypeLigneCourante.LignesEnfant.Add(importTypeLignes[j]);
                    }
                    else if (string.Equals(importTypeLignes[j].CleParent, importTypeLigneCourante.CleParent))
                    {
                        importTypeLigneCourante.LigneSuivanteMemeNiveau = importTypeLignes[j];
                        break;
                    }
                }
            }

            // Remplir les propriétés : ClesSuivantesAutorisees du niveau courant en remontant jusqu'à la premier niveau de la hierarchie.
            for (int i = 0; i < importTypeLignes.Count; i++)
            {
                // Once a mandatory line is met on the way, no key beyond it may follow, so every
                // later loop stops adding keys.
                bool isLigonePrecedenteObligatoire = false;
                ImportTypeLigne importTypeLigneCourante = importTypeLignes[i];

                // Règle 1 Aucune autre ligne du même type n'est valide.
                // Règle 2 Soit on a qu'un seul enfant qui est obligatoire
                // Règle 4 Soit on a un enfant Nième qui est obligatoire.
                foreach (ImportTypeLigne enfant in importTypeLigneCourante.LignesEnfant)
                {
                    importTypeLigneCourante.ClesSuivantesAutoriseesTousNiveaux.Add(enfant.Cle);
                    if (enfant.Obligatoire)
                    {
                        isLigonePrecedenteObligatoire = true;
                        break;
                    }
                }

                // A repeatable line may be followed by itself only if no mandatory child must come
                // first.
                if (!isLigonePrecedenteObligatoire && importTypeLigneCourante.IsRepetable)
                {
                    importTypeLigneCourante.ClesSuivantesAutoriseesTousNiveaux.Add(importTypeLigneCourante.Cle);
                }

                ImportTypeLigne ligneEnfant = importTypeLignes[i].LigneSuivanteMemeNiveau;
                // Following siblings are allowed in order up to and including the first mandatory
                // one.
                while (ligneEnfant != null && !isLigonePrecedenteObligatoire)
                {
                    importTypeLigneCourante.ClesSuivantesAutoriseesTousNiveaux.Add(ligneEnfant.Cle);
                    if (ligneEnfant.Obligatoire)
                    {
                        isLigonePrecedenteObligatoire = true;
                    }

                    ligneEnfant = ligneEnfant.LigneSuivanteMemeNiveau;
                }

                ImportTypeLigne importTypeLigneParent = importTypeLignes[i].ObjetParent;
                // Then each ancestor and its following siblings are allowed, climbing one level
                // per pass.
                while (importTypeLigneParent != null && !isLigonePrecedenteObligatoire)
                {
                    ligneEnfant = importTypeLigneParent;
                    while (ligneEnfant != null && !isLigonePrecedenteObligatoire)
                    {
                        importTypeLigneCourante.ClesSuivantesAutoriseesTousNiveaux.Add(ligneEnfant.Cle);

                        // The ancestor itself, being mandatory, does not block: it has
                        // already been read, so only other mandatory lines stop the list.
                        if (ligneEnfant.Obligatoire && !string.Equals(ligneEnfant.Cle, importTypeLigneParent.Cle))
                        {
                            isLigonePrecedenteObligatoire = true;
                        }

                        ligneEnfant = ligneEnfant.LigneSuivanteMemeNiveau;
                    }

                    importTypeLigneParent = importTypeLigneParent.ObjetParent;
                }

                // End of file is allowed only if no mandatory line still has to appear.
                if (!isLigonePrecedenteObligatoire)
                {
                    importTypeLigneCourante.ClesSuivantesAutoriseesTousNiveaux.Add(CleFinDeFichier);
                }
            }
        }
    }
}
