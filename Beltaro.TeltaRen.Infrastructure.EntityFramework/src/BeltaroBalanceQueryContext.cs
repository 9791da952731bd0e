/*
 * Defines an EF Core query context for product stock balances. Its one set, BalanceProduct, reads
 * the W_ESTOQUE_PRODUTOS_SALDO view, and each property is tied explicitly to its column. It also
 * adds BlankTriggerAddingConvention to the model conventions.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Conventions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework
{
    public class BeltaroBalanceQueryContext : DbContextBase
    {
        public BeltaroBalanceQueryContext(IDatabaseProviderResolver databaseResolver) : base(databaseResolver) { }

        public virtual DbSet<EstoqueProdutoSaldo> BalanceProduct { get; set; }

        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // The factory ignores the service provider passed to it and creates a new convention
            // instance.
            configurationBuilder.Conventions.Add(_ => new BlankTriggerAddingConvention());
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            modelBuilder.Entity<EstoqueProdutoSaldo>(entity =>
            {
                entity.ToView("W_ESTOQUE_PRODUTOS_SALDO");
                // The view has no key, so its rows are never change-tracked and cannot be saved
                // through this context; queries return them as plain results.
                entity.HasNoKey();
                entity.Property(x => x.Filial).HasColumnName("FILIAL");
                entity.Property(x => x.Produto).HasColumnName("PRODUTO");
                entity.Property(x => x.Tamanho).HasColumnName("TAMANHO");
                entity.Property(x => x.Cor).HasColumnName("COR_PRODUTO");
                entity.Property(x => x.Estoque).HasColumnName("ESTOQUE");
                entity.Property(x => x.CodigoBarra).HasColumnName("CODIGO_BARRA");
            });

        }
    }
}
