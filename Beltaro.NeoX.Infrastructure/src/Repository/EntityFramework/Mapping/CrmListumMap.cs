/*
 * Maps CrmListum to LX_CRM.CRM_LISTA. The table holds its filter command text in three forms, a
 * set of per-channel contact counts, and generation and simulation times. It also links each list
 * to its BandeiraRede parent through ID_BANDEIRA_REDE, with an index on that column.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmListumMap : IEntityTypeConfiguration<CrmListum>
{
    public void Configure(EntityTypeBuilder<CrmListum> builder)
    {
        builder.HasKey(e => e.IdLista).HasName("XPK_CRM_LISTA");

        builder.ToTable("CRM_LISTA", "LX_CRM");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.Property(e => e.IdLista).HasColumnName("ID_LISTA");
        // The three filter-command columns set no max length, so as non-Unicode strings they map
        // to varchar(max) on SQL Server.
        builder.Property(e => e.ComandoFiltro).IsUnicode(false).HasColumnName("COMANDO_FILTRO");
        builder.Property(e => e.ComandoFiltroSerializado).IsUnicode(false).HasColumnName("COMANDO_FILTRO_SERIALIZADO");
        builder.Property(e => e.ComandoFiltroTraduzido).IsUnicode(false).HasColumnName("COMANDO_FILTRO_TRADUZIDO");
        // Only the column name is configured for each count, so its type and nullability come from
        // the entity property.
        builder.Property(e => e.ContagemAceitaCorrespondencia).HasColumnName("CONTAGEM_ACEITA_CORRESPONDENCIA");
        builder.Property(e => e.ContagemAceitaEmail).HasColumnName("CONTAGEM_ACEITA_EMAIL");
        builder.Property(e => e.ContagemAceitaEmailsParceiros).HasColumnName("CONTAGEM_ACEITA_EMAILS_PARCEIROS");
        builder.Property(e => e.ContagemAceitaSms).HasColumnName("CONTAGEM_ACEITA_SMS");
        builder.Property(e => e.ContagemAceitaTelefonema).HasColumnName("CONTAGEM_ACEITA_TELEFONEMA");
        builder.Property(e => e.ContagemComEmail).HasColumnName("CONTAGEM_COM_EMAIL");
        builder.Property(e => e.ContagemComEndereco).HasColumnName("CONTAGEM_COM_ENDERECO");
        builder.Property(e => e.ContagemComTelefone).HasColumnName("CONTAGEM_COM_TELEFONE");
        builder.Property(e => e.ContagemTotal).HasColumnName("CONTAGEM_TOTAL");
        builder.Property(e => e.DataGeracaoLista)
            .HasColumnType("datetime")
            .HasColumnName("DATA_GERACAO_LISTA");
        builder.Property(e => e.DataSimulacaoLista)
            .HasColumnType("datetime")
            .HasColumnName("DATA_SIMULACAO_LISTA");
        // The description is the only column marked required in this map. It is NOT NULL and holds
        // at most 60 non-Unicode characters.
        builder.Property(e => e.DescListaCrm)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_LISTA_CRM");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxTipoBo).HasColumnName("LX_TIPO_BO");
        builder.Property(e => e.ObsGeracao).IsUnicode(false).HasColumnName("OBS_GERACAO");

        // When a tracked BandeiraRede is deleted, EF sets ID_BANDEIRA_REDE to null on the lists it
        // is tracking. The database constraint itself does not cascade.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmLista)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_LISTA_4A0A2977");
    }
}
