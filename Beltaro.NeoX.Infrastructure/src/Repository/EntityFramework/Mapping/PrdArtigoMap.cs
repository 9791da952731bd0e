/*
 * Maps the PrdArtigo entity onto the PRD_ARTIGO table in the LX_PRD schema for EF Core. It sets
 * the key, the indexes, the column names and SQL types, the database defaults, and the foreign-key
 * links to the lookup and classification entities. Configure runs while the model is built, and
 * the order of the fluent calls inside it does not matter. The key, index and constraint names are
 * used only when EF Core generates the schema or migrations; queries depend only on the column
 * mappings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

#nullable disable

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Nullable reference types are off, so EF Core treats each string property as optional unless
    /// IsRequired is called. That makes the three IsRequired calls below the only reason CodArtigo,
    /// DescArtigo and LxIndicadorMercadoria become NOT NULL.
    /// </summary>
    public class PrdArtigoMap : IEntityTypeConfiguration<PrdArtigo>
    {
        public void Configure(EntityTypeBuilder<PrdArtigo> builder)
        {
            // The table sits in the LX_PRD schema rather than the default one, so raw SQL against
            // it must use the same schema-qualified name.
            builder.ToTable("PRD_ARTIGO", "LX_PRD");

            // IdArtigo alone identifies a row for change tracking and Find, while the business
            // uniqueness is kept by the IdBeltaro/CodArtigo index further down.
            builder.HasKey(e => e.IdArtigo)
                .HasName("XPK_PRD_ARTIGO");

            // This single-column index on CodArtigo is not unique; uniqueness comes only from the
            // composite key on IdBeltaro and CodArtigo.
            builder.HasIndex(e => e.CodArtigo, "IX_COD_ARTIGO");

            // Each foreign-key column gets its own non-unique index, so filtering or joining on
            // any single one of them can use an index.
            builder.HasIndex(e => e.IdClasse, "IX_ID_CLASSE");

            builder.HasIndex(e => e.IdClasseVariante, "IX_ID_CLASSE_VARIANTE");

            builder.HasIndex(e => e.IdMelraviaFiltro, "IX_ID_MELRAVIA_FILTRO");

            builder.HasIndex(e => e.IdGrade, "IX_ID_GRADE");

            builder.HasIndex(e => e.IdMarcaFabricanteAtributo, "IX_ID_MARCA_FABRICANTE_ATRIBUTO");

            builder.HasIndex(e => e.IdPrdClasseVarianteNivel1, "IX_ID_PRD_CLASSE_VARIANTE_NIVEL_1");

            builder.HasIndex(e => e.IdPrdClasseVarianteNivel2, "IX_ID_PRD_CLASSE_VARIANTE_NIVEL_2");

            builder.HasIndex(e => e.IdPrdClasseVarianteNivel3, "IX_ID_PRD_CLASSE_VARIANTE_NIVEL_3");

            builder.HasIndex(e => e.IdPrdClasseVarianteNivel4, "IX_ID_PRD_CLASSE_VARIANTE_NIVEL_4");

            builder.HasIndex(e => e.IdPrdMercadologico, "IX_ID_PRD_MERCADOLOGICO");

            builder.HasIndex(e => e.IdPrdMercadologicoAux1, "IX_ID_PRD_MERCADOLOGICO_AUX1");

            builder.HasIndex(e => e.IdPrdMercadologicoAux2, "IX_ID_PRD_MERCADOLOGICO_AUX2");

            builder.HasIndex(e => e.IdStatus, "IX_ID_STATUS");

            builder.HasIndex(e => e.IdUnidadeMedida, "IX_ID_UNIDADE_MEDIDA");

            // CodArtigo is unique only together with IdBeltaro, so the same article code may
            // repeat under different IdBeltaro values; a lookup by code alone can return several
            // rows.
            builder.HasIndex(e => new { e.IdBeltaro, e.CodArtigo }, "XAK1_PRD_ARTIGO")
                .IsUnique();

            // Every column is named explicitly because the upper-case database names differ from
            // the property names, and EF Core's convention would otherwise use the property names.
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");

            builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");

            builder.Property(e => e.IdUnidadeMedida).HasColumnName("ID_UNIDADE_MEDIDA");

            builder.Property(e => e.IdStatus).HasColumnName("ID_STATUS");

            // Fixed-length and non-Unicode makes this char(15) on SQL Server, which pads shorter
            // codes with spaces: "A1" is stored as "A1" followed by 13 blanks. SQL equality
            // ignores those trailing blanks, but in-memory comparisons of loaded values may need
            // trimming. A code longer than 15 characters is rejected by the database on save.
            builder.Property(e => e.CodArtigo)
                .IsRequired()
                .HasMaxLength(15)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_ARTIGO");

            builder.Property(e => e.DescArtigo)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_ARTIGO");

            // This column is optional but has a database default of a single space, padded to 15
            // characters by the fixed length. If the property is null, EF Core leaves the column
            // out of the INSERT, so the row gets blanks instead of NULL.
            builder.Property(e => e.RefMarcaFabricante)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("REF_MARCA_FABRICANTE")
                .IsFixedLength();

            // A required char(1) column, so exactly one non-Unicode character is stored per
            // article.
            builder.Property(e => e.LxIndicadorMercadoria)
                .IsRequired()
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("LX_INDICADOR_MERCADORIA");

            // SQL Server datetime only holds dates from 1753 on, so an unset DateTime.MinValue
            // fails on save.
            builder.Property(e => e.DataCadastro)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CADASTRO");

            // With a SQL default, EF Core omits the column from the INSERT whenever the property
            // holds its CLR default, and the database then supplies 0.
            builder.Property(e => e.NumeroDecimais)
                .HasDefaultValueSql("((0))")
                .HasColumnName("NUMERO_DECIMAIS");

            builder.Property(e => e.VariaPrecoSku).HasColumnName("VARIA_PRECO_SKU");

            builder.Property(e => e.CtrlEstoque).HasColumnName("CTRL_ESTOQUE");

            // numeric(7, 3) keeps three decimals and four integer digits, so the largest weight is
            // 9999.999; a value such as 12.3456 is rounded to 12.346 by the database.
            builder.Property(e => e.Peso)
                .HasColumnType("numeric(7, 3)")
                .HasDefaultValueSql("((0))")
                .HasColumnName("PESO");

            builder.Property(e => e.IdClasse).HasColumnName("ID_CLASSE");

            builder.Property(e => e.IdClasseVariante).HasColumnName("ID_CLASSE_VARIANTE");

            builder.Property(e => e.IdPrdMercadologico).HasColumnName("ID_PRD_MERCADOLOGICO");

            builder.Property(e => e.IdPrdMercadologicoAux1).HasColumnName("ID_PRD_MERCADOLOGICO_AUX1");

            builder.Property(e => e.IdPrdMercadologicoAux2).HasColumnName("ID_PRD_MERCADOLOGICO_AUX2");

            // No maximum length is set, so by EF Core's convention this non-Unicode string maps to
            // varchar(max).
            builder.Property(e => e.ObsArtigo)
                .IsUnicode(false)
                .HasColumnName("OBS_ARTIGO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // getdate() fills this only when a row is inserted without a value; later updates keep
            // the old date unless the code sets it.
            builder.Property(e => e.DataAtualizacao)
                .HasColumnType("datetime")
                .HasDefaultValueSql("(getdate())")
                .HasColumnName("DATA_ATUALIZACAO");

            builder.Property(e => e.IdMarcaFabricanteAtributo).HasColumnName("ID_MARCA_FABRICANTE_ATRIBUTO");

            // If the property holds its CLR default (0 or null), EF Core skips it on insert and
            // SQL Server stores 2, so an explicit 0 cannot be inserted through EF Core when the
            // property is a non-nullable number.
            builder.Property(e => e.LxCodigoItemFiscal)
                .HasDefaultValueSql("((2))")
                .HasColumnName("LX_CODIGO_ITEM_FISCAL");

            builder.Property(e => e.IdGrade).HasColumnName("ID_GRADE");

            builder.Property(e => e.IdPrdClasseVarianteNivel1).HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL_1");

            builder.Property(e => e.IdPrdClasseVarianteNivel2).HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL_2");

            builder.Property(e => e.IdPrdClasseVarianteNivel3).HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL_3");

            builder.Property(e => e.IdPrdClasseVarianteNivel4).HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL_4");

            builder.Property(e => e.CriadoManualmente).HasColumnName("CRIADO_MANUALMENTE");

            // ClientSetNull makes EF Core null out IdClasse only on tracked articles when their
            // class is deleted; the database constraint itself does not cascade. If the foreign
            // key is non-nullable, SaveChanges fails instead.
            builder.HasOne(d => d.IdClasseNavigation)
                .WithMany(p => p.PrdArtigos)
                .HasForeignKey(d => d.IdClasse)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_ARTIGO_1FED0EEA");

            // Relations without an OnDelete call follow EF Core's convention: cascade when the
            // foreign key is required, ClientSetNull when it is nullable.
            builder.HasOne(d => d.IdPrdClasseVarianteNivel3Navigation)
                .WithMany(p => p.PrdArtigoIdPrdClasseVarianteNivel3Navigations)
                .HasForeignKey(d => d.IdPrdClasseVarianteNivel3)
                .HasConstraintName("FK_PRD_ARTIGO_27322BB5");

            builder.HasOne(d => d.IdMelraviaFiltroNavigation)
                .WithMany(p => p.PrdArtigos)
                .HasForeignKey(d => d.IdMelraviaFiltro)
                .HasConstraintName("FK_PRD_ARTIGO_31515331");

            // The main and two auxiliary mercadologico links each pair with their own inverse
            // collection, so EF Core keeps three separate relationships instead of treating them
            // as one ambiguous relation.
            builder.HasOne(d => d.PrdMercadologico)
                .WithMany(p => p.PrdArtigoIdPrdMercadologico)
                .HasForeignKey(d => d.IdPrdMercadologico)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_ARTIGO_3B65F370");

            builder.HasOne(d => d.IdPrdClasseVarianteNivel2Navigation)
                .WithMany(p => p.PrdArtigoIdPrdClasseVarianteNivel2Navigations)
                .HasForeignKey(d => d.IdPrdClasseVarianteNivel2)
                .HasConstraintName("FK_PRD_ARTIGO_43C114A1");

            builder.HasOne(d => d.TbcUnidadeMedida)
                .WithMany(p => p.PrdArtigos)
                .HasForeignKey(d => d.IdUnidadeMedida)
                .HasConstraintName("FK_PRD_ARTIGO_5A7AA94A");

            // Each of the four variant levels is bound to its own inverse collection on the
            // principal side, so an article appears only in the collection for the level it
            // references.
            builder.HasOne(d => d.IdPrdClasseVarianteNivel1Navigation)
                .WithMany(p => p.PrdArtigoIdPrdClasseVarianteNivel1Navigations)
                .HasForeignKey(d => d.IdPrdClasseVarianteNivel1)
                .HasConstraintName("FK_PRD_ARTIGO_5D2601E1");

            builder.HasOne(d => d.IdGradeNavigation)
                .WithMany(p => p.PrdArtigos)
                .HasForeignKey(d => d.IdGrade)
                .HasConstraintName("FK_PRD_ARTIGO_6C554468");

            builder.HasOne(d => d.IdMarcaFabricanteAtributoNavigation)
                .WithMany(p => p.PrdArtigos)
                .HasForeignKey(d => d.IdMarcaFabricanteAtributo)
                .HasConstraintName("FK_PRD_ARTIGO_8102066A");

            builder.HasOne(d => d.IdClasseVarianteNavigation)
                .WithMany(p => p.PrdArtigos)
                .HasForeignKey(d => d.IdClasseVariante)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_ARTIGO_B79427B2");

            builder.HasOne(d => d.IdPrdMercadologicoAux2Navigation)
                .WithMany(p => p.PrdArtigoIdPrdMercadologicoAux2)
                .HasForeignKey(d => d.IdPrdMercadologicoAux2)
                .HasConstraintName("FK_PRD_ARTIGO_C2F5AA88");

            builder.HasOne(d => d.IdPrdMercadologicoAux1Navigation)
                .WithMany(p => p.PrdArtigoIdPrdMercadologicoAux1)
                .HasForeignKey(d => d.IdPrdMercadologicoAux1)
                .HasConstraintName("FK_PRD_ARTIGO_F0DF35B4");

            builder.HasOne(d => d.IdPrdClasseVarianteNivel4Navigation)
                .WithMany(p => p.PrdArtigoIdPrdClasseVarianteNivel4Navigations)
                .HasForeignKey(d => d.IdPrdClasseVarianteNivel4)
                .HasConstraintName("FK_PRD_ARTIGO_F512CFB3");

            // The status link also uses ClientSetNull, so deleting a status with articles still
            // attached relies on the database constraint, and on the key being nullable, to decide
            // whether the delete succeeds.
            builder.HasOne(d => d.IdStatusNavigation)
                .WithMany(p => p.PrdArtigos)
                .HasForeignKey(d => d.IdStatus)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_ARTIGO_F6059A02");
        }
    }
}
