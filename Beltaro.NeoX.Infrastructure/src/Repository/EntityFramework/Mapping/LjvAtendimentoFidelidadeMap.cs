/*
 * Maps LjvAtendimentoFidelidade to table LJV_ATENDIMENTO_FIDELIDADE in schema LX_LJV, with one row
 * per pair of IdAtendimento and IdFidelidadePrograma. Each row holds credit and debit NSU, points
 * and timestamps, plus ID_BELTARO and a processed flag. Two foreign keys tie each row to its
 * parents, and both parent collections are named LjvAtendimentoFidelidades.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAtendimentoFidelidadeMap : IEntityTypeConfiguration<LjvAtendimentoFidelidade>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoFidelidade> builder)
        {
            // A composite key, so a second row with the same pair of ids is rejected.
            builder.HasKey(e => new { e.IdAtendimento, e.IdFidelidadePrograma })
                .HasName("XPK_LJV_ATENDIMENTO_FIDELIDADE");

            builder.ToTable("LJV_ATENDIMENTO_FIDELIDADE", "LX_LJV");

            builder.HasIndex(e => e.IdAtendimento, "IX_ID_ATENDIMENTO");

            // This index lets lookups by program alone use an index, since the composite key leads
            // with IdAtendimento.
            builder.HasIndex(e => e.IdFidelidadePrograma, "IX_ID_FIDELIDADE_PROGRAMA");

            builder.Property(e => e.IdAtendimento).HasColumnName("ID_ATENDIMENTO");

            builder.Property(e => e.IdFidelidadePrograma).HasColumnName("ID_FIDELIDADE_PROGRAMA");

            builder.Property(e => e.CreditoDataHora)
                .HasColumnType("datetime")
                .HasColumnName("CREDITO_DATA_HORA");

            // Maps to a non-Unicode column of at most 20 characters.
            builder.Property(e => e.CreditoNsu)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CREDITO_NSU");

            // numeric(10, 3) allows seven integer digits and three decimals, so 1234567.125 fits
            // but 12345678 does not.
            builder.Property(e => e.CreditoPontos)
                .HasColumnType("numeric(10, 3)")
                .HasColumnName("CREDITO_PONTOS");

            builder.Property(e => e.DebitoDataHora)
                .HasColumnType("datetime")
                .HasColumnName("DEBITO_DATA_HORA");

            builder.Property(e => e.DebitoNsu)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("DEBITO_NSU");

            builder.Property(e => e.DebitoPontos)
                .HasColumnType("numeric(10, 3)")
                .HasColumnName("DEBITO_PONTOS");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaProcessado).HasColumnName("INDICA_PROCESSADO");

            // No OnDelete is given here, so EF Core's default delete behaviour for this
            // relationship applies.
            builder.HasOne(d => d.IdAtendimentoNavigation)
                .WithMany(p => p.LjvAtendimentoFidelidades)
                .HasForeignKey(d => d.IdAtendimento)
                .HasConstraintName("FK_LJV_ATENDIMENTO_FI_2C9D8320");

            // With ClientSetNull, EF Core does not cascade a program deletion to these rows, and
            // the constraint is created without a cascade action.
            builder.HasOne(d => d.LjvFidelidadePrograma)
                .WithMany(p => p.LjvAtendimentoFidelidades)
                .HasForeignKey(d => d.IdFidelidadePrograma)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_ATENDIMENTO_FI_8D437CD0");
        }
    }
}
