/*
 * Maps the CrmPfjAtributo entity onto the CRM_PFJ_ATRIBUTO table in the LX_CRM schema for Entity
 * Framework Core. EF Core calls Configure while it builds its model. The key, index, column and
 * constraint names set here must match the database, so changing one changes the SQL and
 * migrations EF produces. Each row links to an attribute, an attribute definition and a CrmPfj
 * owner.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmPfjAtributoMap : IEntityTypeConfiguration<CrmPfjAtributo>
{
    public void Configure(EntityTypeBuilder<CrmPfjAtributo> builder)
    {
        builder.HasKey(e => e.IdCrmPfjAtributo).HasName("XPK_CRM_PFJ_ATRIBUTO");

        builder.ToTable("CRM_PFJ_ATRIBUTO", "LX_CRM");

        builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");

        builder.HasIndex(e => e.IdAtributoDefinicao, "IX_ID_ATRIBUTO_DEFINICAO");

        builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

        builder.Property(e => e.IdCrmPfjAtributo).HasColumnName("ID_CRM_PFJ_ATRIBUTO");
        builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");
        builder.Property(e => e.IdAtributoDefinicao).HasColumnName("ID_ATRIBUTO_DEFINICAO");
        builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // IsUnicode(false) makes this a non-Unicode varchar(70) column rather than nvarchar.
        builder.Property(e => e.ValorInformado)
            .HasMaxLength(70)
            .IsUnicode(false)
            .HasColumnName("VALOR_INFORMADO");

        builder.HasOne(d => d.IdAtributoNavigation).WithMany(p => p.CrmPfjAtributos)
            .HasForeignKey(d => d.IdAtributo)
            .HasConstraintName("FK_CRM_PFJ_ATRIBUTO_05E6A48C");

        // ClientSetNull: when a tracked attribute definition is deleted, EF clears
        // IdAtributoDefinicao only on dependents it has loaded. The database constraint itself
        // does not cascade.
        builder.HasOne(d => d.IdAtributoDefinicaoNavigation).WithMany(p => p.CrmPfjAtributos)
            .HasForeignKey(d => d.IdAtributoDefinicao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_PFJ_ATRIBUTO_E774C5AC");

        builder.HasOne(d => d.IdCrmPfjNavigation).WithMany(p => p.CrmPfjAtributos)
            .HasForeignKey(d => d.IdCrmPfj)
            .HasConstraintName("FK_CRM_PFJ_ATRIBUTO_26073098");
    }
}
