namespace Lanlavik.Data
{
    /// <summary>
    /// Accès interne au rattachement d'un objet liable à son propriétaire.
    /// </summary>
    public interface IOwnedBindableObjectBaseInternal : IOwnedBindableObjectBase, IBindableObjectBaseInternal
    {
        /// <summary>
        /// Détache l'objet de son propriétaire.
        /// </summary>
        void ResetOwner();
    }
}
