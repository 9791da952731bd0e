/*
 * Maps CrmBandeiraRedeConfigParceiroEnvio to LX_CRM.CRM_BANDEIRA_REDE_CONFIG_PARCEIRO_ENVIO for EF
 * Core. Each row pairs a local table name and a local column name with a partner column name under
 * one IdCredencialParceiroEnvio. The credential holds these rows through
 * CrmBandeiraRedeConfigParceiroEnvios. A unique alternate key over IdBeltaro, the credential and
 * the partner column limits duplicates.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmBandeiraRedeConfigParceiroEnvioMap : IEntityTypeConfiguration<CrmBandeiraRedeConfigParceiroEnvio>
    {
        public void Configure(EntityTypeBuilder<CrmBandeiraRedeConfigParceiroEnvio> builder)
        {
            builder.HasKey(e => e.IdConfigParceiroEnvio)
                    .HasName("XPK_CRM_BANDEIRA_REDE_CONFIG_PARCEIRO_ENVIO");

            builder.ToTable("CRM_BANDEIRA_REDE_CONFIG_PARCEIRO_ENVIO", "LX_CRM");

            // This index serves lookups of the rows for one credential, because the unique index
            // below starts with IdBeltaro.
            builder.HasIndex(e => e.IdCredencialParceiroEnvio, "IX_ID_CREDENCIAL_PARCEIRO_ENVIO");

            // The unique index lets each partner column appear only once per IdBeltaro and
            // credential. A second mapping of that column fails on save with a unique constraint
            // violation.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdCredencialParceiroEnvio, e.NomeColunaParceiro }, "XAK1_CRM_BANDEIRA_REDE_CONFIG_PARCEIRO_ENVIO")
                    .IsUnique();

            builder.Property(e => e.IdConfigParceiroEnvio).HasColumnName("ID_CONFIG_PARCEIRO_ENVIO");
            builder.Property(e => e.IdCredencialParceiroEnvio).HasColumnName("ID_CREDENCIAL_PARCEIRO_ENVIO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // All three name columns are required, non-Unicode and capped at 60 characters.
            builder.Property(e => e.NomeColunaLocal)
                    .IsRequired()
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("NOME_COLUNA_LOCAL");

            builder.Property(e => e.NomeColunaParceiro)
                    .IsRequired()
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("NOME_COLUNA_PARCEIRO");

            // NomeTabelaLocal and NomeColunaLocal are outside the unique index. So two local
            // columns, even from different local tables, cannot map to the same partner column
            // under one IdBeltaro and credential.
            builder.Property(e => e.NomeTabelaLocal)
                    .IsRequired()
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("NOME_TABELA_LOCAL");

            // ClientSetNull nulls IdCredencialParceiroEnvio only on tracked rows when a credential
            // is deleted, and this mapping gives the database constraint no cascade.
            builder.HasOne(d => d.IdCredencialParceiroEnvioNavigation)
                  .WithMany(p => p.CrmBandeiraRedeConfigParceiroEnvios)
                  .HasForeignKey(d => d.IdCredencialParceiroEnvio)
                  .OnDelete(DeleteBehavior.ClientSetNull)
                  .HasConstraintName("FK_CRM_BANDEIRA_REDE__4F45D53E");
        }
    }
}
