/*
 * Configures how LjvBlocoxCertificadoDigital is read from and written to
 * LX_LJV.LJV_BLOCOX_CERTIFICADO_DIGITAL: its key, column types, an index on each foreign-key
 * column and links to the IdFilialPfj and IdMelravia principals. Configure is applied while the
 * model is built, and it ends by calling OnConfigurePartial so that other parts of the class can
 * extend or override these settings.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Repository.EntityFramework.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.SqlServer;

#pragma warning disable 1591

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class LjvBlocoxCertificadoDigitalMap : IEntityTypeConfiguration<LjvBlocoxCertificadoDigital>
    {

        /// <summary>
        /// Maps stored digital certificates used for fiscal reporting, tied to a branch and to
        /// IdMelravia.
        /// </summary>
        public void Configure(EntityTypeBuilder<LjvBlocoxCertificadoDigital> builder)
        {                
            builder.HasKey(e => e.IdBlocoxCertificadoDigital)
                .HasName("XPK_LJV_BLOCOX_CERTIFICADO_DIGITAL");
            
            builder.ToTable("LJV_BLOCOX_CERTIFICADO_DIGITAL", "LX_LJV");

            builder.HasIndex(e => e.IdMelravia, "IX_FK__FK_LJV_BLOCOX_CERTIFI_6B4CE5CA");

            builder.HasIndex(e => e.IdFilialPfj, "IX_FK__FK_LJV_BLOCOX_CERTIFI_EE53A6E1");

            // No ValueGeneratedNever is set, so EF's conventions for the key's type decide whether
            // the key is generated on insert.
            builder.Property(e => e.IdBlocoxCertificadoDigital)
                .HasColumnName("ID_BLOCOX_CERTIFICADO_DIGITAL");
                
            // IsRequired makes CONTEUDO NOT NULL, so saving a certificate that has no content
            // fails at the database.
            builder.Property(e => e.Conteudo)
                .IsRequired()
                .HasColumnName("CONTEUDO");
                
            // The SQL Server datetime type has a narrower range than .NET DateTime and rounds
            // times to steps of about 3 ms, so stored values may not match exactly;
            // DataIniValidade uses the same type.
            builder.Property(e => e.DataFimValidade)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FIM_VALIDADE");
                
            builder.Property(e => e.DataIniValidade)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INI_VALIDADE");
                
            // IsUnicode(false) stores EMISSOR as varchar rather than nvarchar, so characters
            // outside the column's code page can be lost; NUMERO_SERIE is stored the same way and
            // is also NOT NULL.
            builder.Property(e => e.Emissor)
                .IsUnicode(false)
                .HasColumnName("EMISSOR");
                
            builder.Property(e => e.IdFilialPfj)
                .HasColumnName("ID_FILIAL_PFJ");
                
            builder.Property(e => e.IdMelravia)
                .HasColumnName("ID_MELRAVIA");
                
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
                
            builder.Property(e => e.Inativo)
                .HasColumnName("INATIVO");
                
            builder.Property(e => e.NumeroSerie)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("NUMERO_SERIE");

            // Both links use ClientSetNull: deleting a tracked principal makes EF set IdFilialPfj
            // or IdMelravia to null on loaded certificates rather than deleting them.
            builder.HasOne(d => d.IdFilialPfjNavigation)
                .WithMany(p => p.LjvBlocoxCertificadoDigitals)
                .HasForeignKey(d => d.IdFilialPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_BLOCOX_CERTIFI_EE53A6E1");

            builder.HasOne(d => d.IdMelraviaNavigation)
                .WithMany(p => p.LjvBlocoxCertificadoDigitals)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_BLOCOX_CERTIFI_6B4CE5CA");
                
            OnConfigurePartial(builder);
        }

        partial void OnConfigurePartial(EntityTypeBuilder<LjvBlocoxCertificadoDigital> builder);
    }

}

#pragma warning restore 1591
