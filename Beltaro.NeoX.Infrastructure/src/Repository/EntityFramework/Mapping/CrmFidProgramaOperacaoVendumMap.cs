/*
 * Maps CrmFidProgramaOperacaoVendum onto CRM_FID_PROGRAMA_OPERACAO_VENDA in LX_CRM. Each row links
 * one OperacaoVenda code to one program, and the program exposes these rows through its
 * CrmFidProgramaOperacaoVenda collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidProgramaOperacaoVendumMap : IEntityTypeConfiguration<CrmFidProgramaOperacaoVendum>
    {
        public void Configure(EntityTypeBuilder<CrmFidProgramaOperacaoVendum> builder)
        {
            // The composite key allows each code once per program. For example, "ABC" under
            // programs 7 and 8 gives two rows, but a second "ABC" under program 7 clashes on the
            // key.
            builder.HasKey(e => new { e.OperacaoVenda, e.IdFidPrograma })
                    .HasName("XPK_CRM_FID_PROGRAMA_OPERACAO_VENDA");

            builder.ToTable("CRM_FID_PROGRAMA_OPERACAO_VENDA", "LX_CRM");

            // The key's leading column is OperacaoVenda, so this separate index serves lookups by
            // program alone.
            builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

            // Codes are at most three non-Unicode characters, which also bounds the key.
            builder.Property(e => e.OperacaoVenda)
                .HasMaxLength(3)
                .IsUnicode(false)
                .HasColumnName("OPERACAO_VENDA");

            builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");

            builder.Property(e => e.EventoGerado).HasColumnName("EVENTO_GERADO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.HasOne(d => d.IdFidProgramaNavigation)
                .WithMany(p => p.CrmFidProgramaOperacaoVenda)
                .HasForeignKey(d => d.IdFidPrograma)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_PROGRAMA_O_8533DD4F");
        }
    }
}
