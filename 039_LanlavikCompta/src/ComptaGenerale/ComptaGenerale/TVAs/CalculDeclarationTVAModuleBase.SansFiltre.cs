using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs; 

/// <summary>
/// Classe de base pour initialisation des paramètres de calcul des déclarations TVA
/// </summary>
public abstract class CalculDeclarationTVAModuleBase : CalculDeclarationTVAModuleBase<
    EmptyEntity,
    ViewBase<EmptyEntity>> {
    /// <summary>
    /// Création de l'entité correspond au filtre de la fonction
    /// </summary>
    /// <returns></returns>
    protected override EmptyEntity CreerFiltreEntity() {
        // An empty entity is returned because this calculation has no filter criteria, and a fresh
        // one is created on each call.
        return new EmptyEntity();
    }
}
