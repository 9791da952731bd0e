/*
 * Tells EF Core how LjvLojaIntegracao maps to its table. There is a single-column key, one column
 * per property, and two many-to-one links: to the store through IdLoja and to the partner system
 * through IdSistemaIntegracao.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    /// <summary>
    /// Links a store to a partner system, stored in LX_LJV.LJV_LOJA_INTEGRACAO.
    /// </summary>
    public class LjvLojaIntegracaoMap : IEntityTypeConfiguration<LjvLojaIntegracao>
    {
        public void Configure(EntityTypeBuilder<LjvLojaIntegracao> builder)
        {
            builder.ToTable("LJV_LOJA_INTEGRACAO", "LX_LJV");

            builder.HasKey(e => e.IdLojaIntegracao);

            builder.Property(e => e.IdLojaIntegracao).HasColumnName("ID_LOJA_INTEGRACAO");

            builder.Property(e => e.IdSistemaIntegracao).HasColumnName("ID_SISTEMA_INTEGRACAO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // IdLoja is the foreign key behind the IdLjvLoja navigation, and the store's
            // LjvLojaIntegracaoList is the inverse, so one store can have many rows.
            builder.HasOne(d => d.IdLjvLoja)
                .WithMany(p => p.LjvLojaIntegracaoList)
                .HasForeignKey(d => d.IdLoja);

            // Same shape for the partner system: IdSistemaIntegracao backs
            // IdTcsSistemaIntegracaoNavigation, with LjvLojaIntegracaoList as the inverse.
            builder.HasOne(d => d.IdTcsSistemaIntegracaoNavigation)
                .WithMany(p => p.LjvLojaIntegracaoList)
                .HasForeignKey(d => d.IdSistemaIntegracao);
        }
    }
}
