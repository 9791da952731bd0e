/*
 * Maps CrmFidProgramaMensagem onto CRM_FID_PROGRAMA_MENSAGEM in LX_CRM. Each message row points at
 * its owning program through IdFidPrograma. Together with the program mapping this forms the
 * program's CrmFidProgramaMensagems collection, so a loaded message appears on both ends of the
 * relationship.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidProgramaMensagemMap : IEntityTypeConfiguration<CrmFidProgramaMensagem>
    {
        public void Configure(EntityTypeBuilder<CrmFidProgramaMensagem> builder)
        {
            builder.HasKey(e => e.IdFidProgramaMensagem)
                    .HasName("XPK_CRM_FID_PROGRAMA_MENSAGEM");

            builder.ToTable("CRM_FID_PROGRAMA_MENSAGEM", "LX_CRM");

            // Indexing the foreign key on its own lets a program's messages be found without the
            // wider unique index below, whose leading column is IdBeltaro.
            builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

            // Each program may hold one message of each LX_TIPO_MENSAGEM per ID_BELTARO; a second
            // message of the same type breaks this unique index.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdFidPrograma, e.LxTipoMensagem }, "XAK1_CRM_FID_PROGRAMA_MENSAGEM")
                .IsUnique();

            builder.Property(e => e.IdFidProgramaMensagem).HasColumnName("ID_FID_PROGRAMA_MENSAGEM");

            builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.LxTipoMensagem).HasColumnName("LX_TIPO_MENSAGEM");

            // A message holds at most 150 non-Unicode characters.
            builder.Property(e => e.Mensagem)
                .HasMaxLength(150)
                .IsUnicode(false)
                .HasColumnName("MENSAGEM");

            // No OnDelete is given, so EF's default applies. That is Cascade when IdFidPrograma is
            // non-nullable and ClientSetNull when it is nullable.
            builder.HasOne(d => d.IdFidProgramaNavigation)
                .WithMany(p => p.CrmFidProgramaMensagems)
                .HasForeignKey(d => d.IdFidPrograma)
                .HasConstraintName("FK_CRM_FID_PROGRAMA_M_2C457810");
        }
    }
}
