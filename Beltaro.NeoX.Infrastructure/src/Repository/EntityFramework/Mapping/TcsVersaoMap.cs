/*
 * Tells Entity Framework Core how TcsVersao objects are stored in table TCS_VERSAO of schema
 * LX_TCS. It sets the key, the column name of each property, and the SQL types, lengths and
 * nullability those columns use. Configure only records this metadata on the builder and reads or
 * writes no data.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsVersaoMap : IEntityTypeConfiguration<TcsVersao>
    {
        public void Configure(EntityTypeBuilder<TcsVersao> builder)
        {
            // The constraint name is used when EF Core generates the schema, for example in
            // migrations.
            builder.HasKey(e => e.IdVersao).HasName("XPK_TCS_VERSAO");

            builder.ToTable("TCS_VERSAO", "LX_TCS");

            builder.Property(e => e.IdVersao).HasColumnName("ID_VERSAO");

            // A datetime column keeps the time of day, so start and end timestamps can be compared
            // within the same day.
            builder.Property(e => e.DataFimAtualizacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FIM_ATUALIZACAO");

            builder.Property(e => e.DataInicioAtualizacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INICIO_ATUALIZACAO");

            builder.Property(e => e.Indicasuccesso).HasColumnName("INDICA_successO");

            // No maximum length is set, so the message maps to an unbounded non-Unicode column
            // (varchar(max) on SQL Server).
            builder.Property(e => e.Mensagem)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("MENSAGEM");

            builder.Property(e => e.Usuario)
                .IsRequired()
                .HasMaxLength(256)
                .IsUnicode(false)
                .HasColumnName("USUARIO");

            builder.Property(e => e.Versao)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("VERSAO");
        }
    }
}
