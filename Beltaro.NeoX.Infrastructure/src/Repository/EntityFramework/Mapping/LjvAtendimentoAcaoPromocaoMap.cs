/*
 * Maps rows that tie an IdAtendimento to an IdAcaoCampanha and an IdPromocao onto
 * LX_LJV.LJV_ATENDIMENTO_ACAO_PROMOCAO, with one index per foreign key column. Relationships are
 * declared for the campaign action and the atendimento, and each exposes these rows as
 * LjvAtendimentoAcaoPromocaos. IdPromocao is indexed but gets no relationship here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAtendimentoAcaoPromocaoMap : IEntityTypeConfiguration<LjvAtendimentoAcaoPromocao>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoAcaoPromocao> builder)
        {
            builder.HasKey(e => e.IdAtendimentoAcaoPromocao)
                    .HasName("XPK_LJV_ATENDIMENTO_ACAO_PROMOCAO");
            builder.ToTable("LJV_ATENDIMENTO_ACAO_PROMOCAO", "LX_LJV");

            builder.HasIndex(e => e.IdAcaoCampanha, "IX_ID_ACAO_CAMPANHA");

            builder.HasIndex(e => e.IdAtendimento, "IX_ID_ATENDIMENTO");

            builder.HasIndex(e => e.IdPromocao, "IX_ID_PROMOCAO");

            // The caller must assign IdAtendimentoAcaoPromocao before insert, since
            // ValueGeneratedNever stops EF Core from expecting a database value.
            builder.Property(e => e.IdAtendimentoAcaoPromocao)
                .ValueGeneratedNever()
                .HasColumnName("ID_ATENDIMENTO_ACAO_PROMOCAO");

            // Unlike the text columns in the other mappings, this one has no IsRequired, so its
            // nullability follows the entity property's type. Up to 1000 non-Unicode characters
            // fit.
            builder.Property(e => e.CodigoCupom)
                .HasMaxLength(1000)
                .IsUnicode(false)
                .HasColumnName("CODIGO_CUPOM");

            builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");

            builder.Property(e => e.IdAtendimento).HasColumnName("ID_ATENDIMENTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPromocao).HasColumnName("ID_PROMOCAO");

            builder.Property(e => e.IndicaAtendimentoOffline).HasColumnName("INDICA_ATENDIMENTO_OFFLINE");

            builder.Property(e => e.QtdePincodes).HasColumnName("QTDE_PINCODES");

            // Neither relationship sets OnDelete, so deleting a campaign action or an atendimento
            // applies EF Core's default for the nullability of IdAcaoCampanha or IdAtendimento.
            builder.HasOne(d => d.IdAcaoCampanhaNavigation)
                .WithMany(p => p.LjvAtendimentoAcaoPromocaos)
                .HasForeignKey(d => d.IdAcaoCampanha)
                .HasConstraintName("FK_LJV_ATENDIMENTO_AC_2B68042C");

            builder.HasOne(d => d.IdAtendimentoNavigation)
                .WithMany(p => p.LjvAtendimentoAcaoPromocaos)
                .HasForeignKey(d => d.IdAtendimento)
                .HasConstraintName("FK_LJV_ATENDIMENTO_AC_E417D115");
        }
    }
}
