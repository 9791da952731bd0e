/*
 * Maps the partner-send credential entity to table CRM_BANDEIRA_REDE_CREDENCIAL_PARCEIRO_ENVIO in
 * schema LX_CRM. It sets column names, how strings are stored, the key, the indexes and the link
 * to the parent bandeira rede. EF Core runs Configure while it builds the model, so these rules
 * shape both the queries EF generates and any migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmBandeiraRedeCredencialParceiroEnvioMap
        : IEntityTypeConfiguration<CrmBandeiraRedeCredencialParceiroEnvio>
    {
        public void Configure(EntityTypeBuilder<CrmBandeiraRedeCredencialParceiroEnvio> builder)
        {
            builder.HasKey(e => e.IdCredencialParceiroEnvio)
                    .HasName("XPK_CRM_BANDEIRA_REDE_CREDENCIAL_PARCEIRO_ENVIO");

            builder.ToTable("CRM_BANDEIRA_REDE_CREDENCIAL_PARCEIRO_ENVIO", "LX_CRM");

            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            // The three columns together are unique. A second row with the same IdBeltaro,
            // IdBandeiraRede and UrlParceiroEnvio is rejected by the database on save, so each URL
            // appears only once for a given pair.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.UrlParceiroEnvio }, "XAK1_CRM_BANDEIRA_REDE_CREDENCIAL_PARCEIRO_ENVIO")
                    .IsUnique();

            builder.Property(e => e.IdCredencialParceiroEnvio)
                    .HasColumnName("ID_CREDENCIAL_PARCEIRO_ENVIO");

            builder.Property(e => e.DiretorioGeracaoArquivo)
                    .IsUnicode(false)
                    .HasColumnName("DIRETORIO_GERACAO_ARQUIVO");

            builder.Property(e => e.IdBandeiraRede)
                    .HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdBeltaro)
                    .HasColumnName("ID_BELTARO");

            builder.Property(e => e.Login)
                    .IsRequired()
                    .HasMaxLength(50)
                    .IsUnicode(false)
                    .HasColumnName("LOGIN");

            // Senha has no maximum length, unlike Login (50) and the URL (800), so the column gets
            // the provider's default size for non-Unicode strings.
            builder.Property(e => e.Senha)
                    .IsRequired()
                    .IsUnicode(false)
                    .HasColumnName("SENHA");

            builder.Property(e => e.UrlParceiroEnvio)
                    .IsRequired()
                    .HasMaxLength(800)
                    .IsUnicode(false)
                    .HasColumnName("URL_PARCEIRO_ENVIO");

            // With ClientSetNull, deleting a bandeira rede makes EF null IdBandeiraRede only on
            // credentials the context is tracking. The database constraint itself does not cascade
            // the delete.
            builder.HasOne(d => d.IdBandeiraRedeNavigation)
                    .WithMany(p => p.CrmBandeiraRedeCredencialParceiroEnvios)
                    .HasForeignKey(d => d.IdBandeiraRede)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_CRM_BANDEIRA_REDE__539424A9");
        }
    }
}
