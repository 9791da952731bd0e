/*
 * Creates or updates a customer record and its e-mails, addresses and phones, keyed by CnpjCpf.
 * Handle loads the CrmPfj with its three child collections. If it exists, the request's fields are
 * copied onto it and AddOrUpdateDetails merges the child items. Otherwise AutoMapper builds a new
 * entity and it is added. The CEP, store and banner ids come from the three lookup helpers, which
 * return null when nothing matches. Both branches end in one SaveChangesAsync, so the parent and
 * child changes are committed together.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    /// <summary>
    /// All queries and changes go through the single injected context, so each lookup is awaited in
    /// turn rather than run in parallel.
    /// </summary>
    public class ClienteCommandHandler(NeoXContext db, IMapper mapper) : ICommandHandler<AddClienteCommand, bool>
    {
        private readonly NeoXContext _db = db;
        private readonly IMapper _mapper = mapper;

        public async Task<bool> Handle(AddClienteCommand request, CancellationToken cancellationToken = default)
        {
            // The Includes load and track the existing children. The per-item queries in
            // AddOrUpdateDetails then get those same tracked instances back, and their edits are
            // saved with the parent.
            var crmPfj = await _db.CrmPfj
                .Include(x => x.CrmPfjEndEletronicos)
                .Include(x => x.CrmPfjEnderecos)
                .Include(x => x.CrmPfjTelefones)
                .FirstOrDefaultAsync(x => x.CnpjCpf == request.CnpjCpf, cancellationToken);

            // Every scalar field is overwritten from the request, so a null in the request clears
            // a stored value. CnpjCpf is rewritten with the same value the lookup just matched.
            if(crmPfj is not null)
            {
                crmPfj.NomeCliente = request.NomeCliente;
                crmPfj.IdIndicadorFiscalPfj = (byte) request.IndicadorFiscal;
                crmPfj.CnpjCpf = request.CnpjCpf;
                crmPfj.RazaoSocialNomeCompleto = request.RazaoSocialNomeCompleto;
                crmPfj.RgIe = request.RgIe;
                crmPfj.DataNascimento = request.DataNascimento;
                crmPfj.Obs = request.Obs;
                crmPfj.DataCadastro = request.DataCadastro;
                crmPfj.DataAlteracao = request.DataAlteracao;
                crmPfj.Inativo = request.Inativo;
                crmPfj.IndicaClienteLoja = request.IndicaClienteLoja;

                // DadoComercial
                crmPfj.EnderecoEletronico = request.EnderecoEletronico;
                crmPfj.Ddd = request.Ddd;
                crmPfj.Ddi = request.Ddi;
                crmPfj.Telefone = request.Telefone;
                crmPfj.Ramal = request.Ramal;
                crmPfj.DdiCelular = request.DdiCelular;
                crmPfj.DddCelular = request.DddCelular;
                crmPfj.Celular = request.Celular;
                crmPfj.Logradouro = request.Logradouro;
                crmPfj.Numero = request.Numero;
                crmPfj.Complemento = request.Complemento;
                crmPfj.Bairro = request.Bairro;
                crmPfj.Cidade = request.Cidade;
                crmPfj.DescUf = request.DescUf;
                crmPfj.DescPais = request.DescPais;
                crmPfj.Cep = request.Cep;

                // The ?? keeps an id that is already stored and only runs the lookup when it is
                // null. For example, a stored IdCep of 12 stays 12 even if request.Cep now names a
                // different CEP.
                crmPfj.IdCep = crmPfj.IdCep ?? await SearchCep(request.Cep);

#pragma warning disable CS8604 // Possible null reference argument.
                // Only the first CodLoja entry is used, converted to text and compared exactly
                // with LjvLojas.CodLoja. An empty CodLoja throws here, before anything is saved.
                // The store lookup and the banner lookup below use the same code.
                crmPfj.IdLoja = crmPfj.IdLoja ?? await SearchLoja(request.CodLoja[0].CodLoja.ToString());

                crmPfj.IdBandeiraRede = crmPfj.IdBandeiraRede ?? await SearchBandeiraRede(request.CodLoja[0].CodLoja.ToString());
#pragma warning restore CS8604 // Possible null reference argument.

                crmPfj.ObsEndereco = request.ObsEndereco;
                crmPfj.LxTipoLogradouro = (byte?) request.TipoLogradouro;
                crmPfj.LxSexo = (byte?) request.TipoSexo;
                crmPfj.LxTipoTelefone = (byte?) request.TipoTelefone;
                crmPfj.LxTipoEndereco = (byte?) request.TipoEndereco;
                crmPfj.LxEstadoCivil = (byte?) request.EstadoCivil;
                crmPfj.IndicaProspect = request.IndicaProspect;
                crmPfj.PfPj = request.PfPj;

                // Runs only for an existing customer, because matching children need its IdCrmPfj.
                // New customers get whatever children the mapper produced.
                await AddOrUpdateDetails(crmPfj, request);
            }
            else
            {
                // Unlike the update branch, the three ids are always looked up here. They replace
                // anything the mapper set, and become null when there is no match.
                crmPfj = _mapper.Map<CrmPfj>(request);

#pragma warning disable CS8629 // Nullable value type may be null.
#pragma warning disable CS8601 // Possible null reference assignment.

                crmPfj.IdCep = await SearchCep(request.Cep);

                crmPfj.IdLoja = await SearchLoja(request.CodLoja[0].CodLoja.ToString());

                crmPfj.IdBandeiraRede = await SearchBandeiraRede(request.CodLoja[0].CodLoja.ToString());

#pragma warning restore CS8629 // Nullable value type may be null.
#pragma warning restore CS8601 // Possible null reference assignment.

                // Adding the root marks it and any mapped child entities as new, to be inserted by
                // the save below.
                _db.Add(crmPfj);
            }
            // Returns true whenever no exception is thrown. A missing CEP, store or banner does
            // not fail the call; it just leaves that id null.
            await _db.SaveChangesAsync(cancellationToken);

            return true;
        }

        /// <summary>
        /// Upserts each incoming child by a natural key scoped to this customer. Children absent
        /// from the request are left untouched, never removed. Matches are searched in the
        /// database, and items appended earlier in the same loop are not saved yet, so two
        /// identical items in one request both become new rows.
        /// </summary>
        private async Task AddOrUpdateDetails(CrmPfj clientesVarejo, AddClienteCommand request)
        {
            // Processa os multiplos dados de CrmPfjEndEletronicos
            foreach (var itemEmail in request.CrmPfjEndEletronicos)
            {
                // E-mails match on address plus customer. On a match, reassigning the address
                // changes nothing, so only Inativo is effectively updated.
                CrmPfjEndEletronico? email = await _db.CrmPfjEndEletronico
                    .FirstOrDefaultAsync(e => e.EnderecoEletronico == itemEmail.EnderecoEletronico &&
                        e.IdCrmPfj == clientesVarejo.IdCrmPfj);

                if (email is not null)
                {
                    email.EnderecoEletronico = itemEmail.EnderecoEletronico;
                    email.Inativo = itemEmail.Inativo;
                }
                else
                {

                    // IdBeltaro comes from the parent. The link to the customer comes from adding
                    // through its navigation collection when changes are saved.
                    clientesVarejo.CrmPfjEndEletronicos.Add(new()
                    {
                        EnderecoEletronico = itemEmail.EnderecoEletronico,
                        Inativo = itemEmail.Inativo,
                        IdBeltaro = clientesVarejo.IdBeltaro
                    });
                }
            }

            // Processa os multiplos dados de CrmPfjEnderecos
            foreach (var itemEndereco in request.CrmPfjEnderecos)
            {
                // The key is Numero, Logradouro, Cep and Complemento together. Changing any of
                // these adds a new address instead of editing the old one.
                CrmPfjEndereco? endereco = await _db.CrmPfjEndereco
                    .FirstOrDefaultAsync(e =>
                                    e.Numero == itemEndereco.Numero
                                    && e.Logradouro == itemEndereco.Logradouro
                                    && e.Cep == itemEndereco.Cep
                                    && e.Complemento == itemEndereco.Complemento
                                    && e.IdCrmPfj == clientesVarejo.IdCrmPfj);

                if (endereco is not null)
                {
                    endereco.Cep = itemEndereco.Cep;
                    endereco.Logradouro = itemEndereco.Logradouro;
                    endereco.Bairro = itemEndereco.Bairro;
                    endereco.Cidade = itemEndereco.Cidade;
                    endereco.Numero = itemEndereco.Numero;
                    endereco.Complemento = itemEndereco.Complemento;
                    endereco.DescPais = itemEndereco.DescPais;
                    endereco.DescUf = itemEndereco.DescUf;
                    // The enum-to-byte casts store the enum's numeric value in the byte column.
                    endereco.LxTipoEndereco = (byte)itemEndereco.TipoEndereco;
                    endereco.LxTipoLogradouro = (byte)itemEndereco.TipoLogradouro;
                    endereco.ObsEndereco = itemEndereco.ObsEndereco;
                    endereco.Inativo = itemEndereco.Inativo;
                }
                else
                {
                    clientesVarejo.CrmPfjEnderecos.Add(new()
                    {
                        Bairro = itemEndereco.Bairro,
                        Cep = itemEndereco.Cep,
                        Cidade = itemEndereco.Cidade,
                        Complemento = itemEndereco.Complemento,
                        DescPais = itemEndereco.DescPais,
                        DescUf = itemEndereco.DescUf,
                        Inativo = itemEndereco.Inativo,
                        Logradouro = itemEndereco.Logradouro,
                        Numero = itemEndereco.Numero,
                        LxTipoEndereco = (byte)itemEndereco.TipoEndereco,
                        LxTipoLogradouro = (byte)itemEndereco.TipoLogradouro,
                        ObsEndereco = itemEndereco.ObsEndereco,
                        IdBeltaro = clientesVarejo.IdBeltaro

                    });
                }
            }

            // Processa os multiplos dados de CrmPfjTelefones
            foreach (var itemTelefone in request.CrmPfjTelefones)
            {
                // Phones match on Ddd plus Telefone, so a match can only update the remark, type,
                // extension and Inativo. A different number or area code is added as a new phone.
                CrmPfjTelefone? telefone = await _db.CrmPfjTelefone
                    .FirstOrDefaultAsync(t =>
                                        t.Ddd == itemTelefone.Ddd
                                        && t.Telefone == itemTelefone.Telefone
                                        && t.IdCrmPfj == clientesVarejo.IdCrmPfj);

                if (telefone is not null)
                {
                    telefone.Telefone = itemTelefone.Telefone;
                    telefone.ObsTelefone = itemTelefone.ObsTelefone;
                    telefone.LxTipoTelefone = (byte)itemTelefone.TipoTelefone;
                    telefone.Ramal = itemTelefone.Ramal;
                    telefone.Ddd = itemTelefone.Ddd;
                    telefone.Inativo = itemTelefone.Inativo;
                }
                else
                {
                    clientesVarejo.CrmPfjTelefones.Add(new()
                    {
                        Telefone = itemTelefone.Telefone,
                        ObsTelefone = itemTelefone.ObsTelefone,
                        LxTipoTelefone = (byte)itemTelefone.TipoTelefone,
                        Ramal = itemTelefone.Ramal,
                        Ddd = itemTelefone.Ddd,
                        Inativo = itemTelefone.Inativo,
                        IdBeltaro = clientesVarejo.IdBeltaro
                    });
                }
            }
        }

        /// <summary>
        /// Projecting to int? makes "no matching CEP" come back as null instead of 0, which the ??
        /// in Handle relies on.
        /// </summary>
        private async Task<int?> SearchCep(string cep) => await _db.GeoCeps
                                                                    .Where(x => x.Cep == cep)
                                                                    .Select(x => (int?)x.IdCep)
                                                                    .FirstOrDefaultAsync();

        /// <summary>
        /// Same shape as SearchCep, returning the IdLoja of the store whose CodLoja equals the
        /// given text, or null.
        /// </summary>
        private async Task<int?> SearchLoja(string codLoja) => await _db.LjvLojas
                                                                        .Where(x => x.CodLoja == codLoja)
                                                                        .Select(x => (int?)x.IdLoja)
                                                                        .FirstOrDefaultAsync();

        /// <summary>
        /// Finds a banner that has a store with this code among its LjvLojas. With no ordering, if
        /// several banners qualify, which one comes first is up to the database.
        /// </summary>
        private async Task<int?> SearchBandeiraRede(string codLoja) => await _db.TbcBandeiraRede
                                                                                .Where(x => x.LjvLojas.Any(y => y.CodLoja == codLoja))
                                                                                .Select(x => (int?)x.IdBandeiraRede)
                                                                                .FirstOrDefaultAsync();
    }
}
