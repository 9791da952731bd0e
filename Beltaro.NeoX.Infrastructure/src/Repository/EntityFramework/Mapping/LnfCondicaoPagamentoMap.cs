/*
 * Tells Entity Framework Core how the payment-condition entity is stored in table
 * LNF_CONDICAO_PAGAMENTO of schema LX_LNF. It sets the key, the indexes, the column names, the SQL
 * types, the server-side defaults, and the link to the currency-indicator entity. EF calls
 * Configure once while building the model, not per query. The types and defaults declared here
 * shape the SQL that EF generates and any migrations, so changing one changes what the database
 * stores and enforces.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfCondicaoPagamentoMap : IEntityTypeConfiguration<LnfCondicaoPagamento>
{
    public void Configure(EntityTypeBuilder<LnfCondicaoPagamento> builder)
    {
        // The primary key is nonclustered, so SQL Server does not physically order rows by
        // IdCondicaoPagamento. The explicit constraint name must match the database's existing
        // key.
        builder.HasKey(e => e.IdCondicaoPagamento).IsClustered(false).HasName("XPK_LNF_CONDICAO_PAGAMENTO");

        builder.ToTable("LNF_CONDICAO_PAGAMENTO", "LX_LNF");

        // These single-column indexes carry explicit names so they match the database instead of
        // the IX_ names EF would generate.
        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdDocumentoTipoParcela, "IX_ID_DOCUMENTO_TIPO_PARCELA");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        // The same CodigoCondPagto may repeat only when IdBeltaro or ExIdCondicaoPagamento
        // differs; a duplicate of all three fails on insert or update.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodigoCondPagto, e.ExIdCondicaoPagamento }, "XAK1_LNF_CONDICAO_PGTO").IsUnique();

        builder.Property(e => e.IdCondicaoPagamento)
            .HasColumnName("ID_CONDICAO_PAGAMENTO");
        // Stored as char(10) without Unicode, so SQL Server pads shorter codes with trailing
        // spaces. For example, "AV" is read back as "AV" plus eight spaces, and C# comparisons
        // after loading must allow for that.
        builder.Property(e => e.CodigoCondPagto)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CODIGO_COND_PAGTO");
        // With a SQL default, EF leaves this column out of the INSERT when the property holds its
        // CLR default (null or DateTime.MinValue), and the server writes the current time. The
        // next three date columns behave the same way. The datetime type keeps about 1/300 second,
        // so a value read back may differ slightly from the one written.
        builder.Property(e => e.DataAtivar)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATIVAR");
        builder.Property(e => e.DataCriacao)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");
        builder.Property(e => e.DataDesativar)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_DESATIVAR");
        builder.Property(e => e.DataUltimaAtualizacao)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_ULTIMA_ATUALIZACAO");
        // A null value, or one longer than 60 characters, makes SaveChanges fail at the database.
        builder.Property(e => e.DescCondicaoPgto)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_CONDICAO_PGTO");
        // The ((0)) defaults here and below work like the date defaults: a new row saved with the
        // property left at its CLR default gets 0 from the server.
        builder.Property(e => e.DiaFixo1)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIA_FIXO_1");
        builder.Property(e => e.DiaFixo2)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIA_FIXO_2");
        builder.Property(e => e.DiaFixoSemana1)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIA_FIXO_SEMANA_1");
        builder.Property(e => e.DiaFixoSemana2)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIA_FIXO_SEMANA_2");
        builder.Property(e => e.DiasDescontoVencto)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_DESCONTO_VENCTO");
        builder.Property(e => e.DiasEntreParcelas)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_ENTRE_PARCELAS");
        // Unlike its neighbours, DiasMedio has no server default, so whatever the entity holds is
        // written.
        builder.Property(e => e.DiasMedio).HasColumnName("DIAS_MEDIO");
        builder.Property(e => e.DiasVencimento)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_VENCIMENTO");
        builder.Property(e => e.ExIdCondicaoPagamento).HasColumnName("EX_ID_CONDICAO_PAGAMENTO");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdDocumentoTipoParcela).HasColumnName("ID_DOCUMENTO_TIPO_PARCELA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.IndicaVencimentoVariavel).HasColumnName("INDICA_VENCIMENTO_VARIAVEL");
        builder.Property(e => e.LxCondPagtoStatus).HasColumnName("LX_COND_PAGTO_STATUS");
        builder.Property(e => e.LxTipoCondPagto).HasColumnName("LX_TIPO_COND_PAGTO");
        builder.Property(e => e.ParcelasMaximo)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELAS_MAXIMO");
        builder.Property(e => e.ParcelasMinimo)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELAS_MINIMO");
        builder.Property(e => e.ParcelasReparcelarAbaixo)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELAS_REPARCELAR_ABAIXO");
        builder.Property(e => e.ParcelasReparcelarAcima)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELAS_REPARCELAR_ACIMA");
        builder.Property(e => e.ParcelasSugestao)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELAS_SUGESTAO");
        // numeric(13, 10) leaves three digits before the point and ten after. A value of 12.5 is
        // stored as 12.5000000000, while 1000 or more overflows and the save fails. The same
        // applies to the next three percentage columns.
        builder.Property(e => e.PorcDescontoTotal)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_DESCONTO_TOTAL");
        builder.Property(e => e.PorcDescontoVencto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_DESCONTO_VENCTO");
        builder.Property(e => e.PorcEncargoTotal)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_ENCARGO_TOTAL");
        builder.Property(e => e.ToleranciaPorcentagem)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("TOLERANCIA_PORCENTAGEM");
        builder.Property(e => e.ToleranciaVencimento)
            .HasDefaultValueSql("((0))")
            .HasColumnName("TOLERANCIA_VENCIMENTO");
        builder.Property(e => e.UtilizaEmCompras).HasColumnName("UTILIZA_EM_COMPRAS");
        builder.Property(e => e.UtilizaEmVendas).HasColumnName("UTILIZA_EM_VENDAS");
        // numeric(14, 2) holds at most twelve integer digits and two decimals, e.g.
        // 999999999999.99. The same applies to the next three amount columns.
        builder.Property(e => e.ValorMaximo)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MAXIMO");
        builder.Property(e => e.ValorMinimo)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MINIMO");
        builder.Property(e => e.ValorReparcelarAbaixo)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_REPARCELAR_ABAIXO");
        builder.Property(e => e.ValorReparcelarAcima)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_REPARCELAR_ACIMA");

        // Links each condition to one currency-indicator row through IdMoedaIndicador and fills
        // that entity's LnfCondicaoPagamentos collection. Since no OnDelete is set, EF's
        // convention for the key's nullability decides what deleting a currency does.
        builder.HasOne(d => d.IdMoedaIndicadorNavigation).WithMany(p => p.LnfCondicaoPagamentos)
            .HasForeignKey(d => d.IdMoedaIndicador)
            .HasConstraintName("FK_LNF_CONDICAO_PAGAM_C67A9AB9");
    }
}
