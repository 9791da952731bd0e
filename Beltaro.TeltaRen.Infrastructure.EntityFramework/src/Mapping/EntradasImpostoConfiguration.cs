/*
 * Maps the EntradasImposto entity onto the ENTRADAS_IMPOSTO table for Entity Framework Core. EF
 * Core calls Configure while it builds the model. The settings here fix the table and column
 * names, the SQL types, the six-part clustered primary key and the server-side defaults used on
 * insert. Changing a type or name here changes the SQL EF generates, so it has to keep matching
 * the table.
 */
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping;

public class EntradasImpostoConfiguration : IEntityTypeConfiguration<EntradasImposto> {
    public void Configure(EntityTypeBuilder<EntradasImposto> builder) {
        // A row is identified only by all six values together, so rows may share a note number
        // when the tax id, series, print item, size sub-item or counterpart name differs. HasName
        // sets the key constraint's name, and IsClustered is a SQL Server option.
        builder.HasKey(e => new { e.NfEntrada, e.IdImposto, e.SerieNfEntrada, e.ItemImpressao, e.SubItemTamanho, e.NomeClifor })
            .HasName("XPKENTRADAS_IMPOSTO")
            .IsClustered();

        builder.ToTable("ENTRADAS_IMPOSTO");

        // bit holds the bool flags. Because a default SQL is set, EF Core leaves a false value out
        // of the INSERT, and the database's 0 gives the same result.
        builder.Property(e => e.AgregaAposDesconto)
            .IsRequired()
            .HasColumnType("bit")
            .HasDefaultValueSql("((0))")
            .HasColumnName("AGREGA_APOS_DESCONTO");
        builder.Property(e => e.AgregaAposEncargo)
            .IsRequired()
            .HasColumnType("bit")
            .HasDefaultValueSql("((0))")
            .HasColumnName("AGREGA_APOS_ENCARGO");
        // numeric(14, 2) holds up to 12 digits before the point and 2 after, so the largest amount
        // is 999999999999.99. Every base and value column below uses this same type.
        builder.Property(e => e.BaseImposto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("BASE_IMPOSTO");
        builder.Property(e => e.IdImposto)
            .IsRequired()
            .HasColumnType("tinyint")
            .HasColumnName("ID_IMPOSTO");
        builder.Property(e => e.Incidencia)
            .HasDefaultValueSql("((0))")
            .HasColumnType("tinyint")
            .HasColumnName("INCIDENCIA");
        // IsUnicode(false) makes the key strings varchar rather than nvarchar, and HasMaxLength
        // sets the column width, here 4 characters.
        builder.Property(e => e.ItemImpressao)
            .IsRequired()
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("ITEM_IMPRESSAO");
        // This integer link column, like the other int columns without a default, is written
        // exactly as the entity holds it.
        builder.Property(e => e.LancamentoCtbItem)
            .HasColumnType("int")
            .HasColumnName("LANCAMENTO_CTB_ITEM");
        builder.Property(e => e.NfEntrada)
            .IsRequired()
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("NF_ENTRADA");
        builder.Property(e => e.NomeClifor)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("NOME_CLIFOR");
        // The server fills in a single space for the series when EF sends no value for it, for
        // example when the property is left null.
        builder.Property(e => e.SerieNfEntrada)
            .IsRequired()
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasDefaultValueSql(" ")
            .HasColumnName("SERIE_NF_ENTRADA");
        builder.Property(e => e.SubItemTamanho)
            .IsRequired()
            .HasColumnType("int")
            .IsUnicode(false)
            .HasDefaultValueSql("((0))")
            .HasColumnName("SUB_ITEM_TAMANHO");
        // numeric(8, 5) leaves 3 digits before the point and 5 after. A rate of 18.5 is stored as
        // 18.50000, and the largest rate is 999.99999.
        builder.Property(e => e.TaxaImposto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("TAXA_IMPOSTO");
        builder.Property(e => e.ValorImposto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_IMPOSTO");
        builder.Property(e => e.TaxaImpostoCalc)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("TAXA_IMPOSTO_CALC");
        builder.Property(e => e.ValorImpostoCalc)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_IMPOSTO_CALC");
        builder.Property(e => e.BaseImpostoCalc)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("BASE_IMPOSTO_CALC");
        builder.Property(e => e.TaxaImpostoEspelho)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("TAXA_IMPOSTO_ESPELHO");
        builder.Property(e => e.ValorImpostoEspelho)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_IMPOSTO_ESPELHO");
        builder.Property(e => e.BaseImpostoEspelho)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("BASE_IMPOSTO_ESPELHO");
        builder.Property(e => e.CtbLancamentoFinanceiro)
            .HasColumnType("int")
            .HasColumnName("CTB_LANCAMENTO_FINANCEIRO");
        builder.Property(e => e.CtbItemFinanceiro)
            .HasColumnType("int")
            .HasColumnName("CTB_ITEM_FINANCEIRO");
        builder.Property(e => e.ValorImpostoParcela)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_IMPOSTO_PARCELA");
        builder.Property(e => e.BaseImpostoXml)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("BASE_IMPOSTO_XML");
        builder.Property(e => e.TaxaImpostoXml)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("TAXA_IMPOSTO_XML");
        builder.Property(e => e.ValorImpostoXml)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_IMPOSTO_XML");
        // getdate() fills in the server's current date and time when the insert supplies no value.
        // datetime keeps roughly 3 millisecond precision.
        builder.Property(e => e.DataParaTransferencia)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_PARA_TRANSFERENCIA");
        // Unlike the other money and rate columns, the last three columns have no server default,
        // so EF writes whatever the entity holds.
        builder.Property(e => e.BaseIcmsSubstituto)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("BASE_ICMS_SUBSTITUTO");
        builder.Property(e => e.Aliquota)
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("ALIQUOTA");
        builder.Property(e => e.IcmsPresumido)
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("ICMS_PRESUMIDO");
    }
}
