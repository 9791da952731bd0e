/*
 * Maps the CrmCampanhaAcao entity onto the CRM_CAMPANHA_ACAO table in the LX_CRM schema for Entity
 * Framework Core. It sets the primary key, names an index for each of seven identifier columns,
 * gives every property an explicit column name and, where needed, a SQL type, length or encoding,
 * and defines six relationships to parent entities. The model builder runs Configure while it
 * builds the model, and the result governs queries, saves and any migrations generated from that
 * model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#region Using NeoX
using Beltaro.NeoX.Entity;
#endregion Using NeoX


namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Class <c>CrmCampanhaAcaoMap</c> models the database mapping for entity <seealso cref="CrmCampanhaAcao" />.
/// </summary>
public class CrmCampanhaAcaoMap : IEntityTypeConfiguration<CrmCampanhaAcao>
{
	/// <summary>
	/// Every call only adds metadata to the same builder, so nothing touches the database here.
	/// </summary>
	public void Configure(EntityTypeBuilder<CrmCampanhaAcao> builder)
    {
        // The key constraint name only matters when EF creates the schema or has to match an
        // existing constraint by name.
        builder.HasKey(e => e.IdAcaoCampanha)
            .HasName("XPK_CRM_CAMPANHA_ACAO");

        // Without the schema argument, the table would be looked up in the provider's default
        // schema.
        builder.ToTable("CRM_CAMPANHA_ACAO", "LX_CRM");

        // The explicit index names keep generated indexes in line with the existing database
        // objects.
        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdCampanha, "IX_ID_CAMPANHA");

        builder.HasIndex(e => e.IdLista, "IX_ID_LISTA");

        builder.HasIndex(e => e.IdObjetivoAcao, "IX_ID_OBJETIVO_ACAO");

        // IdPromocao gets an index, but no relationship is configured for it below.
        builder.HasIndex(e => e.IdPromocao, "IX_ID_PROMOCAO");

        builder.HasIndex(e => e.IdTipoOferta, "IX_ID_TIPO_OFERTA");

        builder.HasIndex(e => e.IdVeiculoAcao, "IX_ID_VEICULO_ACAO");

        // Column names differ from property names, so each property is mapped by hand; without
        // this, EF would use the property name as the column name.
        builder.Property(e => e.IdAcaoCampanha).HasColumnName("ID_ACAO_CAMPANHA");
        builder.Property(e => e.CodigoEnvioParceiro).HasColumnName("CODIGO_ENVIO_PARCEIRO");
        builder.Property(e => e.CodigoListaParceiro).HasColumnName("CODIGO_LISTA_PARCEIRO");
        builder.Property(e => e.ContagemAceitaCorrespondencia).HasColumnName("CONTAGEM_ACEITA_CORRESPONDENCIA");
        builder.Property(e => e.ContagemAceitaEmail).HasColumnName("CONTAGEM_ACEITA_EMAIL");
        builder.Property(e => e.ContagemAceitaEmailsParceiros).HasColumnName("CONTAGEM_ACEITA_EMAILS_PARCEIROS");
        builder.Property(e => e.ContagemAceitaSms).HasColumnName("CONTAGEM_ACEITA_SMS");
        builder.Property(e => e.ContagemAceitaTelefonema).HasColumnName("CONTAGEM_ACEITA_TELEFONEMA");
        builder.Property(e => e.ContagemComEmail).HasColumnName("CONTAGEM_COM_EMAIL");
        builder.Property(e => e.ContagemComEndereco).HasColumnName("CONTAGEM_COM_ENDERECO");
        builder.Property(e => e.ContagemComTelefone).HasColumnName("CONTAGEM_COM_TELEFONE");
        builder.Property(e => e.ContagemTotal).HasColumnName("CONTAGEM_TOTAL");
        // numeric(14, 2) allows 14 digits with 2 after the point, so the largest value is
        // 999999999999.99, and an input such as 10.456 keeps only two decimals.
        builder.Property(e => e.Custo).HasColumnType("numeric(14, 2)").HasColumnName("CUSTO");
        // The datetime column type has a narrower range and coarser precision than .NET DateTime,
        // so stored times can differ slightly from the values in memory.
        builder.Property(e => e.DataCadastramento).HasColumnType("datetime").HasColumnName("DATA_CADASTRAMENTO");
        builder.Property(e => e.DataFim).HasColumnType("datetime").HasColumnName("DATA_FIM");
        builder.Property(e => e.DataGeracaoLista).HasColumnType("datetime").HasColumnName("DATA_GERACAO_LISTA");
        builder.Property(e => e.DataInicio).HasColumnType("datetime").HasColumnName("DATA_INICIO");
        // A required, non-Unicode column of at most 200 characters; characters that the column's
        // code page cannot hold may not survive a round trip.
        builder.Property(e => e.DescAcaoCampanha).IsRequired().HasMaxLength(200).IsUnicode(false).HasColumnName("DESC_ACAO_CAMPANHA");
        builder.Property(e => e.GrupoDeControle).HasColumnName("GRUPO_DE_CONTROLE");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdCampanha).HasColumnName("ID_CAMPANHA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLista).HasColumnName("ID_LISTA");
        builder.Property(e => e.IdObjetivoAcao).HasColumnName("ID_OBJETIVO_ACAO");
        builder.Property(e => e.IdPromocao).HasColumnName("ID_PROMOCAO");
        builder.Property(e => e.IdTipoOferta).HasColumnName("ID_TIPO_OFERTA");
        builder.Property(e => e.IdVeiculoAcao).HasColumnName("ID_VEICULO_ACAO");
        builder.Property(e => e.LimitadorLista).HasColumnName("LIMITADOR_LISTA");
        builder.Property(e => e.LxLimitadorLojaCarteira).HasColumnName("LX_LIMITADOR_LOJA_CARTEIRA");
        builder.Property(e => e.LxStatus).HasColumnName("LX_STATUS");
        builder.Property(e => e.Meta).HasColumnName("META");
        builder.Property(e => e.MsgParaOperador).HasMaxLength(250).IsUnicode(false).HasColumnName("MSG_PARA_OPERADOR");
        builder.Property(e => e.NaoGeraItem).HasColumnName("NAO_GERA_ITEM");
        // With no maximum length set, OBS is an unbounded non-Unicode text column.
        builder.Property(e => e.Obs).IsUnicode(false).HasColumnName("OBS");
        builder.Property(e => e.QtdComprasGrupoDeControle).HasColumnName("QTD_COMPRAS_GRUPO_DE_CONTROLE");
        builder.Property(e => e.QtdComprasTotal).HasColumnName("QTD_COMPRAS_TOTAL");
        builder.Property(e => e.QtdItensGrupoDeControle).HasColumnName("QTD_ITENS_GRUPO_DE_CONTROLE");
        builder.Property(e => e.QtdItensTotal).HasColumnName("QTD_ITENS_TOTAL");
        builder.Property(e => e.QtdRespostasGrupoDeControle).HasColumnName("QTD_RESPOSTAS_GRUPO_DE_CONTROLE");
        builder.Property(e => e.QtdRespostasTotal).HasColumnName("QTD_RESPOSTAS_TOTAL");
        builder.Property(e => e.Receita).HasColumnType("numeric(14, 2)").HasColumnName("RECEITA");
        builder.Property(e => e.ValorCompraMinima).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_COMPRA_MINIMA");
        builder.Property(e => e.ValorCriacao).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_CRIACAO");
        // VALOR_ENVIO keeps three decimal places, unlike the other money columns, which keep two.
        builder.Property(e => e.ValorEnvio).HasColumnType("numeric(14, 3)").HasColumnName("VALOR_ENVIO");
        builder.Property(e => e.ValorOferta).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_OFERTA");
        builder.Property(e => e.ValorProducao).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_PRODUCAO");
        builder.Property(e => e.VlrComprasGrupoDeControle).HasColumnType("numeric(14, 2)").HasColumnName("VLR_COMPRAS_GRUPO_DE_CONTROLE");
        builder.Property(e => e.VlrComprasTotal).HasColumnType("numeric(14, 2)").HasColumnName("VLR_COMPRAS_TOTAL");

        // Each action points to at most one parent through the foreign key, and the parent lists
        // its actions in CrmCampanhaAcaos; the constraint name must match the one in the database.
        builder.HasOne(d => d.IdBandeiraRedeNavigation)
            .WithMany(p => p.CrmCampanhaAcaos)
            .HasForeignKey(d => d.IdBandeiraRede)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO_726A2CB4");

        builder.HasOne(d => d.IdCampanhaNavigation)
            .WithMany(p => p.CrmCampanhaAcaos)
            .HasForeignKey(d => d.IdCampanha)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO_2A82D510");

        builder.HasOne(d => d.IdListaNavigation)
            .WithMany(p => p.CrmCampanhaAcaos)
            .HasForeignKey(d => d.IdLista)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO_66C432E1");

        // With ClientSetNull, deleting a tracked parent clears IdObjetivoAcao in the tracked
        // actions in memory only, and the database constraint is created without cascading.
        // Relationships without OnDelete fall back to EF's default: cascade when the key is
        // required, ClientSetNull when it is optional.
        builder.HasOne(d => d.IdObjetivoAcaoNavigation)
            .WithMany(p => p.CrmCampanhaAcaos)
            .HasForeignKey(d => d.IdObjetivoAcao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO_4D5E5D1D");

        builder.HasOne(d => d.IdTipoOfertaNavigation)
            .WithMany(p => p.CrmCampanhaAcaos)
            .HasForeignKey(d => d.IdTipoOferta)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO_02986AA0");

        // The same client-side null-setting on delete applies to IdVeiculoAcao when its parent is
        // deleted.
        builder.HasOne(d => d.IdVeiculoAcaoNavigation)
            .WithMany(p => p.CrmCampanhaAcaos)
            .HasForeignKey(d => d.IdVeiculoAcao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CAMPANHA_ACAO_A0372721");
    }
}
