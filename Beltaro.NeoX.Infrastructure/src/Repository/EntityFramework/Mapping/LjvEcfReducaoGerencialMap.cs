/*
 * Maps LjvEcfReducaoGerencial onto LX_LJV.LJV_ECF_REDUCAO_GERENCIAL, with each row linked to an
 * IdEcfReducaoNavigation principal through IdEcfReducao, which is also indexed.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvEcfReducaoGerencialMap : IEntityTypeConfiguration<LjvEcfReducaoGerencial>
{
    public void Configure(EntityTypeBuilder<LjvEcfReducaoGerencial> builder)
    {
        builder.HasKey(e => e.IdReducaoGerencial).HasName("XPK_LJV_ECF_REDUCAO_GERENCIAL");

        builder.ToTable("LJV_ECF_REDUCAO_GERENCIAL", "LX_LJV");

        builder.HasIndex(e => e.IdEcfReducao, "IX_ID_ECF_REDUCAO");

        // ValueGeneratedNever makes EF send whatever IdReducaoGerencial the caller set, even the
        // CLR default, instead of expecting the database to assign it.
        builder.Property(e => e.IdReducaoGerencial)
            .ValueGeneratedNever()
            .HasColumnName("ID_REDUCAO_GERENCIAL");
        builder.Property(e => e.ContadorGerencial).HasColumnName("CONTADOR_GERENCIAL");
        // IsRequired makes the column NOT NULL; with the 60-character limit and non-Unicode
        // setting it becomes varchar(60) on SQL Server, so longer text is rejected by the
        // database.
        builder.Property(e => e.DescGerencial)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_GERENCIAL");
        builder.Property(e => e.IdEcfReducao).HasColumnName("ID_ECF_REDUCAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.SeqGerencial).HasColumnName("SEQ_GERENCIAL");

        builder.HasOne(d => d.IdEcfReducaoNavigation).WithMany(p => p.LjvEcfReducaoGerencials)
            .HasForeignKey(d => d.IdEcfReducao)
            .HasConstraintName("FK_LJV_ECF_REDUCAO_GE_4934B2D2");
    }
}
