/*
 * Maps LjvFidelidadeOperacaoVendum onto LX_LJV.LJV_FIDELIDADE_OPERACAO_VENDA, linking a loyalty
 * program to a sales operation through two indexed foreign keys.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvFidelidadeOperacaoVendumMap : IEntityTypeConfiguration<LjvFidelidadeOperacaoVendum>
{
    public void Configure(EntityTypeBuilder<LjvFidelidadeOperacaoVendum> builder)
    {
        builder.HasKey(e => e.IdLjvFidelidadeOperacaoVenda).HasName("XPK_LJV_FIDELIDADE_OPERACAO_VENDA");

        builder.ToTable("LJV_FIDELIDADE_OPERACAO_VENDA", "LX_LJV");

        // Unlike the event maps, these indexes set no fill factor, so the server default applies.
        builder.HasIndex(e => e.IdFidelidadePrograma, "IX_ID_FIDELIDADE_PROGRAMA");

        builder.HasIndex(e => e.IdOperacaoVenda, "IX_ID_OPERACAO_VENDA");

        builder.Property(e => e.IdLjvFidelidadeOperacaoVenda)
            .HasColumnName("ID_LJV_FIDELIDADE_OPERACAO_VENDA");
        builder.Property(e => e.IdFidelidadePrograma).HasColumnName("ID_FIDELIDADE_PROGRAMA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdOperacaoVenda).HasColumnName("ID_OPERACAO_VENDA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        // Both links use ClientSetNull, so deleting a program or a sales operation clears the key
        // only on tracked rows, and the database rejects the delete while any untracked row still
        // points at it.
        builder.HasOne(d => d.IdFidelidadeProgramaNavigation).WithMany(p => p.LjvFidelidadeOperacaoVenda)
            .HasForeignKey(d => d.IdFidelidadePrograma)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_FIDELIDADE_OPE_E542953B");

        builder.HasOne(d => d.IdOperacaoVendaNavigation).WithMany(p => p.LjvFidelidadeOperacaoVenda)
            .HasForeignKey(d => d.IdOperacaoVenda)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_FIDELIDADE_OPE_22B084FC");
    }
}
