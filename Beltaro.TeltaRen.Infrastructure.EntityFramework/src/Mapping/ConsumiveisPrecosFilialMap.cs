/*
 * Maps ConsumiveisPrecosFilial onto CONSUMIVEIS_PRECOS_FILIAL, with price columns like the
 * CONSUMIVEIS_PRECOS map but with Filial added to the key and an extra FatorPrecoBase column. EF
 * Core applies Configure during model building. No row-version or concurrency token is mapped, so
 * updates to these rows carry no optimistic concurrency check.
 */
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping
{
    public class ConsumiveisPrecosFilialMap : IEntityTypeConfiguration<ConsumiveisPrecosFilial>
    {
        public void Configure(EntityTypeBuilder<ConsumiveisPrecosFilial> builder)
        {
            // The key has three parts, giving one row per price table, consumable and branch.
            // IsClustered(false) makes the primary key nonclustered on SQL Server, so the table's
            // physical order is not tied to this key.
            builder.HasKey(e => new { e.CodigoTabPreco, e.Consumivel, e.Filial })
                .IsClustered(false)
                .HasName("XPKCONSUMIVEIS_PRECOS_FILIAL");

            builder.ToTable("CONSUMIVEIS_PRECOS_FILIAL");

            // Fixed-length non-Unicode char(2), matching the same column in CONSUMIVEIS_PRECOS.
            builder.Property(e => e.CodigoTabPreco)
                .IsFixedLength()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("CODIGO_TAB_PRECO");

            builder.Property(e => e.Consumivel)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("CONSUMIVEL");

            builder.Property(e => e.Filial)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("FILIAL");

            builder.Property(e => e.DataParaTransferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_PARA_TRANSFERENCIA");

            // numeric(8, 5) stores up to 999.99999; for example, 1.25 is kept as 1.25000.
            builder.Property(e => e.FatorPrecoBase)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("FATOR_PRECO_BASE");

            builder.Property(e => e.FimPromocao)
                .HasColumnType("datetime")
                .HasColumnName("FIM_PROMOCAO");

            builder.Property(e => e.InicioPromocao)
                .HasColumnType("datetime")
                .HasColumnName("INICIO_PROMOCAO");

            builder.Property(e => e.LxHash)
                .HasMaxLength(16)
                .HasColumnName("LX_HASH");

            builder.Property(e => e.LxStatusRegistro)
                .HasColumnName("LX_STATUS_REGISTRO");

            builder.Property(e => e.MarkUpPrevisto)
                .HasColumnType("numeric(6, 2)")
                .HasColumnName("MARK_UP_PREVISTO");

            builder.Property(e => e.Preco)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("PRECO");

            builder.Property(e => e.PrecoLiquido)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("PRECO_LIQUIDO");

            // This is wider than PromocaoDesconto in the CONSUMIVEIS_PRECOS map. numeric(13, 10)
            // keeps ten decimals with three integer digits, so branch discounts can hold more
            // precision than the numeric(8, 5) column there.
            builder.Property(e => e.PromocaoDesconto)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("PROMOCAO_DESCONTO");
        }
    }
}
