/*
 * Configures how EF Core stores FinCcAjuste in LX_FIN.FIN_CC_AJUSTE. It sets the key, single- and
 * two-column indexes, column lengths, date and money types, and database defaults. It also defines
 * four many-to-one links, each through its own foreign key column, and ends with a hook for
 * another part of the partial class.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class FinCcAjusteMap : IEntityTypeConfiguration<FinCcAjuste>
{
    public void Configure(EntityTypeBuilder<FinCcAjuste> builder)
    {
        builder.HasKey(e => e.IdCcAjuste)
            .HasName("PK_LX_FIN.FIN_CC_AJUSTE");

        builder.ToTable("FIN_CC_AJUSTE", "LX_FIN");

        // One index covers ChaveLotePagamento alone and another covers ChaveLotePagamento followed
        // by IdBeltaro. The column order means the second index can also serve filters on both
        // columns together.
        builder.HasIndex(e => e.ChaveLotePagamento, "IX_CHAVE_LOTE_PAGAMENTO");

        builder.HasIndex(e => new { e.ChaveLotePagamento, e.IdBeltaro }, "IX_CHAVE_LOTE_PAGAMENTO_ID_BELTARO");

        // These single-column indexes use fill factor 80, leaving about a fifth of each page free.
        // The two ChaveLotePagamento indexes above keep the server's default fill factor.
        builder.HasIndex(e => e.IdCcTipoAjuste, "IX_ID_CC_TIPO_AJUSTE")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdContaCorrente, "IX_ID_CONTA_CORRENTE")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdContaDespesaReceita, "IX_ID_CONTA_DESPESA_RECEITA")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdContaMov, "IX_ID_CONTA_MOV")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
            .HasFillFactor(80);

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO")
            .HasFillFactor(80);

        builder.HasIndex(e => e.LxCodTefRede, "IX_LX_COD_TEF_REDE")
            .HasFillFactor(80);

        builder.Property(e => e.IdCcAjuste).HasColumnName("ID_CC_AJUSTE");
        // Both lot keys default to 0 in the database. If the property holds its CLR default on
        // insert, EF Core omits it and the database writes 0.
        builder.Property(e => e.ChaveLotePagamento)
            .HasDefaultValueSql("((0))")
            .HasColumnName("CHAVE_LOTE_PAGAMENTO");
        builder.Property(e => e.ChaveLoteVenda)
            .HasDefaultValueSql("((0))")
            .HasColumnName("CHAVE_LOTE_VENDA");
        // The remaining string columns are non-Unicode (varchar on SQL Server) and capped at the
        // given length. For example, a 15-character value here exceeds the 14 allowed.
        builder.Property(e => e.Cnpj)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("CNPJ");
        builder.Property(e => e.CodGrupo).HasColumnName("COD_GRUPO");
        builder.Property(e => e.CodRede)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_REDE");
        builder.Property(e => e.CodTerminal).HasColumnName("COD_TERMINAL");
        builder.Property(e => e.CodTipoAjuste)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_TIPO_AJUSTE");
        // All five date columns are mapped to SQL Server datetime rather than EF Core's usual
        // datetime2. This limits the range and precision the database keeps.
        builder.Property(e => e.DataAjuste)
            .HasColumnType("datetime")
            .HasColumnName("DATA_AJUSTE");
        builder.Property(e => e.DataCcMov)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CC_MOV");
        builder.Property(e => e.DataPagamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PAGAMENTO");
        builder.Property(e => e.DataPrevisaoPagamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PREVISAO_PAGAMENTO");
        builder.Property(e => e.DataVenda)
            .HasColumnType("datetime")
            .HasColumnName("DATA_VENDA");
        builder.Property(e => e.IdAjuste).HasColumnName("ID_AJUSTE");
        builder.Property(e => e.IdAjusteSubstituto).HasColumnName("ID_AJUSTE_SUBSTITUTO");
        builder.Property(e => e.IdCcTipoAjuste).HasColumnName("ID_CC_TIPO_AJUSTE");
        builder.Property(e => e.IdContaCorrente).HasColumnName("ID_CONTA_CORRENTE");
        builder.Property(e => e.IdContaDespesaReceita).HasColumnName("ID_CONTA_DESPESA_RECEITA");
        builder.Property(e => e.IdContaMov).HasColumnName("ID_CONTA_MOV");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.IndicaCanceladoOrigem).HasColumnName("INDICA_CANCELADO_ORIGEM");
        builder.Property(e => e.LoteVenda)
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("LOTE_VENDA");
        // The status defaults to 1 in the database under the same insert rule as the lot keys.
        builder.Property(e => e.LxCcStatusAjuste)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_CC_STATUS_AJUSTE");
        // This is a fixed five-character column (char(5) on SQL Server). A shorter value such as
        // "AB" is padded with spaces when stored.
        builder.Property(e => e.LxCodTefRede)
            .HasMaxLength(5)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("LX_COD_TEF_REDE");
        builder.Property(e => e.NumeroParcela).HasColumnName("NUMERO_PARCELA");
        builder.Property(e => e.Obs)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS");
        // numeric(15, 2) keeps 13 digits before the decimal point and 2 after, so the largest
        // value is 9999999999999.99. A value such as 10.125 has more decimals than the column
        // holds.
        builder.Property(e => e.ValorBrutoAjuste)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_BRUTO_AJUSTE");
        builder.Property(e => e.ValorLiquidoAjuste)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_LIQUIDO_AJUSTE");

        // Each link ties a foreign key column here to a parent whose collection is named
        // FinCcAjustes. The constraint names set the names used for the foreign keys in the
        // database.
        builder.HasOne(d => d.IdCcTipoAjusteNavigation).WithMany(p => p.FinCcAjustes)
            .HasForeignKey(d => d.IdCcTipoAjuste)
            .HasConstraintName("FK_FIN_CC_AJUSTE_AB3544A7");

        builder.HasOne(d => d.IdContaCorrenteNavigation).WithMany(p => p.FinCcAjustes)
            .HasForeignKey(d => d.IdContaCorrente)
            .HasConstraintName("FK_FIN_CC_AJUSTE_A3F72A8F");

        builder.HasOne(d => d.IdContaDespesaReceitaNavigation).WithMany(p => p.FinCcAjustes)
            .HasForeignKey(d => d.IdContaDespesaReceita)
            .HasConstraintName("FK_FIN_CC_AJUSTE_20683BC4");

        builder.HasOne(d => d.IdContaMovNavigation).WithMany(p => p.FinCcAjustes)
            .HasForeignKey(d => d.IdContaMov)
            .HasConstraintName("FK_FIN_CC_AJUSTE_F5B49444");

        // This call comes last, so a separate part of this partial class can add to or override
        // the settings above; if no part implements it, the call does nothing.
        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<FinCcAjuste> builder);
}
