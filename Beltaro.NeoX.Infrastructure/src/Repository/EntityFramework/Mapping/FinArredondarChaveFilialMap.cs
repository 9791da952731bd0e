/*
 * Maps the per-branch link entity onto LX_FIN.FIN_ARREDONDAR_CHAVE_FILIAL and names every column
 * explicitly. It sits in the middle of a chain: each row belongs to one parent key record from
 * FinArredondarChaveMap, and FinArredondarTransacaoMap points its own foreign key at this entity's
 * key.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinArredondarChaveFilialMap : IEntityTypeConfiguration<FinArredondarChaveFilial>
    {
        public void Configure(EntityTypeBuilder<FinArredondarChaveFilial> builder)
        {
            // The key constraint name is given verbatim, so any generated schema uses this exact
            // name rather than EF's default PK_ name.
            builder.HasKey(e => e.IdArredondarChaveFilial).HasName("PK__FIN_ARRE__9E048A4ACA2AFAAC");

            builder.ToTable("FIN_ARREDONDAR_CHAVE_FILIAL", "LX_FIN");

            builder.Property(e => e.IdArredondarChaveFilial).HasColumnName("ID_ARREDONDAR_CHAVE_FILIAL");
            builder.Property(e => e.CadastradoArredondar).HasColumnName("CADASTRADO_ARREDONDAR");
            builder.Property(e => e.EnvioAutomatico).HasColumnName("ENVIO_AUTOMATICO");
            builder.Property(e => e.IdArredondarChave).HasColumnName("ID_ARREDONDAR_CHAVE");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // One parent key owns many of these rows, with IdArredondarChave as the foreign key
            // column and FinArredondarChaveFilials as the inverse collection on the parent.
            builder.HasOne(d => d.IdArredondarChaveNavigation)
                .WithMany(p => p.FinArredondarChaveFilials)
                .HasForeignKey(d => d.IdArredondarChave)
                .HasConstraintName("FK_FIN_ARREDONDAR_CHAVE_FILIAL");
        }
    }
}
