/*
 * Maps card administrators onto LX_LJV.LJV_ADM_CARTAO, naming the key, two lookup indexes and
 * every column. Each administrator is linked through IdCredenciadoraCartao to a
 * FinCredenciadoraCartao, whose LjvAdmCartoes collection gathers the administrators that point at
 * it.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAdmCartaoMap : IEntityTypeConfiguration<LjvAdmCartao>
    {
        public void Configure(EntityTypeBuilder<LjvAdmCartao> builder)
        {
            builder.HasKey(e => e.IdAdmCartao)
                    .HasName("XPK_LJV_ADM_CARTAO");
            builder.ToTable("LJV_ADM_CARTAO", "LX_LJV");

            // This index covers the foreign key used by the relationship at the end of Configure,
            // while IdTefRedeBandeira below is indexed but gets no relationship in this mapping.
            builder.HasIndex(e => e.IdCredenciadoraCartao, "IX_ID_CREDENCIADORA_CARTAO");

            builder.HasIndex(e => e.IdTefRedeBandeira, "IX_ID_TEF_REDE_BANDEIRA");

            // There is no ValueGeneratedNever here, unlike some keys in these mappings, so whether
            // the database generates IdAdmCartao is left to EF Core's conventions for the
            // property's type.
            builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");

            // Required, non-Unicode and capped at 10 characters; DescAdmCartao below follows the
            // same pattern with a 60-character cap.
            builder.Property(e => e.CodAdmCartao)
                .IsRequired()
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_ADM_CARTAO");

            builder.Property(e => e.DescAdmCartao)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_ADM_CARTAO");

            builder.Property(e => e.IdCredenciadoraCartao).HasColumnName("ID_CREDENCIADORA_CARTAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdTefRedeBandeira).HasColumnName("ID_TEF_REDE_BANDEIRA");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.Property(e => e.IndicaCarteiraDigital).HasColumnName("INDICA_CARTEIRA_DIGITAL");

            builder.Property(e => e.LxTipoCartao).HasColumnName("LX_TIPO_CARTAO");

            // No OnDelete is set, so deleting a FinCredenciadoraCartao follows EF Core's default
            // for this key: cascade if IdCredenciadoraCartao is non-nullable, ClientSetNull if it
            // is nullable.
            builder.HasOne(d => d.FinCredenciadoraCartao)
                .WithMany(p => p.LjvAdmCartoes)
                .HasForeignKey(d => d.IdCredenciadoraCartao)
                .HasConstraintName("FK_LJV_ADM_CARTAO_2A5C8A0C");
        }
    }
}
