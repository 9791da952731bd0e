/*
 * Maps FinParametro onto LX_FIN.FIN_PARAMETRO as a keyless type that holds CHAVE/VALOR string
 * pairs plus two id columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinParametroMap : IEntityTypeConfiguration<FinParametro>
    {
        public void Configure(EntityTypeBuilder<FinParametro> builder)
        {
            // Without a key, EF Core never tracks these rows, so they can be queried but not
            // inserted, updated or deleted through SaveChanges.
            builder.HasNoKey();

            builder.ToTable("FIN_PARAMETRO", "LX_FIN");

            // Both strings are required and map to non-Unicode columns of at most 150 characters,
            // which is varchar(150) on SQL Server.
            builder.Property(e => e.Chave)
                .IsRequired()
                .HasMaxLength(150)
                .IsUnicode(false)
                .HasColumnName("CHAVE");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.Valor)
                .IsRequired()
                .HasMaxLength(150)
                .IsUnicode(false)
                .HasColumnName("VALOR");
        }
    }
}
