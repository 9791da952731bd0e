/*
 * Maps menu entries onto TCS_TRANSACAO_MENU in schema LX_TCS. IdTransacao and IdModuloMenu are
 * plain columns here, because this map declares no index or relationship.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsTransacaoMenuMap : IEntityTypeConfiguration<TcsTransacaoMenu>
    {
        public void Configure(EntityTypeBuilder<TcsTransacaoMenu> builder)
        {
            builder.HasKey(e => e.IdTcsTransacaoMenu)
                .HasName("XPK_TCS_TRANSACAO_MENU");

            builder.ToTable("TCS_TRANSACAO_MENU", "LX_TCS");

            builder.Property(e => e.IdTcsTransacaoMenu)
                .HasColumnName("ID_TCS_TRANSACAO_MENU");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdModuloMenu).HasColumnName("ID_MODULO_MENU");

            builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // The default is SQL, so it applies only when EF leaves the column out of the INSERT.
            // If OrdemNavegacao still holds its CLR default (0 for an int, null if nullable), EF
            // omits it and the row is stored with 1.
            builder.Property(e => e.OrdemNavegacao)
                .HasColumnName("ORDEM_NAVEGACAO")
                .HasDefaultValueSql("((1))");

            builder.Property(e => e.SugestaoBeltaro).HasColumnName("SUGESTAO_BELTARO");
        }
    }
}
