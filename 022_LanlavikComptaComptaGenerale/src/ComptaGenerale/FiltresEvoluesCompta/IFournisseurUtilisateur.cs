/*
 * Resolves a user code to a nullable user identifier inside a business result.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    public interface IFournisseurUtilisateur
    {
         BusinessResult<Nullable<Guid>> DonnerIdUtilisateur(string codeUtilisateur);
    }
}
