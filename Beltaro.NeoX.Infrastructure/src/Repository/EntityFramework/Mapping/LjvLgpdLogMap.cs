/*
 * Maps the LjvLgpdLog entity onto table LJV_LGPD_LOG in schema LX_LJV for EF Core, setting its
 * key, column names and SQL types. It also links each log row to four parent entities through
 * named foreign keys. Configure runs while EF Core builds the model, once the context applies this
 * configuration; it only declares metadata and reads or writes no rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvLgpdLogMap : IEntityTypeConfiguration<LjvLgpdLog>
    {
        public void Configure(EntityTypeBuilder<LjvLgpdLog> builder)
        {
            builder.HasKey(e => e.IdLgpdLog);

            builder.ToTable("LJV_LGPD_LOG", "LX_LJV");

            builder.HasIndex(e => e.IdLgpdLog, "UQ__LJV_LGPD__3DAB9CDAC5DF3A33")
                .IsUnique(true);

            // ValueGeneratedNever makes EF Core send whatever IdLgpdLog holds, so the caller must
            // assign a distinct id before insert; a repeated value breaks both the key and the
            // unique index above.
            builder.Property(e => e.IdLgpdLog)
                .ValueGeneratedNever()
                .HasColumnName("ID_LGPD_LOG");

            builder.Property(e => e.CodOcorrencia)
                .HasColumnName("COD_OCORRENCIA");

            // IsUnicode(false) with length 6 maps to varchar(6), so a seven-character CodigoFilial
            // is rejected by SQL Server when the row is saved.
            builder.Property(e => e.CodigoFilial)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("CODIGO_FILIAL");

            builder.Property(e => e.Complemento)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("COMPLEMENTO");

            // smalldatetime keeps only minutes and rounds the seconds: 10:15:29 is stored as
            // 10:15, and 10:15:30 as 10:16.
            builder.Property(e => e.DataHora)
                .HasColumnType("smalldatetime")
                .HasColumnName("DATA_HORA");

            builder.Property(e => e.Descricao)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("DESCRICAO");

            builder.Property(e => e.IdBandeiraRede)
                .HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdFilialPfj)
                .HasColumnName("ID_FILIAL_PFJ");

            builder.Property(e => e.IdMelravia)
                .HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja)
                .HasColumnName("ID_LOJA");

            // These links use EF Core's default delete behavior, which depends on whether the
            // foreign-key property is nullable; HasConstraintName fixes the constraint name used
            // in migrations.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                .WithMany(p => p.LjvLgpdLogs)
                .HasForeignKey(d => d.IdBandeiraRede)
                .HasConstraintName("FK_LJV_LGPD_LOG_TBC_BANDEIRA_REDE");

            builder.HasOne(d => d.IdFilialPfjNavigation)
                .WithMany(p => p.LjvLgpdLogs)
                .HasForeignKey(d => d.IdFilialPfj)
                .HasConstraintName("FK_LJV_LGPD_LOG_TBC_FILIAL");

            // ClientSetNull nulls IdMelravia only on tracked logs when the group is deleted;
            // untracked rows rely on the database constraint.
            builder.HasOne(d => d.IdMelraviaNavigation)
                .WithMany(p => p.LjvLgpdLogs)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_LGPD_LOG_TBC_GRUPO_ECONOMICO");

            builder.HasOne(d => d.IdLojaNavigation)
                .WithMany(p => p.LjvLgpdLogs)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_LJV_LGPD_LOG_LJV_LOJA");
        }
    }
}
