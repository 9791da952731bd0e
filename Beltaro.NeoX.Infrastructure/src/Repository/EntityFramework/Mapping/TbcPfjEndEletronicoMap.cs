/*
 * Maps the electronic-address entity to table LX_TBC.TBC_PFJ_END_ELETRONICO for Entity Framework
 * Core, naming each column, limiting text lengths and linking each row to its TbcPfj owner through
 * IdPfj. EF calls Configure while building the model, and OnConfigurePartial runs last.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class TbcPfjEndEletronicoMap : IEntityTypeConfiguration<TbcPfjEndEletronico>
{
    public void Configure(EntityTypeBuilder<TbcPfjEndEletronico> builder)
    {
        builder.HasKey(e => e.IdPfjEndEletronico).HasName("XPK_TBC_PFJ_END_ELETRONICO").IsClustered(false);

        builder.ToTable("TBC_PFJ_END_ELETRONICO", "LX_TBC");

        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        // A SQL Server table can hold only one clustered index, so the key above is declared
        // nonclustered and this index on IdPfj takes that role, storing rows of the same owner
        // together.
        builder.HasIndex(e => e.IdPfj, "IX_TBC_PFJ_END_ELETRONICO_ID_PFJ").IsClustered();

        builder.Property(e => e.IdPfjEndEletronico).HasColumnName("ID_PFJ_END_ELETRONICO");
        // Required, at most 250 characters and non-Unicode, so on SQL Server this becomes a
        // varchar(250) NOT NULL column.
        builder.Property(e => e.EnderecoEletronico)
            .IsRequired()
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("ENDERECO_ELETRONICO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LxTipoEndEletronico).HasColumnName("LX_TIPO_END_ELETRONICO");
        builder.Property(e => e.ObsEndEletronico)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS_END_ELETRONICO");

        builder.HasOne(d => d.IdPfjNavigation).WithMany(p => p.TbcPfjEndEletronicos)
            .HasForeignKey(d => d.IdPfj)
            .HasConstraintName("FK_TBC_PFJ_END_ELETRO_AC231C84");
        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<TbcPfjEndEletronico> builder);
}
