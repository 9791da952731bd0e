/*
 * Maps the ConsumiveisPreco entity onto the CONSUMIVEIS_PRECOS table for Entity Framework Core. EF
 * Core calls Configure while it builds the model. Each statement sets a key, column name, SQL type
 * or length, so the generated SQL uses these columns instead of EF defaults.
 */
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping
{
    public class ConsumiveisPrecoMap : IEntityTypeConfiguration<ConsumiveisPreco>
    {
        public void Configure(EntityTypeBuilder<ConsumiveisPreco> builder)
        {
            // The key is composite, so a given Consumivel can appear once per CodigoTabPreco.
            // HasName sets the primary key constraint name used in generated DDL.
            builder.HasKey(e => new { e.CodigoTabPreco, e.Consumivel })
                .HasName("XPKCONSUMIVEIS_PRECOS");

            builder.ToTable("CONSUMIVEIS_PRECOS");

            // IsFixedLength with length 2 and IsUnicode(false) gives a char(2) column rather than
            // a variable-length Unicode one.
            builder.Property(e => e.CodigoTabPreco)
                .IsFixedLength()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("CODIGO_TAB_PRECO");

            builder.Property(e => e.Consumivel)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("CONSUMIVEL");

            builder.Property(e => e.DataParaTransferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_PARA_TRANSFERENCIA");

            builder.Property(e => e.FimPromocao)
                .HasColumnType("datetime")
                .HasColumnName("FIM_PROMOCAO");

            builder.Property(e => e.InicioPromocao)
                .HasColumnType("datetime")
                .HasColumnName("INICIO_PROMOCAO");

            // numeric(8, 5) holds three integer digits and five decimals, so the largest value is
            // 999.99999; both promotion columns below use the same type.
            builder.Property(e => e.LimiteDesconto)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("LIMITE_DESCONTO");

            builder.Property(e => e.LxHash)
                .HasMaxLength(16)
                .HasColumnName("LX_HASH");

            builder.Property(e => e.LxStatusRegistro)
                .HasColumnName("LX_STATUS_REGISTRO");

            // numeric(6, 2) allows values up to 9999.99.
            builder.Property(e => e.MarkUpPrevisto)
                .HasColumnType("numeric(6, 2)")
                .HasColumnName("MARK_UP_PREVISTO");

            // numeric(14, 2) allows up to twelve integer digits, e.g. 999999999999.99;
            // PrecoLiquido uses the same type.
            builder.Property(e => e.Preco)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("PRECO");

            builder.Property(e => e.PrecoLiquido)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("PRECO_LIQUIDO");

            builder.Property(e => e.PromocaoAtacado)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("PROMOCAO_ATACADO");

            builder.Property(e => e.PromocaoDesconto)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("PROMOCAO_DESCONTO");

            // This is a database-generated row version that also acts as a concurrency token. EF
            // Core adds it to the WHERE clause of updates and deletes. Saving a row that changed
            // since it was read therefore throws DbUpdateConcurrencyException instead of
            // overwriting it.
            builder.Property(e => e.Timestamp)
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("TIMESTAMP");

            builder.Property(e => e.UltAtualizacao)
                .HasColumnType("datetime")
                .HasColumnName("ULT_ATUALIZACAO");

        }
    }
}
