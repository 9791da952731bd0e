/*
 * Configures how EF Core stores FinReceberCartaoParcela in LX_FIN.FIN_RECEBER_CARTAO_PARCELA: the
 * key, SQL types, string lengths, database defaults, indexes and two many-to-one links, through
 * IdContaCorrenteReceberNavigation and IdReceberCartaoNavigation. The relationships that point at
 * this entity, the one-to-one FinReceberCartaoMov and the FinReceberCartaoParcelaRateios
 * collection, are configured in the maps of those entities. Each relationship is therefore defined
 * once, from its dependent side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberCartaoParcelaMap : IEntityTypeConfiguration<FinReceberCartaoParcela>
{
    public void Configure(EntityTypeBuilder<FinReceberCartaoParcela> builder)
    {
        builder.HasKey(e => e.IdFinReceberCartaoParcela).HasName("XPK_FIN_RECEBER_CARTAO_PARCELA");

        builder.ToTable("FIN_RECEBER_CARTAO_PARCELA", "LX_FIN");

        // A fill factor of 95 leaves about 5% of each index leaf page free when the index is built
        // or rebuilt, which gives inserts some room before pages split.
        builder.HasIndex(e => e.IdContaCorrenteReceber, "IX_ID_CONTA_CORRENTE_RECEBER")
            .HasFillFactor(95);

        // This composite index serves filters on IdBeltaro combined with a VencimentoReal range.
        // VencimentoReal alone uses the index further down.
        builder.HasIndex(e => new { e.IdBeltaro, e.VencimentoReal }, "IX_ID_BELTARO_VENCIMENTO_REAL");

        builder.HasIndex(e => e.IdReceberCartao, "IX_ID_RECEBER_CARTAO")
            .HasFillFactor(95);

        builder.HasIndex(e => e.Vencimento, "XIE2FIN_RECEBER_CARTAO_PARCELA")
            .HasFillFactor(95);

        builder.HasIndex(e => e.GuiaEnvio, "XIE3FIN_RECEBER_CARTAO_PARCELA")
            .HasFillFactor(95);

        builder.HasIndex(e => e.VencimentoReal, "XIE4FIN_RECEBER_CARTAO_PARCELA")
            .HasFillFactor(95);

        builder.HasIndex(e => e.LxCcStatusFinanceiro, "XIE5FIN_RECEBER_CARTAO_PARCELA")
            .HasFillFactor(95);

        builder.Property(e => e.IdFinReceberCartaoParcela).HasColumnName("ID_FIN_RECEBER_CARTAO_PARCELA");
        // numeric(12, 6) keeps six decimals, so the largest rate it holds is 999999.999999.
        builder.Property(e => e.CambioNegociado).HasColumnType("numeric(12, 6)").HasColumnName("CAMBIO_NEGOCIADO");
        // The date columns drop any time of day, while DataConciliado, as datetime, keeps it.
        builder.Property(e => e.DataAgendamento).HasColumnType("date").HasColumnName("DATA_AGENDAMENTO");
        builder.Property(e => e.DataConciliado).HasColumnType("datetime").HasColumnName("DATA_CONCILIADO");
        builder.Property(e => e.GuiaEnvio)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("GUIA_ENVIO");
        builder.Property(e => e.IdContaCorrenteReceber)
            .HasColumnName("ID_CONTA_CORRENTE_RECEBER");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberCartao).HasColumnName("ID_RECEBER_CARTAO");
        // EF Core leaves a property with a SQL default out of the INSERT while it still holds its
        // CLR default value, so the database default is stored instead.
        builder.Property(e => e.IndicaConciliado)
            .HasDefaultValueSql("((0))")
            .HasColumnName("INDICA_CONCILIADO");
        // Because of that rule, a new row whose LxCcStatusFinanceiro is left at its CLR default is
        // saved with 1, not with that default.
        builder.Property(e => e.LxCcStatusFinanceiro)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_CC_STATUS_FINANCEIRO");
        // IsRequired and length 3 make PARCELA a non-null column of at most three characters, and
        // IsUnicode(false) makes it varchar rather than nvarchar.
        builder.Property(e => e.Parcela)
            .IsRequired()
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("PARCELA");
        builder.Property(e => e.PorcTaxaAdm).HasColumnType("numeric(10, 4)").HasColumnName("PORC_TAXA_ADM");
        builder.Property(e => e.TaxaAdministracao).HasColumnType("numeric(14, 2)").HasColumnName("TAXA_ADMINISTRACAO");
        builder.Property(e => e.TaxaAdministracaoPadrao).HasColumnType("numeric(14, 2)").HasColumnName("TAXA_ADMINISTRACAO_PADRAO");
        // numeric(5, 2) caps this percentage at 999.99, while PorcTaxaAdm, as numeric(10, 4),
        // keeps four decimals.
        builder.Property(e => e.TaxaAdministracaoPercentual).HasColumnType("numeric(5, 2)").HasColumnName("TAXA_ADMINISTRACAO_PERCENTUAL");
        builder.Property(e => e.TotalValorMov).HasColumnType("numeric(14, 2)").HasColumnName("TOTAL_VALOR_MOV");
        builder.Property(e => e.TotalValorMovPadrao).HasColumnType("numeric(14, 2)").HasColumnName("TOTAL_VALOR_MOV_PADRAO");
        builder.Property(e => e.ValorEmAberto).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_EM_ABERTO");
        builder.Property(e => e.ValorOriginal).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_ORIGINAL");
        builder.Property(e => e.ValorOriginalPadrao).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_ORIGINAL_PADRAO");
        builder.Property(e => e.Vencimento).HasColumnType("date").HasColumnName("VENCIMENTO");
        builder.Property(e => e.VencimentoReal).HasColumnType("date").HasColumnName("VENCIMENTO_REAL");

        // No OnDelete is given for either link, so EF Core's convention applies: Cascade if the
        // foreign key is non-nullable, ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdContaCorrenteReceberNavigation).WithMany(p => p.FinReceberCartaoParcelas)
            .HasForeignKey(d => d.IdContaCorrenteReceber)
            .HasConstraintName("FK_FIN_RECEBER_CARTAO_74FC5B08");

        builder.HasOne(d => d.IdReceberCartaoNavigation).WithMany(p => p.FinReceberCartaoParcelas)
            .HasForeignKey(d => d.IdReceberCartao)
            .HasConstraintName("FK_FIN_RECEBER_CARTAO_F2435894");
    }
}
