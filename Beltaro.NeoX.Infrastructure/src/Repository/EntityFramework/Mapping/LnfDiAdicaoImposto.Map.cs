/*
 * Maps LnfDiAdicaoImposto to LX_LNF.LNF_DI_ADICAO_IMPOSTO. Each row is a child of one LnfDiAdicao
 * and also references an imposto record. Both links use ClientSetNull and each has its own index.
 * Rates are stored with five decimals and amounts with two.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfDiAdicaoImpostoMap : IEntityTypeConfiguration<LnfDiAdicaoImposto>
    {
        public void Configure(EntityTypeBuilder<LnfDiAdicaoImposto> builder)
        {
            builder.HasKey(e => e.IdDiAdicaoImposto).HasName("XPK_LNF_DI_ADICAO_IMPOSTO");

            builder.ToTable("LNF_DI_ADICAO_IMPOSTO", "LX_LNF");

            builder.HasIndex(e => e.IdDiAdicao, "IX_ID_DI_ADICAO");

            builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

            builder.Property(e => e.IdDiAdicaoImposto)
                .HasColumnName("ID_DI_ADICAO_IMPOSTO");
            // numeric(8, 5) leaves 3 digits before the point, so 100.00000 fits but 1000 does not,
            // and a rate such as 17.12345 keeps all five decimals.
            builder.Property(e => e.AliquotaImposto)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("ALIQUOTA_IMPOSTO");
            builder.Property(e => e.IdDiAdicao)
                .HasColumnName("ID_DI_ADICAO");
            builder.Property(e => e.IdImposto)
                .HasColumnName("ID_IMPOSTO");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            builder.Property(e => e.PorcentagemReducao)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("PORCENTAGEM_REDUCAO");
            // Base and tax amounts use numeric(15, 2), the same money format as the LnfDiAdicao
            // value columns.
            builder.Property(e => e.ValorBaseImposto)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_BASE_IMPOSTO");
            builder.Property(e => e.ValorImposto)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_IMPOSTO");

            // ClientSetNull only changes tracked tax rows when their adição is deleted. Rows not
            // loaded into the context stay, and the database constraint then rejects the delete.
            builder.HasOne(d => d.IdDiAdicaoNavigation).WithMany(p => p.LnfDiAdicaoImpostos)
                .HasForeignKey(d => d.IdDiAdicao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_DI_ADICAO_IMPO_3B6F5058");

            builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LnfDiAdicaoImpostos)
                .HasForeignKey(d => d.IdImposto)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_DI_ADICAO_IMPO_527B78EF");
        }
    }
}
