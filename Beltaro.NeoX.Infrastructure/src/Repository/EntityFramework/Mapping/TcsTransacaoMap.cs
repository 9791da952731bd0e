/*
 * Maps the transaction entity onto table TCS_TRANSACAO in schema LX_TCS, setting column names,
 * lengths and required flags. Dependent rows configured in TcsTransacaoDependenteMap point at its
 * IdTransacao key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsTransacaoMap : IEntityTypeConfiguration<TcsTransacao>
    {
        public void Configure(EntityTypeBuilder<TcsTransacao> builder)
        {
            builder.HasKey(e => e.IdTransacao)
                .HasName("XPK_TCS_TRANSACAO");

            builder.ToTable("TCS_TRANSACAO", "LX_TCS");

            // The unique index makes CodTransacao an alternate key. A second row with the same
            // code is rejected by the database when SaveChanges runs.
            builder.HasIndex(e => e.CodTransacao, "XAK1_TCS_TRANSACAO")
                .IsUnique();

            builder.Property(e => e.IdTransacao)
                .HasColumnName("ID_TRANSACAO");

            // IsRequired makes the column NOT NULL, so the database rejects a save where
            // ClasseNome is null.
            builder.Property(e => e.ClasseNome)
                .IsRequired()
                .HasMaxLength(400)
                .IsUnicode(false)
                .HasColumnName("CLASSE_NOME");

            // IsFixedLength with length 10 makes a fixed-width column. A code such as "ABC" is
            // stored padded with trailing spaces to ten characters, so comparisons on values read
            // back must allow for that padding.
            builder.Property(e => e.CodTransacao)
                .IsRequired()
                .HasMaxLength(10)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_TRANSACAO");

            builder.Property(e => e.DescTransacao)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("DESC_TRANSACAO");

            builder.Property(e => e.Icone)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("ICONE");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdObjeto).HasColumnName("ID_OBJETO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.Property(e => e.LxCorFundo).HasColumnName("LX_COR_FUNDO");

            builder.Property(e => e.LxTamanhoApresentacao).HasColumnName("LX_TAMANHO_APRESENTACAO");

            builder.Property(e => e.LxTipoTransacao).HasColumnName("LX_TIPO_TRANSACAO");

            builder.Property(e => e.NomeCurto)
                .IsRequired()
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("NOME_CURTO");

            builder.Property(e => e.Tag)
                .HasMaxLength(4000)
                .IsUnicode(false)
                .HasColumnName("TAG");
        }
    }
}
