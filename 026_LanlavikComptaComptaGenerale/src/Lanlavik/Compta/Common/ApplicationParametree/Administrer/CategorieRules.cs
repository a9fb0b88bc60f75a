namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;

    /// <summary>
    /// Définition des règles métiers pour une <see cref="Categorie"/>.
    /// </summary>
    public static class CategorieRules
    {
        /// <summary>
        /// La catégorie "Non classées".
        /// </summary>
        public static readonly Guid CategorieNonClasseId = new Guid("7FFB2482-0EC2-4A5E-A191-6693490C3480");
    }
}
