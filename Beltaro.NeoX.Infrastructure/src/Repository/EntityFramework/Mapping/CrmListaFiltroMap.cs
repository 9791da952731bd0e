/*
 * Maps CrmListaFiltro to LX_CRM.CRM_LISTA_FILTRO and ties each filter row to its parent list
 * through ID_LISTA.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmListaFiltroMap : IEntityTypeConfiguration<CrmListaFiltro>
{
    public void Configure(EntityTypeBuilder<CrmListaFiltro> builder)
    {
        builder.HasKey(e => e.IdListaFiltro).HasName("XPK_CRM_LISTA_FILTRO");

        builder.ToTable("CRM_LISTA_FILTRO", "LX_CRM");

        builder.HasIndex(e => e.IdLista, "IX_ID_LISTA");

        builder.Property(e => e.IdListaFiltro).HasColumnName("ID_LISTA_FILTRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLista).HasColumnName("ID_LISTA");
        // Non-Unicode with a 250 limit, so on SQL Server the column is varchar(250).
        builder.Property(e => e.ParametroFiltro)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("PARAMETRO_FILTRO");

        // ClientSetNull creates the constraint without a database cascade. EF nulls ID_LISTA only
        // on filter rows it is tracking when their list is deleted.
        builder.HasOne(d => d.IdListaNavigation).WithMany(p => p.CrmListaFiltros)
            .HasForeignKey(d => d.IdLista)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_LISTA_FILTRO_561B5767");
    }
}
