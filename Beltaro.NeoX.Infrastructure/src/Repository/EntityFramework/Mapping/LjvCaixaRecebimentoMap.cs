/*
 * Maps the receipt entity onto table LJV_CAIXA_RECEBIMENTO in schema LX_LJV, fixing its key, its
 * indexes, its column names and types, and five many-to-one links to other entities. Each link is
 * a foreign key column that also has its own named index. Payment rows configured in
 * LjvCaixaRecebimentoPgtoMap point back to this table through ID_CAIXA_RECEBIMENTO.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCaixaRecebimentoMap : IEntityTypeConfiguration<LjvCaixaRecebimento>
{
    public void Configure(EntityTypeBuilder<LjvCaixaRecebimento> builder)
    {
        // The key and its constraint name, XPK_LJV_CAIXA_RECEBIMENTO, must match the existing
        // table, or migrations will try to rename the constraint.
        builder.HasKey(e => e.IdCaixaRecebimento).HasName("XPK_LJV_CAIXA_RECEBIMENTO");

        builder.ToTable("LJV_CAIXA_RECEBIMENTO", "LX_LJV");

        // Index names only have to be unique within one table, so the payment table can reuse
        // IX_ID_ADM_CARTAO and IX_ID_MOEDA_INDICADOR.
        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

        builder.HasIndex(e => e.IdCaixaLancamento, "IX_ID_CAIXA_LANCAMENTO");

        builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.LxCodTefRede, "IX_LX_COD_TEF_REDE");

        // With ValueGeneratedNever, EF expects the caller to assign the key before insert. An
        // unset key is sent as its default value, and a repeated key fails in the change tracker
        // or at the primary key.
        builder.Property(e => e.IdCaixaRecebimento)
            .ValueGeneratedNever()
            .HasColumnName("ID_CAIXA_RECEBIMENTO");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdCaixaLancamento).HasColumnName("ID_CAIXA_LANCAMENTO");
        builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        // A fixed length of 5 with IsUnicode(false) gives a padded, single-byte column, so a
        // two-letter code comes back from the database followed by three spaces.
        builder.Property(e => e.LxCodTefRede)
            .IsFixedLength()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("LX_COD_TEF_REDE");
        // numeric(14, 2) holds up to 12 digits before the point and 2 after. The SQL default
        // applies only when EF leaves the column out of the INSERT, which happens when the
        // property holds its CLR default.
        builder.Property(e => e.ValorDesconto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_DESCONTO");
        builder.Property(e => e.ValorEncargo)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ENCARGO");
        builder.Property(e => e.ValorOriginal)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ORIGINAL");
        builder.Property(e => e.ValorTotal)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_TOTAL");

        // Relationships without OnDelete keep EF's default delete behaviour, which depends on
        // whether the foreign key property is nullable.
        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.LjvCaixaRecebimentos)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_E6AF2B6B");

        // ClientSetNull means EF nulls ID_CAIXA_LANCAMENTO only on receipts it is tracking when
        // their lancamento is deleted. The database constraint itself takes no action.
        builder.HasOne(d => d.IdCaixaLancamentoNavigation).WithMany(p => p.LjvCaixaRecebimentos)
            .HasForeignKey(d => d.IdCaixaLancamento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_0CBF96CB");

        builder.HasOne(d => d.IdCrmPfjNavigation).WithMany(p => p.LjvCaixaRecebimentos)
            .HasForeignKey(d => d.IdCrmPfj)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_9F9E8FCE");

        builder.HasOne(d => d.IdMoedaIndicadorNavigation).WithMany(p => p.LjvCaixaRecebimentos)
            .HasForeignKey(d => d.IdMoedaIndicador)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_42D651DB");

        builder.HasOne(d => d.LxCodTefRedeNavigation).WithMany(p => p.LjvCaixaRecebimentos)
            .HasForeignKey(d => d.LxCodTefRede)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_90B409DD");
    }
}
