/*
 * Maps gift rewards onto LX_CRM.CRM_FID_PREMIO_BRINDE for EF Core, with a single-column key, a
 * visibility window, stock, a points cost and a link to the row named by IdFidPrograma.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidPremioBrindeMap : IEntityTypeConfiguration<CrmFidPremioBrinde>
{
    public void Configure(EntityTypeBuilder<CrmFidPremioBrinde> builder)
    {
        builder.HasKey(e => e.IdPremioBrinde).HasName("XPK_CRM_FID_PREMIO_BRINDE");

        builder.ToTable("CRM_FID_PREMIO_BRINDE", "LX_CRM");

        // Indexes the foreign key column so finding all gifts of one IdFidPrograma value does not
        // scan the whole table.
        builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

        builder.Property(e => e.IdPremioBrinde).HasColumnName("ID_PREMIO_BRINDE");
        builder.Property(e => e.Ativo).HasColumnName("ATIVO");
        // On SQL Server, datetime stores time in steps of about 3 ms, so 12:00:00.001 comes back
        // as 12:00:00.000 after a round trip.
        builder.Property(e => e.DataAtualizacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATUALIZACAO");
        builder.Property(e => e.DataFimVisibilidade)
            .HasColumnType("datetime")
            .HasColumnName("DATA_FIM_VISIBILIDADE");
        builder.Property(e => e.DataInicioVisibilidade)
            .HasColumnType("datetime")
            .HasColumnName("DATA_INICIO_VISIBILIDADE");
        // IsRequired makes the column NOT NULL, and IsUnicode(false) with a length of 60 gives a
        // non-Unicode column, so descriptions hold at most 60 single-byte characters.
        builder.Property(e => e.DescBrinde)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_BRINDE");
        builder.Property(e => e.EstoqueBrindes).HasColumnName("ESTOQUE_BRINDES");
        builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.PontosParaResgate).HasColumnName("PONTOS_PARA_RESGATE");
        builder.Property(e => e.QtdMaximaResgatePorCliente).HasColumnName("QTD_MAXIMA_RESGATE_POR_CLIENTE");

        // Deleting the parent program is not cascaded to its gifts in the database; ClientSetNull
        // only clears the foreign key on gift entities the context is tracking.
        builder.HasOne(d => d.IdFidProgramaNavigation).WithMany(p => p.CrmFidPremioBrindes)
            .HasForeignKey(d => d.IdFidPrograma)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_PREMIO_BRI_D175ED1F");
    }
}
