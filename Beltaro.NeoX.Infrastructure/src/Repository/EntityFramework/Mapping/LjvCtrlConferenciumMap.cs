/*
 * Configures how Entity Framework Core stores LjvCtrlConferencia in SQL Server. It sets the table
 * LJV_CTRL_CONFERENCIA in schema LX_LJV, column names and types, seven single-column indexes, one
 * nine-column unique index and six many-to-one relationships. Each of the six principals exposes a
 * LjvCtrlConferencia collection. Configure runs when the model is built, so these rules govern
 * every query, save and migration for the entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCtrlConferenciumMap : IEntityTypeConfiguration<Entity.LjvCtrlConferencia>
{
    public void Configure(EntityTypeBuilder<Entity.LjvCtrlConferencia> builder)
    {
        // The key constraint name is fixed so migrations use it instead of EF's default name. No
        // ValueGeneratedNever is set, so EF's conventions for the key's type decide whether values
        // are generated on insert.
        builder.HasKey(e => e.IdCtrlConferencia)
            .HasName("XPK_LJV_CTRL_CONFERENCIA");

        builder.ToTable("LJV_CTRL_CONFERENCIA", "LX_LJV");

        // A fill factor of 95 leaves about 5% of each leaf page free when the index is built or
        // rebuilt. All seven single-column indexes here use it.
        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdCaixaCtrl, "IX_ID_CAIXA_CTRL")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdCodTefBandeira, "IX_ID_COD_TEF_BANDEIRA")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdControle, "IX_ID_CONTROLE")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdTerminal, "IX_ID_TERMINAL")
            .HasFillFactor(95);

        builder.HasIndex(e => e.LxCodTefRede, "IX_LX_COD_TEF_REDE")
            .HasFillFactor(95);

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO")
            .HasFillFactor(95);

        // Two rows that match in all nine columns, NULLs included since SQL Server treats them as
        // equal in a unique index, make SaveChanges fail with a database error.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdControle, e.LxIdTipoPgto, e.DataMov, e.IdAdmCartao, e.LxCodTefRede, e.IdCodTefBandeira, e.IdCaixaCtrl, e.IdTerminal }, "XAK1_LJV_CTRL_CONFERENCIA")
            .IsUnique()
            .HasFillFactor(95);

        builder.Property(e => e.IdCtrlConferencia).HasColumnName("ID_CTRL_CONFERENCIA");
        // The datetime type rounds to about 1/300 of a second. A DataMov value may therefore read
        // back slightly different, and the unique key compares the rounded value.
        builder.Property(e => e.DataMov)
            .HasColumnType("datetime")
            .HasColumnName("DATA_MOV");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdCaixaCtrl).HasColumnName("ID_CAIXA_CTRL");
        // This maps to char(5) non-Unicode, so SQL Server pads shorter codes with spaces and
        // values read back can carry trailing blanks.
        builder.Property(e => e.IdCodTefBandeira)
            .HasMaxLength(5)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("ID_COD_TEF_BANDEIRA");
        builder.Property(e => e.IdControle).HasColumnName("ID_CONTROLE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdTerminal).HasColumnName("ID_TERMINAL");
        builder.Property(e => e.LxCodTefRede)
            .HasMaxLength(5)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("LX_COD_TEF_REDE");
        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        // When the property holds its CLR default, EF leaves the column out of the INSERT and the
        // database stores 1. The same applies to the next two properties.
        builder.Property(e => e.LxStatusConferencia)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_STATUS_CONFERENCIA");
        builder.Property(e => e.LxTipoConferencia)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_CONFERENCIA");
        builder.Property(e => e.LxTipoCtrlTipoPgto)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_CTRL_TIPO_PGTO");
        // A non-Unicode string with no max length maps to varchar(max).
        builder.Property(e => e.ObsConferencia)
            .IsUnicode(false)
            .HasColumnName("OBS_CONFERENCIA");
        builder.Property(e => e.ObsIntegracao)
            .IsUnicode(false)
            .HasColumnName("OBS_INTEGRACAO");

        // Relationships without OnDelete keep EF's default: Cascade if the foreign key is
        // required, ClientSetNull if it is optional.
        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.LjvCtrlConferencia)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_LJV_CTRL_CONFERENC_646718B0");

        builder.HasOne(d => d.IdCaixaCtrlNavigation).WithMany(p => p.LjvCtrlConferencia)
            .HasForeignKey(d => d.IdCaixaCtrl)
            .HasConstraintName("FK_LJV_CTRL_CONFERENC_AA8617F8");

        // Deleting a tracked principal makes EF null IdControle on the tracked dependents. The
        // database constraint itself takes no action, so untracked dependent rows still block the
        // delete.
        builder.HasOne(d => d.IdControleNavigation).WithMany(p => p.LjvCtrlConferencia)
            .HasForeignKey(d => d.IdControle)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_CTRL_CONFERENC_2505A043");

        builder.HasOne(d => d.IdTerminalNavigation).WithMany(p => p.LjvCtrlConferencia)
            .HasForeignKey(d => d.IdTerminal)
            .HasConstraintName("FK_LJV_CTRL_CONFERENC_E0296E9F");

        builder.HasOne(d => d.LxCodTefRedeNavigation).WithMany(p => p.LjvCtrlConferencia)
            .HasForeignKey(d => d.LxCodTefRede)
            .HasConstraintName("FK_LJV_CTRL_CONFERENC_D69CE6BF");

        builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LjvCtrlConferencia)
            .HasForeignKey(d => d.LxIdTipoPgto)
            .HasConstraintName("FK_LJV_CTRL_CONFERENC_AF2D2FF8");
    }
}
