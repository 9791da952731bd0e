/*
 * Configures EF Core to read and write price-table integration rows in
 * LX_PRD.PRD_TABELA_PRECO_INTEGRACAO. Each row joins one price table (IdTabPreco) to one
 * integration system (IdSistemaIntegracao), and this map sets both foreign keys. The second
 * relationship is the only one that uses TcsSistemaIntegracao, whose own table is set up in
 * TcsSistemaIntegracaoMap.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DI = Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class PrdTabelaPrecoIntegracaoMap : IEntityTypeConfiguration<PrdTabelaPrecoIntegracao>
    {
        public void Configure(EntityTypeBuilder<PrdTabelaPrecoIntegracao> builder)
        {
            builder.ToTable("PRD_TABELA_PRECO_INTEGRACAO", "LX_PRD");

            builder.HasKey(e => e.IdTabelaPrecoIntegracao)
                .HasName("PK__PRD_TABE__29BE27C09A8FC006");

            builder.Property(e => e.IdTabelaPrecoIntegracao).HasColumnName("ID_TABELA_PRECO_INTEGRACAO");

            builder.Property(e => e.IdSistemaIntegracao).HasColumnName("ID_SISTEMA_INTEGRACAO");

            builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.HasOne(d => d.IdPrdTabelaPrecoNavigation)
                .WithMany(p => p.PrdTabelaPrecoIntegracaoList)
                .HasForeignKey(d => d.IdTabPreco)
                .HasConstraintName("FK_PRD_TABELA_PRECO_INTEGRACAO");

            builder.HasOne(d => d.IdTcsSistemaIntegracaoNavigation)
                .WithMany(p => p.PrdTabelaPrecoIntegracaoList)
                .HasForeignKey(d => d.IdSistemaIntegracao)
                .HasConstraintName("FK_PRECO_SISTEMA_INTEGRACAO");
        }
    }
}
