/*
 * Reads retail customer data from SQL Server through Dapper. GetChangeTrackClientesVarejo uses
 * change tracking to list customers changed since the last version stored in LOTE_INTEGRACAO for
 * this integration and pair of ids. When it finds changes, it records a new batch with the highest
 * version it saw, so the next call starts after that version. ObterClientesVarejoAsync loads one
 * customer row and then fills its address, email and phone lists with three more queries keyed by
 * the customer's contact code. Each method opens its own connection from the factory and disposes
 * it when the method ends.
 */
using Dapper;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.Dapper.Constants;
using Beltaro.TeltaRen.Infrastructure.Dapper.IRepository;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.Repository
{
    public class ClientesVarejoRepository : IClientesVarejoRepository
    {
        private IConnectionFactory _connectionFactory;
        private ILoteIntegracaoRepository _loteRepository;

        /// <summary>
        /// Holds a SQL fragment, not a parameter value: it is pasted verbatim into the
        /// change-tracking query text.
        /// </summary>
        private readonly string sysChangeContext;

        public ClientesVarejoRepository(IConnectionFactory connectionFactory, 
            ILoteIntegracaoRepository loteRepo, 
            IConfiguration configuration)
        {
            this._connectionFactory = connectionFactory;
            this._loteRepository = loteRepo;
            // When the setting is absent, the literal text NULL is used. Under the default
            // ANSI_NULLS setting, `SYS_CHANGE_CONTEXT <> NULL` is never true, so only the branch
            // for a null context with a version between 1 and the current version can match.
            this.sysChangeContext = configuration.GetValue<string>("SYS_CHANGE_CONTEXT") ?? "NULL";
        }

        /// <summary>
        /// Returns one row per changed customer code. As a side effect, it inserts a LoteIntegracao
        /// row that moves the starting version forward for the next call.
        /// </summary>
        public async Task<IEnumerable<ClientesVarejoChangeTrackQueryResult>> GetChangeTrackClientesVarejo(int _idBeltaro, int _idMelravia)
        {
            using var connection = this._connectionFactory.Connection();

            // The first statement starts from version 0 and takes the highest stored VERSAO for
            // this integration, so a first run reads every tracked change. The inner query keeps
            // distinct code and version pairs and drops deletes. It also keeps only branches whose
            // property '00005' is 'SIM' and whose company has the given ID_BELTARO. The outer
            // GROUP BY leaves one row per code: a customer changed at versions 12 and 15 comes
            // back once with VERSAO 15. NEWID() is evaluated per row, so each row carries a
            // different IDLOTE.
            string queryFinal = @"
								DECLARE @VERSAO BIGINT = 0;
								SELECT 
									@VERSAO = ISNULL(MAX(VERSAO), @VERSAO)
								FROM 
									LOTE_INTEGRACAO
								WHERE 
									ID_INTEGRACAO = @idIntegracao
									AND ID_BELTARO = @_idBeltaro
									AND ID_GPCON = @_idMelravia;

                                SELECT NEWID() AS IDLOTE,
                                    RTRIM(F.CODIGO_CLIENTE) AS CODIGOCLIENTE,
                                    MAX(F.SYS_CHANGE_VERSION) AS VERSAO,
                                    @idIntegracao AS IDINTEGRACAO,
                                    @_idBeltaro AS IDLINX,
                                    @_idMelravia AS IDGPECON 
                                FROM (

                                        SELECT DISTINCT
	                                        CV.CODIGO_CLIENTE, 
                                            CLI.SYS_CHANGE_VERSION 
                                        FROM 
	                                        CHANGETABLE(CHANGES CLIENTES_VAREJO, @Versao) CLI
	                                        JOIN CLIENTES_VAREJO CV ON CV.CODIGO_CLIENTE = CLI.CODIGO_CLIENTE
                                            JOIN FILIAIS F ON F.FILIAL = CV.FILIAL 
											JOIN PROP_FILIAIS P ON P.FILIAL = F.FILIAL 
																	AND P.PROPRIEDADE = '00005' AND VALOR_PROPRIEDADE = 'SIM'
                                            JOIN EMPRESA E ON E.EMPRESA = F.EMPRESA
                                        WHERE 
                                            E.ID_BELTARO = @_idBeltaro 
                                            AND CLI.SYS_CHANGE_OPERATION <> 'D' 
											AND (CLI.SYS_CHANGE_CONTEXT <> " + this.sysChangeContext + @" OR (CLI.SYS_CHANGE_CONTEXT IS NULL 
																										AND CLI.SYS_CHANGE_VERSION > 0 
																										AND CLI.SYS_CHANGE_VERSION <= CHANGE_TRACKING_CURRENT_VERSION()) )

                                    ) F
                                GROUP BY F.CODIGO_CLIENTE";

            // The same integration id must be used here and in the inserted batch; otherwise the
            // next lookup of MAX(VERSAO) would not find the batch written below.
            var parametros = new
            {
                idIntegracao = EIntegracoes.ClientesVarejoByErpAzure,
                _idBeltaro,
                _idMelravia
            };

            var result = await connection.QueryAsync<ClientesVarejoChangeTrackQueryResult>(queryFinal, parametros);

            // Materializes the rows so that the count, the maximum and the returned sequence all
            // come from one enumeration of the query.
            var results = result.ToList();

            // Only the first row's IDLOTE becomes the batch id. The new Guid fallback matters only
            // for an empty result, which inserts nothing.
            var idLote = results.FirstOrDefault()?.IdLote ?? Guid.NewGuid();
            // Takes the highest version among the returned rows; for rows with versions 15 and 20,
            // the stored version is 20.
            var versaoFinal = results.Count > 0
                ? results.Max(r => r.Versao)
                : 0L;

            // With no changes, nothing is inserted, so the next call reads from the same starting
            // version again. If the insert throws, the caller gets the exception instead of the
            // rows.
            if (versaoFinal > 0)
            {
                var loteAdd = new LoteIntegracao()
                {
                    IdLote = idLote,
                    IdIntegracao = EIntegracoes.ClientesVarejoByErpAzure,
                    IdBeltaro = _idBeltaro,
                    Versao = versaoFinal,
                    IdGpcon = _idMelravia
                };

                await _loteRepository.InsertLoteAsync(loteAdd);
            }

            return results;
        }

        /// <summary>
        /// Returns null when no customer matches the code and company. Otherwise, it returns the
        /// customer with its address, email and phone lists attached.
        /// </summary>
        public async Task<ClientesVarejoQueryResult?> ObterClientesVarejoAsync(string codigoCliente, int idBeltaro, int idMelravia)
        {
            using var connection = _connectionFactory.Connection();

            // A customer matches only when its code equals its CPF_CGC, its trimmed code equals
            // the argument, and its branch belongs to a company with this ID_BELTARO. TOP 1 keeps
            // a single row even when the branch has several matching property rows. TIPOVAREJO
            // falls back to a label derived from PF_PJ when it is null.
            const string queryFinal = @"
                                        SELECT TOP 1
					            CLI.CODIGO_CLIENTE AS CODIGOCLIENTE, 
										CLI.FILIAL, 
										FIL.COD_FILIAL AS CODIGOFILIAL,
										CLI.BAIRRO, 
										CLI.ENDERECO, 
										CLI.EMAIL,
										CLI.TIPO_BLOQUEIO AS TIPOBLOQUEIO,
										CLI.TIPO_LOGRADOURO AS TIPOLOGRADOURO,
										CLI.TIPO_TELEFONE AS TIPOTELEFONE,
										ISNULL(CLI.TIPO_VAREJO, CASE WHEN CLI.PF_PJ = 1 THEN 'PESSOA FISICA' ELSE 'PESSOA JURIDICA' END) AS TIPOVAREJO,
										CLI.CODIGO_CONTATO AS CODIGOCONTATO,
										CLI.CLIENTE_VAREJO AS CLIENTEVAREJO,
										CLI.NOME_SOCIAL AS NOMESOCIAL,
										CLI.CPF_CGC AS CPFCGC,
										CLI.RG_IE AS RGIE,
										CLI.EMAIL,
										CLI.DDD,
										CLI.TELEFONE,
										CLI.DDD_CELULAR AS DDDCELULAR,
										CLI.CELULAR,
										CLI.FAX,
										CLI.SEXO,
										CLI.ANIVERSARIO,
										CLI.DATA_PARA_TRANSFERENCIA AS DATAPARATRANSFERENCIA,
										CLI.BAIRRO,
										CLI.CADASTRAMENTO,
										CLI.CARTAO_AFINIDADE AS CARTAOFIDELIDADE,
										CLI.CEP,
										CLI.CIDADE,
										CLI.NUMERO,
										CLI.COMPLEMENTO,
										CLI.CONCEITO,
										CLI.ENDERECO,
										CLI.ENVIADO_SPC AS ENVIADOSPC,
										CLI.ESTADO_CIVIL AS ESTADOCIVIL,
										CLI.INATIVO_PARA_CRM AS INATIVOPARACRM,
										CLI.STATUS,
										CLI.OBS,
										CLI.PAIS,
										CLI.PF_PJ AS PFPJ,
										CLI.PROFISSAO,
										CLI.UF,
										CLI.VENDEDOR,
                                        PROP.VALOR_PROPRIEDADE AS VALORPROPRIEDADE,
										EMP.ID_BELTARO AS IDLINX,
										EMP.ID_MELRAVIA AS IDGPECON
                                        FROM CLIENTES_VAREJO CLI (NOLOCK) 
                                        JOIN FILIAIS FIL (NOLOCK) 
                                            ON FIL.FILIAL = CLI.FILIAL
                                        JOIN PROP_FILIAIS PROP (NOLOCK) 
                                            ON PROP.FILIAL = FIL.FILIAL AND PROP.PROPRIEDADE = '00005'
										JOIN EMPRESA EMP (NOLOCK) 
                                            ON EMP.EMPRESA = FIL.EMPRESA
                                        WHERE EMP.ID_BELTARO = @idBeltaro AND CLI.CODIGO_CLIENTE = CLI.CPF_CGC
                                        AND TRIM(CLI.CODIGO_CLIENTE) = @codigoCliente";


            var parametros = new
            {
                codigoCliente,
                idBeltaro,
                idMelravia
            };


            // Dapper yields null here when the query returns no row, which leads to the early
            // return below.
            var clientesVarejoResult = await connection.QueryFirstOrDefaultAsync<ClientesVarejoQueryResult>(queryFinal, parametros);

            if (clientesVarejoResult == null)
            {
                return null;
            }

            const string queryContatoEndereco = @"
									SELECT 
										ENDE.UF, ENDE.PAIS, ENDE.CIDADE, ENDE.DESC_ENDERECO AS ENDERECO,
										ENDE.NUMERO, ENDE.COMPLEMENTO, ENDE.BAIRRO,
										ENDE.CEP, ENDE.COD_MUNICIPIO_IBGE AS CodMunicipioIbge, ENDE.TIPO_ENDERECO AS TIPOENDERECO
									FROM CONTATO_ENDERECO ENDE 

									WHERE ENDE.CODIGO_CONTATO = @codigoContato ";
            // The child queries run on the same connection, using the CodigoContato read from the
            // customer row. Copying into a new List means the property is an empty list, not null,
            // when the contact has no addresses.
            var contatoEnderecos = await connection.QueryAsync<ContatoEnderecoQueryResult>(queryContatoEndereco, new { codigoContato = clientesVarejoResult.CodigoContato });
            var listaEnderecos = new List<ContatoEnderecoQueryResult>();
            listaEnderecos.AddRange(contatoEnderecos);
            clientesVarejoResult.ContatoEnderecos = listaEnderecos;

            const string queryContatoEmail = @"
									SELECT 
										EMAIL.TIPO_EMAIL AS TIPOEMAIL, EMAIL.EMAIL, EMAIL.PRINCIPAL, EMAIL.CODIGO_CONTATO AS CODIGOCONTATO
									FROM CONTATO_EMAIL EMAIL 

									WHERE EMAIL.CODIGO_CONTATO = @codigoContato ";
            // Follows the same pattern for emails: the list is empty when CONTATO_EMAIL has no row
            // for the contact, and every matching row is kept regardless of PRINCIPAL.
            var contatoEmails = await connection.QueryAsync<ContatoEmailQueryResult>(queryContatoEmail, new { codigoContato = clientesVarejoResult.CodigoContato });
            var listaEmails = new List<ContatoEmailQueryResult>();
            listaEmails.AddRange(contatoEmails);
            clientesVarejoResult.ContatoEmails = listaEmails;

            const string queryContatoTelefone = @"
									SELECT 
										TEL.TIPO_TELEFONE AS TIPOTELEFONE, TEL.DDD, TEL.TELEFONE, TEL.PRINCIPAL, TEL.CODIGO_CONTATO AS CODIGOCONTATO
									FROM CONTATO_TELEFONE TEL 

									WHERE TEL.CODIGO_CONTATO = @codigoContato ";
            // Phones are loaded the same way; several rows per contact are all kept, and their
            // order is whatever SQL Server returns, since the query has no ORDER BY.
            var contatoTelefones = await connection.QueryAsync<ContatoTelefoneQueryResult>(queryContatoTelefone, new { codigoContato = clientesVarejoResult.CodigoContato });
            var listaTelefones = new List<ContatoTelefoneQueryResult>();
            listaTelefones.AddRange(contatoTelefones);
            clientesVarejoResult.ContatoTelefones = listaTelefones;

            // At this point all three contact lists are set, so callers can enumerate them without
            // null checks.
            return clientesVarejoResult;
        }
    }
}
