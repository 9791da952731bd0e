/*
 * Tells EF Core how TbcIntermediadorTransacaoFilial is stored in
 * LX_TBC.TBC_INTERMEDIADOR_TRANSACAO_FILIAL: its key, each property's column, and four many-to-one
 * links through IdFilialPfj, IdMelraviaFiltro, IdIntermediadorTransacao and IdLoja. Each link
 * names a collection TbcIntermediadorTransacaoFilials on the other side, so loading that
 * collection returns the rows whose foreign key matches.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;


namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TbcIntermediadorTransacaoFilialMap : IEntityTypeConfiguration<TbcIntermediadorTransacaoFilial>
    {
        public void Configure(EntityTypeBuilder<TbcIntermediadorTransacaoFilial> builder)
        {
            builder.HasKey(e => e.IdIntermediadorTransacaoFilial)
                .HasName("PK__TBC_INTE__A4C3E1D3BC863005");

            builder.ToTable("TBC_INTERMEDIADOR_TRANSACAO_FILIAL", "LX_TBC");

            builder.Property(e => e.IdIntermediadorTransacaoFilial).HasColumnName("ID_INTERMEDIADOR_TRANSACAO_FILIAL");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");

            builder.Property(e => e.IdIntermediadorTransacao).HasColumnName("ID_INTERMEDIADOR_TRANSACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // Links without OnDelete take EF Core's default, which depends on whether the
            // foreign-key property is nullable: cascade for a required key, client-side set-null
            // for an optional one.
            builder.HasOne(d => d.IdFilialPfjNavigation)
                .WithMany(p => p.TbcIntermediadorTransacaoFilials)
                .HasForeignKey(d => d.IdFilialPfj)
                .HasConstraintName("FK__TBC_INTER__ID_FI__5C570EB1");

            builder.HasOne(d => d.IdMelraviaFiltroNavigation)
                .WithMany(p => p.TbcIntermediadorTransacaoFilials)
                .HasForeignKey(d => d.IdMelraviaFiltro)
                .HasConstraintName("FK__TBC_INTER__ID_GP__5D4B32EA");

            // When the referenced intermediary is deleted, EF Core sets IdIntermediadorTransacao
            // to null only on rows it tracks. The database constraint has no cascade, so untracked
            // rows that still point at that intermediary make the delete fail.
            builder.HasOne(d => d.IdIntermediadorTransacaoNavigation)
                .WithMany(p => p.TbcIntermediadorTransacaoFilials)
                .HasForeignKey(d => d.IdIntermediadorTransacao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__TBC_INTER__ID_IN__5B62EA78");

            builder.HasOne(d => d.IdLojaNavigation)
                .WithMany(p => p.TbcIntermediadorTransacaoFilials)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK__TBC_INTER__ID_LO__5E3F5723");
        }
    }
}
