/*
 * Maps CrmBandeiraMailMarketing to LX_CRM.CRM_BANDEIRA_MAIL_MARKETING for EF Core, keyed by the
 * combination of sending partner, network banner and communication medium. Each row holds Login,
 * Senha and UrlWebService strings. Each row belongs to one banner and one partner, and both links
 * use ClientSetNull delete behavior.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmBandeiraMailMarketingMap : IEntityTypeConfiguration<CrmBandeiraMailMarketing>
    {
        public void Configure(EntityTypeBuilder<CrmBandeiraMailMarketing> builder)
        {
            // Each triple can exist only once. For example, partner 3, banner 7 and medium 1 can
            // be stored a single time, but changing any one of the three values makes a new,
            // separate row.
            builder.HasKey(e => new { e.IdParceiroEnvio, e.IdBandeiraRede, e.LxMeioComunicacao })
                    .HasName("XPK_CRM_BANDEIRA_MAIL_MARKETING");

            builder.ToTable("CRM_BANDEIRA_MAIL_MARKETING", "LX_CRM");

            // The key's leading column is IdParceiroEnvio, so this separate index is what serves
            // lookups by banner alone.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            builder.HasIndex(e => e.IdParceiroEnvio, "IX_ID_PARCEIRO_ENVIO");

            builder.Property(e => e.IdParceiroEnvio).HasColumnName("ID_PARCEIRO_ENVIO");
            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
            builder.Property(e => e.LxMeioComunicacao).HasColumnName("LX_MEIO_COMUNICACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // The lengths of 20, 100 and 200 set the sizes of non-Unicode columns. EF Core does
            // not check these lengths before saving, so the database decides what happens to
            // longer values.
            builder.Property(e => e.Login)
                    .HasMaxLength(20)
                    .IsUnicode(false)
                    .HasColumnName("LOGIN");

            builder.Property(e => e.Senha)
                    .HasMaxLength(100)
                    .IsUnicode(false)
                    .HasColumnName("SENHA");

            builder.Property(e => e.UrlWebService)
                    .HasMaxLength(200)
                    .IsUnicode(false)
                    .HasColumnName("URL_WEB_SERVICE");

            // With ClientSetNull, deleting a banner sets IdBandeiraRede to null only on rows the
            // context is tracking, and this mapping gives the database no cascade.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                  .WithMany(p => p.CrmBandeiraMailMarketings)
                  .HasForeignKey(d => d.IdBandeiraRede)
                  .OnDelete(DeleteBehavior.ClientSetNull)
                  .HasConstraintName("FK_CRM_BANDEIRA_MAIL__D6B9CD70");

            builder.HasOne(d => d.IdParceiroEnvioNavigation)
                  .WithMany(p => p.CrmBandeiraMailMarketings)
                  .HasForeignKey(d => d.IdParceiroEnvio)
                  .OnDelete(DeleteBehavior.ClientSetNull)
                  .HasConstraintName("FK_CRM_BANDEIRA_MAIL__D868BB19");
        }
    }
}
