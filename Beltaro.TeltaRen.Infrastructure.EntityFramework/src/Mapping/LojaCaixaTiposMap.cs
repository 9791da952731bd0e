/*
 * Maps LojaCaixaTipo onto LOJA_CAIXA_TIPOS, keyed by a two-character code. It declares the table's
 * triggers and a row-version column that EF Core uses for optimistic concurrency.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping;

public class LojaCaixaTiposMap : IEntityTypeConfiguration<LojaCaixaTipo>
{
    public void Configure(EntityTypeBuilder<LojaCaixaTipo> entity)
    {
        entity.HasKey(e => e.TipoLancamentoCaixa)
            .HasName("XPKLOJA_CAIXA_TIPOS");

        // Declaring the triggers tells EF Core the table has them, so its generated save
        // statements use a form that still works when the database fires them.
        entity.ToTable("LOJA_CAIXA_TIPOS", tb =>
        {
            tb.HasTrigger("LXI_ETL_LOJA_CAIXA_TIPOS");
            tb.HasTrigger("LXU_ETL_LOJA_CAIXA_TIPOS");
            tb.HasTrigger("LXU_LOJA_CAIXA_TIPOS");
        });

        // IsFixedLength with length 2 maps to a fixed-width char column, so a one-character code
        // comes back padded with a trailing space.
        entity.Property(e => e.TipoLancamentoCaixa)
            .IsFixedLength()
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("TIPO_LANCAMENTO_CAIXA");

        entity.Property(e => e.DataParaTransferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PARA_TRANSFERENCIA");

        entity.Property(e => e.DescLancCaixa)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_LANC_CAIXA");

        entity.Property(e => e.Inativo)
            .HasColumnName("INATIVO");

        entity.Property(e => e.IndicadorMovCaixa)
            .IsFixedLength()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("INDICADOR_MOV_CAIXA");

        entity.Property(e => e.LancamentoPadrao)
            .HasColumnName("LANCAMENTO_PADRAO");

        entity.Property(e => e.LxStatusRegistro)
            .HasColumnName("LX_STATUS_REGISTRO");

        // The database sets this value on every insert and update. EF Core adds it to the WHERE
        // clause of updates and deletes, so if the row changed after it was read, the save throws
        // DbUpdateConcurrencyException.
        entity.Property(e => e.Timestamp)
            .IsRowVersion()
            .IsConcurrencyToken()
            .HasColumnName("TIMESTAMP");

        entity.Property(e => e.TipoFiscal)
            .HasColumnName("TIPO_FISCAL");
    }
}
