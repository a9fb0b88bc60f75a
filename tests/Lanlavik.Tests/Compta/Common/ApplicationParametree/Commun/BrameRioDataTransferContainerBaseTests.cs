/*
 * Builds a container with three Guid-keyed tables and links Compte to both Ecriture and Journal.
 * It drops one relation, then drops every table and checks that the table count is zero. The using
 * block disposes the container afterwards.
 */
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class BrameRioDataTransferContainerBaseTests
    {
        // Des tables liées par une relation se suppriment toutes, et une relation créée sans
        // contrainte se supprime sans erreur.
        [Fact]
        public void DropTables_RemovesTablesLinkedByARelation()
        {
            using (var conteneur = new BrameRioDataTransferContainerBase())
            {
                conteneur.CreateTable("Compte", new[] { "Id" }, new[] { typeof(Guid) }, new[] { "Id" });
                conteneur.CreateTable("Ecriture", new[] { "Id", "CompteId" }, new[] { typeof(Guid), typeof(Guid) }, new[] { "Id" });
                conteneur.CreateTable("Journal", new[] { "Id", "CompteId" }, new[] { typeof(Guid), typeof(Guid) }, new[] { "Id" });
                // The last argument is true for Compte–Ecriture and false for Compte–Journal;
                // according to the test comment, false means no constraint.
                conteneur.CreateRelation("Compte", "Ecriture", new[] { "Id" }, new[] { "CompteId" }, true);
                conteneur.CreateRelation("Compte", "Journal", new[] { "Id" }, new[] { "CompteId" }, false);

                // Only the unconstrained relation is dropped first, so DropTables still has to
                // handle the constrained Compte–Ecriture relation.
                conteneur.DropRelation("Compte", "Journal");
                conteneur.DropTables();

                Assert.Equal(0, conteneur.TableCount());
            }
        }
    }
}
