/*
 * Maps the CrmPfjTelefone entity, a phone number belonging to a CrmPfj row, onto table
 * CRM_PFJ_TELEFONE in schema LX_CRM for Entity Framework Core. EF Core calls Configure once while
 * building the model, so the key, index, column and constraint names set here must match the
 * existing database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmPfjTelefoneMap : IEntityTypeConfiguration<CrmPfjTelefone>
    {
        public void Configure(EntityTypeBuilder<CrmPfjTelefone> builder)
        {
            builder.HasKey(e => e.IdPfjTelefone)
                .HasName("XPK_CRM_PFJ_TELEFONE");

            builder.ToTable("CRM_PFJ_TELEFONE", "LX_CRM");

            builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

            builder.Property(e => e.IdPfjTelefone).HasColumnName("ID_PFJ_TELEFONE");

            // Fixed-length non-Unicode column, so a shorter value reads back padded with trailing
            // spaces: a stored 11 comes back as 11 followed by three spaces, so trim before
            // comparing. A null value is left out of the INSERT and the SQL default fills the
            // column.
            builder.Property(e => e.Ddd)
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength(true)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDD");

            builder.Property(e => e.Ddi)
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength(true)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDI");

            builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.Property(e => e.LxTipoTelefone).HasColumnName("LX_TIPO_TELEFONE");

            builder.Property(e => e.ObsTelefone)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("OBS_TELEFONE");

            builder.Property(e => e.Ramal)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("RAMAL");

            builder.Property(e => e.Telefone)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("TELEFONE");

            // Links each phone to its CrmPfj owner. No delete behaviour is set, so EF Core chooses
            // one based on whether IdCrmPfj is nullable.
            builder.HasOne(d => d.IdCrmPfjNavigation)
                .WithMany(p => p.CrmPfjTelefones)
                .HasForeignKey(d => d.IdCrmPfj)
                .HasConstraintName("FK_CRM_PFJ_TELEFONE_175931EE");
        }
    }
}
