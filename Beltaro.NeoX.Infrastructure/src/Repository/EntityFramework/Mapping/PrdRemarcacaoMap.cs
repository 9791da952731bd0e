/*
 * Maps the PrdRemarcacao entity onto table LX_PRD.PRD_REMARCACAO for Entity Framework Core, so the
 * model matches an existing SQL Server schema. Configure is called while the context's model is
 * built and only records metadata on the builder: key and index names, column names and types,
 * database defaults, and six many-to-one links whose principals each expose a PrdRemarcacaos
 * collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdRemarcacaoMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.PrdRemarcacao>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.PrdRemarcacao> builder)
    {
        // The key constraint is named explicitly so generated SQL uses XPK_PRD_REMARCACAO instead
        // of the convention name PK_PRD_REMARCACAO.
        builder.HasKey(e => e.IdRemarcacao).HasName("XPK_PRD_REMARCACAO");

        builder.ToTable("PRD_REMARCACAO", "LX_PRD");

        // A fill factor of 95 leaves about 5% free space on each index leaf page for later
        // inserts; the indexes declared without it keep the server default.
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(95);

        builder.HasIndex(e => e.IdGeoRegiao, "IX_ID_GEO_REGIAO").HasFillFactor(95);

        builder.HasIndex(e => e.IdLjvCanalVenda, "IX_ID_LJV_CANAL_VENDA").HasFillFactor(95);

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA").HasFillFactor(95);

        builder.HasIndex(e => e.IdMunicipio, "IX_ID_MUNICIPIO").HasFillFactor(95);

        builder.HasIndex(e => e.IdPais, "IX_ID_PAIS").HasFillFactor(95);

        builder.HasIndex(e => e.IdPromocao, "IX_ID_PROMOCAO");

        builder.HasIndex(e => e.IdRegiaoComercial, "IX_ID_REGIAO_COMERCIAL").HasFillFactor(95);

        builder.HasIndex(e => e.IdRegimeTributario, "IX_ID_REGIME_TRIBUTARIO").HasFillFactor(95);

        builder.HasIndex(e => e.IdTabPreco, "IX_ID_TAB_PRECO");

        builder.HasIndex(e => e.IdUf, "IX_ID_UF").HasFillFactor(95);

        builder.HasIndex(e => e.IdTabPreco, "IX_PRD_REMARCACAO_ID_TAB_PRECO");

        builder.Property(e => e.IdRemarcacao).HasColumnName("ID_REMARCACAO");
        // DATA_CRIACAO keeps the time of day, but the two validity columns are date only, so any
        // time part set on DataIniVigencia or DataFimVigencia is dropped when stored.
        builder.Property(e => e.DataCriacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");
        builder.Property(e => e.DataFimVigencia)
            .HasColumnType("date")
            .HasColumnName("DATA_FIM_VIGENCIA");
        builder.Property(e => e.DataIniVigencia)
            .HasColumnType("date")
            .HasColumnName("DATA_INI_VIGENCIA");
        // IsRequired with length 60 and IsUnicode(false) gives a NOT NULL varchar(60) column;
        // USUARIO below follows the same rule, and text over 60 characters is rejected by the
        // database.
        builder.Property(e => e.DescRemarcacao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_REMARCACAO");
        // numeric(13, 10) holds 3 digits before the point and 10 after, so 1.2500000000 fits but
        // 1000 does not.
        builder.Property(e => e.FatorRemarcacao)
            .HasColumnType("numeric(13, 10)")
            .HasDefaultValueSql("((0))")
            .HasColumnName("FATOR_REMARCACAO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdGeoRegiao).HasColumnName("ID_GEO_REGIAO");
        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLjvCanalVenda).HasColumnName("ID_LJV_CANAL_VENDA");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdMunicipio).HasColumnName("ID_MUNICIPIO");
        builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
        builder.Property(e => e.IdPromocao).HasColumnName("ID_PROMOCAO");
        builder.Property(e => e.IdRegiaoComercial).HasColumnName("ID_REGIAO_COMERCIAL");
        builder.Property(e => e.IdRegimeTributario).HasColumnName("ID_REGIME_TRIBUTARIO");
        builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaIntegracao).HasColumnName("INDICA_INTEGRACAO");
        builder.Property(e => e.LxStatusProcesso).HasColumnName("LX_STATUS_PROCESSO");
        // Because a SQL default is set, EF leaves this column out of the INSERT when the property
        // holds its CLR default, so a new row with 0 or null here is stored as 1.
        builder.Property(e => e.LxTipoRemarcacao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_TIPO_REMARCACAO");
        // With no max length these non-Unicode columns map to varchar(max), and their nullability
        // follows the property types.
        builder.Property(e => e.Obs)
            .IsUnicode(false)
            .HasColumnName("OBS");
        builder.Property(e => e.ObsProcesso)
            .IsUnicode(false)
            .HasColumnName("OBS_PROCESSO");
        builder.Property(e => e.Usuario)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("USUARIO");

        // No delete behaviour is set on these six links, so EF derives it from whether each
        // foreign key property is nullable.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.PrdRemarcacaos)
            .HasForeignKey(d => d.IdFilialPfj)
            .HasConstraintName("FK_PRD_REMARCACAO_4B106F99");

        builder.HasOne(d => d.IdLjvCanalVendaNavigation).WithMany(p => p.PrdRemarcacaos)
            .HasForeignKey(d => d.IdLjvCanalVenda)
            .HasConstraintName("FK_PRD_REMARCACAO_E986EDD9");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.PrdRemarcacaos)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_PRD_REMARCACAO_823AA1D4");

        builder.HasOne(d => d.IdRegiaoComercialNavigation).WithMany(p => p.PrdRemarcacaos)
            .HasForeignKey(d => d.IdRegiaoComercial)
            .HasConstraintName("FK_PRD_REMARCACAO_CD943493");

        builder.HasOne(d => d.IdRegimeTributarioNavigation).WithMany(p => p.PrdRemarcacaos)
            .HasForeignKey(d => d.IdRegimeTributario)
            .HasConstraintName("FK_PRD_REMARCACAO_D6775B57");

        builder.HasOne(d => d.IdTabPrecoNavigation).WithMany(p => p.PrdRemarcacaos)
            .HasForeignKey(d => d.IdTabPreco)
            .HasConstraintName("FK_PRD_REMARCACAO_D489D45F");
    }
}
