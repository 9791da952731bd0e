/*
 * Maps the LjvComissaoRegraTipoPgto entity onto table LX_LJV.LJV_COMISSAO_REGRA_TIPO_PGTO,
 * following the same pattern as the promotion mapping but keyed on the payment type column
 * LX_ID_TIPO_PGTO. Configure fixes the key, index, column and constraint names, gives
 * DATA_ATIVACAO and LX_FUNCAO_VENDEDOR database defaults, and links each row to a rule, a store
 * and a payment type.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvComissaoRegraTipoPgtoMap : IEntityTypeConfiguration<LjvComissaoRegraTipoPgto>
    {
        public void Configure(EntityTypeBuilder<LjvComissaoRegraTipoPgto> builder)
        {

            builder.HasKey(e => e.IdComissaoRegraTipoPgto)
            .HasName("XPK_LJV_COMISSAO_REGRA_TIPO_PGTO");

            builder.ToTable("LJV_COMISSAO_REGRA_TIPO_PGTO", "LX_LJV");

            builder.HasIndex(e => e.IdComissaoRegra, "IX_ID_COMISSAO_REGRA");

            // ID_COMISSAO_REGRA_VENDEDOR is indexed and forms part of the unique key, but no
            // relationship is configured for it in this mapping.
            builder.HasIndex(e => e.IdComissaoRegraVendedor, "IX_ID_COMISSAO_REGRA_VENDEDOR");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

            // Unique across rule, payment type, seller function, store, activation time,
            // ID_BELTARO and seller rule. A new DATA_ATIVACAO allows another row for the same
            // combination.
            builder.HasIndex(e => new { e.IdComissaoRegra, e.LxIdTipoPgto, e.LxFuncaoVendedor, e.IdLoja, e.DataAtivacao, e.IdBeltaro, e.IdComissaoRegraVendedor }, "XAK1_LJV_COMISSAO_REGRA_TIPO_PGTO")
                .IsUnique();

            builder.Property(e => e.IdComissaoRegraTipoPgto)
                .HasColumnName("ID_COMISSAO_REGRA_TIPO_PGTO");

            // If DataAtivacao is left at its CLR default on insert, the database fills in
            // getdate(). That value then separates rows that otherwise share the same unique key.
            builder.Property(e => e.DataAtivacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ATIVACAO")
                .HasDefaultValueSql("(getdate())");

            builder.Property(e => e.DataDesativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_DESATIVACAO");

            builder.Property(e => e.DescRegraTipoPgto)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_REGRA_TIPO_PGTO");

            builder.Property(e => e.IdComissaoRegra)
                .HasColumnName("ID_COMISSAO_REGRA");

            builder.Property(e => e.IdComissaoRegraVendedor)
                .HasColumnName("ID_COMISSAO_REGRA_VENDEDOR");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja)
                .HasColumnName("ID_LOJA");

            // If the property holds its CLR default on insert, EF Core omits the column and the
            // database stores 1.
            builder.Property(e => e.LxFuncaoVendedor)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_FUNCAO_VENDEDOR");

            builder.Property(e => e.LxIdTipoPgto)
                .HasColumnName("LX_ID_TIPO_PGTO");

            // numeric(5, 2) limits the stored value to the range -999.99 to 999.99, with two
            // decimal places.
            builder.Property(e => e.PorcVariacaoComissao)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("PORC_VARIACAO_COMISSAO");

            builder.HasOne(d => d.IdComissaoRegraNavigation).WithMany(p => p.LjvComissaoRegraTipoPgtos)
                .HasForeignKey(d => d.IdComissaoRegra)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_57B1C575");

            builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvComissaoRegraTipoPgtos)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_FFBD858F");

            // ClientSetNull only clears LxIdTipoPgto on dependents that EF Core is tracking when
            // their payment type is deleted. The database constraint does nothing itself, so the
            // database rejects the delete while untracked rows still reference that type.
            builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LjvComissaoRegraTipoPgtos)
                .HasForeignKey(d => d.LxIdTipoPgto)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_COMISSAO_REGRA_B78C1976");
        }

    }
}
