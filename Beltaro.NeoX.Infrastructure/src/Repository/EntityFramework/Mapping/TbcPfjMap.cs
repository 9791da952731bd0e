/*
 * Maps the TbcPfj entity onto the TBC_PFJ table in schema LX_TBC for Entity Framework Core, which
 * calls Configure while it builds the model. It fixes the key and index names, two unique indexes
 * scoped by ID_BELTARO, the column names, the varchar lengths and the SQL defaults, and the links
 * to five related entities. Columns configured with HasDefaultValueSql are filled by the database
 * on insert whenever the property is left at its CLR default, because EF then leaves the column
 * out of the INSERT.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TbcPfjMap : IEntityTypeConfiguration<TbcPfj>
    {
        /// <summary>
        /// Runs during model building, not per query, so its settings shape migrations and the SQL
        /// that EF emits for this table.
        /// </summary>
        public void Configure(EntityTypeBuilder<TbcPfj> builder)
        {
            // The primary key constraint gets an explicit name; since IsClustered is not called,
            // SQL Server's default makes it the clustered index.
            builder.HasKey(e => e.IdPfj)
                .HasName("XPK_TBC_PFJ");

            builder.ToTable("TBC_PFJ", "LX_TBC");

            // Each foreign-key column gets an explicitly named index, so EF uses these names
            // instead of generating its own index for the same column.
            builder.HasIndex(e => e.IdAgrupadorRegraPfj, "IX_ID_AGRUPADOR_REGRA_PFJ");

            builder.HasIndex(e => e.IdCep, "IX_ID_CEP");

            builder.HasIndex(e => e.IdIndicadorFiscalPfj, "IX_ID_INDICADOR_FISCAL_PFJ");

            builder.HasIndex(e => e.IdMunicipio, "IX_ID_MUNICIPIO");

            builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

            builder.HasIndex(e => e.IdRegimeTributario, "IX_ID_REGIME_TRIBUTARIO");

            builder.HasIndex(e => e.IdUf, "IX_ID_UF");

            // A PFJ code is unique only within one ID_BELTARO, so two ID_BELTARO values can reuse
            // the same code; inserting a duplicate pair fails with a unique-index violation.
            builder.HasIndex(e => new { e.IdBeltaro, e.CodigoPfj }, "XAK1_TBC_PFJ")
                .IsUnique()
                .HasFillFactor(95);

            // The same per-ID_BELTARO uniqueness applies to CNPJ_CPF; whether NULLs may repeat
            // depends on SQL Server's unique-index handling of NULL, since no filter is set here.
            builder.HasIndex(e => new { e.IdBeltaro, e.CnpjCpf }, "XAK2_TBC_PFJ")
                .IsUnique()
                .HasFillFactor(95);

            builder.Property(e => e.IdPfj)
                .HasColumnName("ID_PFJ");
            // IsUnicode(false) with a max length maps to varchar(n) on SQL Server, and EF does not
            // check the length, so a BAIRRO longer than 60 characters fails at SaveChanges with a
            // truncation error; the same holds for the other sized strings below.
            builder.Property(e => e.Bairro)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("BAIRRO");
            builder.Property(e => e.Cep)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("CEP");
            builder.Property(e => e.CnpjCpf)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CNPJ_CPF");
            // CODIGO_PFJ is char(18), so stored codes are space-padded: "123" reads back as "123"
            // plus 15 spaces. SQL Server ignores trailing spaces when comparing, so "123" and "123
            // " collide in XAK1_TBC_PFJ. A code left null on insert gets the default, which is '0'
            // padded to 18 characters.
            builder.Property(e => e.CodigoPfj)
                .HasMaxLength(18)
                .IsUnicode(false)
                .HasDefaultValueSql("((0))")
                .IsFixedLength()
                .HasColumnName("CODIGO_PFJ");
            // A null COMPLEMENTO on insert is stored as a single space, not NULL, so it reads back
            // as " ".
            builder.Property(e => e.Complemento)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("COMPLEMENTO");
            // getdate() fills this only on insert when the value is left at its CLR default; the
            // default never refreshes it on update. The datetime type rounds to roughly 3 ms
            // steps.
            builder.Property(e => e.DataAlteracao)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime")
                .HasColumnName("DATA_ALTERACAO");
            builder.Property(e => e.DataCadastro)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime")
                .HasColumnName("DATA_CADASTRO");
            // Like COMPLEMENTO, the DDD, DDI and phone columns through FONE_FIXO store a single
            // space instead of NULL when inserted without a value.
            builder.Property(e => e.DddCelular)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDD_CELULAR");
            builder.Property(e => e.DddFixo)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDD_FIXO");
            builder.Property(e => e.DdiCelular)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDI_CELULAR");
            builder.Property(e => e.DdiFixo)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDI_FIXO");
            builder.Property(e => e.Email)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("EMAIL");
            builder.Property(e => e.FoneCelular)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("FONE_CELULAR");
            builder.Property(e => e.FoneFixo)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("FONE_FIXO");

            // The Id* and Indica* columns set only a name; their SQL types and nullability come
            // from the CLR property types.
            builder.Property(e => e.IdAgrupadorRegraPfj)
                .HasColumnName("ID_AGRUPADOR_REGRA_PFJ");
            builder.Property(e => e.IdCep)
                .HasColumnName("ID_CEP");
            builder.Property(e => e.IdMelraviaFiltro)
                .HasColumnName("ID_MELRAVIA_FILTRO");
            builder.Property(e => e.IdIndicadorFiscalPfj)
                .HasColumnName("ID_INDICADOR_FISCAL_PFJ");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdMunicipio)
                .HasColumnName("ID_MUNICIPIO");
            builder.Property(e => e.IdPais)
                .HasColumnName("ID_PAIS");
            builder.Property(e => e.IdRegimeTributario)
                .HasColumnName("ID_REGIME_TRIBUTARIO");
            builder.Property(e => e.IdUf)
                .HasColumnName("ID_UF");
            builder.Property(e => e.IdUsuario)
                .HasColumnName("ID_USUARIO");
            builder.Property(e => e.IndicaClienteLoja)
                .HasColumnName("INDICA_CLIENTE_LOJA");
            builder.Property(e => e.IndicaEstrangeiro)
                .HasColumnName("INDICA_ESTRANGEIRO");
            builder.Property(e => e.IndicaFilial)
                .HasColumnName("INDICA_FILIAL");
            builder.Property(e => e.IndicaFornecedor)
                .HasColumnName("INDICA_FORNECEDOR");
            builder.Property(e => e.IndicaTransportadora)
                .HasColumnName("INDICA_TRANSPORTADORA");
            builder.Property(e => e.InscrEstadual)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("INSCR_ESTADUAL");
            builder.Property(e => e.InscrMunicipal)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("INSCR_MUNICIPAL");
            builder.Property(e => e.InscricaoSuframa)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("INSCRICAO_SUFRAMA");
            builder.Property(e => e.Logradouro)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("LOGRADOURO");
            builder.Property(e => e.LxPfjFisicaJuridica)
                .HasColumnName("LX_PFJ_FISICA_JURIDICA");
            // This space-defaulted column has no length or unicode setting, so its SQL type
            // follows the property type.
            builder.Property(e => e.LxTipoLogradouro)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("LX_TIPO_LOGRADOURO");
            builder.Property(e => e.Municipio)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("MUNICIPIO");
            builder.Property(e => e.NomeFantasiaApelido)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NOME_FANTASIA_APELIDO");
            builder.Property(e => e.Numero)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NUMERO");
            builder.Property(e => e.ObsEndereco)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("OBS_ENDERECO");
            builder.Property(e => e.Pais)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("PAIS");
            builder.Property(e => e.Ramal)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("RAMAL");
            builder.Property(e => e.RazaoSocialNomeCompleto)
                .HasMaxLength(120)
                .IsUnicode(false)
                .HasColumnName("RAZAO_SOCIAL_NOME_COMPLETO");
            builder.Property(e => e.Uf)
                .HasMaxLength(4)
                .IsUnicode(false)
                .HasColumnName("UF");

            // These three relationships give their FK constraints explicit names; whether each
            // link is optional follows from whether its Id property is nullable.
            builder.HasOne(d => d.LcfAgrupadorRegraPfj)
                .WithMany(p => p.TbcPfjs)
                .HasForeignKey(d => d.IdAgrupadorRegraPfj)
                .HasConstraintName("FK_TBC_PFJ_FFF9E279");

            builder.HasOne(d => d.LcfIndicadorFiscalPfj)
                .WithMany(p => p.TbcPfjs)
                .HasForeignKey(d => d.IdIndicadorFiscalPfj)
                .HasConstraintName("FK_TBC_PFJ_4D4D9C0A");

            builder.HasOne(d => d.LcfRegimeTributario)
                .WithMany(p => p.TbcPfjs)
                .HasForeignKey(d => d.IdRegimeTributario)
                .HasConstraintName("FK_TBC_PFJ_1382BFFD");

            // No constraint name is set here, so EF's naming convention supplies it. GeoMunicipio
            // exposes the reverse collection as IdTbcPfjNavigation.
            builder.HasOne(d => d.GeoMunicipio)
                .WithMany(p => p.IdTbcPfjNavigation)
                .HasForeignKey(d => d.IdMunicipio);

            // TbcPfj.IdCep is the foreign key to GeoCep; many people may share one postal code.
            builder.HasOne(d => d.GeoCeps)
                .WithMany()
                .HasForeignKey(d => d.IdCep);
        }
    }
}
