using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Maps each property's violation collection to a flag that is true once the screen already
    /// shows those violations. Lookups by property name scan the keys linearly with ordinal
    /// comparison.
    /// </summary>
    public class PropertiesViolationCollection : Dictionary<BusinessViolationCollection, bool>
    {

        /// <summary>
        /// Marc la collection des violations comme déjà gérée visuellement
        /// </summary>
        /// <param name="violationCollection"></param>
        internal void MarkViolationManagedVisually(BusinessViolationCollection violationCollection)
        {
            // Marking a collection that is not a key is ignored, so this never adds an entry.
            if(this.ContainsKey(violationCollection))
            {
                this[violationCollection] = true;
            }
        }

        /// <summary>
        /// Retourne la liste des violations qui ne sont pas géré visuellement.
        /// </summary>
        /// <param name="hasManagedViolation"></param>
        internal IList<BusinessViolation> GetViolationNotManagedVisually(ref bool hasManagedViolation)
        {
            // Returns a new list on every call, and the list is empty when every collection is
            // already shown.
            List<BusinessViolation> violations = new List<BusinessViolation>();
            foreach(var keyValue in this)
            {
                // The flag is only ever raised here and never reset, so a caller can accumulate it
                // across several collections.
                hasManagedViolation = hasManagedViolation || keyValue.Value;
                if(!keyValue.Value)
                {
                    foreach(BusinessViolation violation in keyValue.Key)
                    {
                        violations.Add(violation);
                    }
                }
            }

            return violations;
        }

        /// <summary>
        /// Hides the dictionary indexer. It returns null when no collection has this exact property
        /// name, and it never adds one.
        /// </summary>
        public new BusinessViolationCollection this[string propertyName]
        {
            get
            {
                foreach(BusinessViolationCollection businessViolationCollection in Keys)
                {
                    if(string.Equals(businessViolationCollection.PropertyName, propertyName, System.StringComparison.Ordinal))
                    {
                        return businessViolationCollection;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// This getter has side effects: it merges the violations of propertyRef into the existing
        /// collection, or it creates and registers one.
        /// </summary>
        public BusinessViolationCollection this[PropertyRef propertyRef]
        {
            get
            {
                BusinessViolationCollection propertyViolations = null;

                //on recherche si la propriété à déjà une collection de violation et on lui met à jour les violations
                foreach(BusinessViolationCollection businessViolationCollectionTemp in this.Keys)
                {
                    if(string.Equals(businessViolationCollectionTemp.PropertyName, propertyRef.PropertyName, System.StringComparison.Ordinal))
                    {
                        //opération pour mettre à jour la collection
                        foreach(BusinessViolation violation in propertyRef.Violations)
                        {
                            // Skipping violations already present keeps repeated lookups from
                            // duplicating entries.
                            if(!businessViolationCollectionTemp.Contains(violation))
                            {
                                businessViolationCollectionTemp.Add(violation);
                            }
                        }

                        propertyViolations = businessViolationCollectionTemp;
                        break;
                    }
                }

                //on constate que la propriété n'avait pas de collection de violation et on l'ajoute
                if(propertyViolations == null)
                {
                    if(string.IsNullOrEmpty(propertyRef.PropertyName))
                    { 
                    }



                    // A new collection starts as not shown (false), so its violations are returned
                    // by GetViolationNotManagedVisually.
                    propertyViolations = new BusinessViolationCollection(propertyRef.PropertyName);
                    foreach(BusinessViolation addedViolation in propertyRef.Violations)
                    {
                        if(string.IsNullOrWhiteSpace(addedViolation.PropertyName))
                        {
                        }

                        propertyViolations.Add(addedViolation);
                    }

                    Add(propertyViolations, false);
                }


                return propertyViolations;
            }
        }
        new public bool Remove(BusinessViolationCollection violations)
        {
            return base.Remove(violations);
        }





        /// <summary>
        /// Retourne vrai si la collection comporte déjà la propriété property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        internal bool Contains(string propertyName)
        {
            foreach(BusinessViolationCollection businessViolationCollection in Keys)
            {
                if(string.Equals(businessViolationCollection.PropertyName, propertyName, System.StringComparison.Ordinal))
                {
                    // Always true once a key matched, because the key came from Keys.
                    return ContainsKey(businessViolationCollection);
                }
            }

            return false;
        }

        /// <summary>
        /// Retourne vrai si elle trouve la collection de propriété en fonction du nom de la propriété, false sinon
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        internal bool TryGetValue(string propertyName, out BusinessViolationCollection violations)
        {
            violations = null;
            foreach(BusinessViolationCollection businessViolationCollection in Keys)
            {
                if(string.Equals(businessViolationCollection.PropertyName, propertyName, System.StringComparison.Ordinal))
                {
                    if(ContainsKey(businessViolationCollection))
                    {
                        violations = businessViolationCollection;
                        return true;
                    }
                }
            }

            return false;
        }

     
    }
}
