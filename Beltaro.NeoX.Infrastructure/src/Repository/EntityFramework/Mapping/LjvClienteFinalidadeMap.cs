/*
 * Maps LjvClienteFinalidade onto LX_LJV.LJV_CLIENTE_FINALIDADE as a keyless entity and gives each
 * property its column name.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvClienteFinalidadeMap : IEntityTypeConfiguration<LjvClienteFinalidade>
{
    public void Configure(EntityTypeBuilder<LjvClienteFinalidade> builder)
    {
        // Without a key, EF Core can query these rows but does not track them, so SaveChanges
        // cannot insert, update or delete them through this entity.
        builder.HasNoKey();

        builder.ToTable("LJV_CLIENTE_FINALIDADE", "LX_LJV");

        builder.Property(e => e.Consentido).HasColumnName("CONSENTIDO");
        builder.Property(e => e.DataParaTransferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PARA_TRANSFERENCIA");
        builder.Property(e => e.ExIdPfjAdm).HasColumnName("EX_ID_PFJ_ADM");
        builder.Property(e => e.ExIdPfjOpe).HasColumnName("EX_ID_PFJ_OPE");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        // Marks ID_CLIENTE_FINALIDADE as filled in by the database when a row is inserted, so EF
        // Core would not send a value for it, even though it is not a key.
        builder.Property(e => e.IdClienteFinalidade)
            .ValueGeneratedOnAdd()
            .HasColumnName("ID_CLIENTE_FINALIDADE");
        builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReshopFinalidade).HasColumnName("ID_RESHOP_FINALIDADE");
    }
}
