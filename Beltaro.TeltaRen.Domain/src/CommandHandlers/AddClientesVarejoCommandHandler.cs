/*
 * Creates or updates a retail client (ClientesVarejo) from an AddClienteVarejoCommand and, unless
 * IndicaAtendimento is set, also syncs a Contato matched by CPF/CNPJ, along with its addresses,
 * emails and phones. Every change is tracked on the one TeltaRenContext and committed by a single
 * SaveChangesAsync at the end of Handle. New contact, address, phone and email ids come from
 * ISequenceRepository as strings before that save. The helpers assume the Contato they receive was
 * loaded with its ContatoEnderecos, ContatoEmails and ContatoTelefones, because they match
 * existing rows in memory.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Beltaro.TeltaRen.Utils.Funcoes;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddClientesVarejoCommandHandler : ICommandHandler<AddClienteVarejoCommand, ClientesVarejo>
{
    private TeltaRenContext _db;
    private IMapper _mapper;
    private ISequenceRepository _sequenceRepository;

    public AddClientesVarejoCommandHandler(TeltaRenContext db, IMapper mapper, ISequenceRepository sequenceRepository)
    {
        _db = db;
        _mapper = mapper;
        _sequenceRepository = sequenceRepository;
    }

    /// <summary>
    /// Looks up the client by code and, when the LOCALIZA_CLIENTE_VAR_CPF parameter is on, by
    /// CPF/CNPJ. It creates the client if neither lookup matches. An existing client is returned
    /// unchanged when the request lacks CEP or address. Otherwise it maps the request onto the
    /// client, syncs the contact and saves.
    /// </summary>
    public async Task<ClientesVarejo> Handle(AddClienteVarejoCommand request,
        CancellationToken cancellationToken = default)
    {
        // Must run first: it can fill request.Cep and request.Endereco from the first list
        // address, and the early-return check for existing clients reads those two fields.
        DefinirEnderecoPrincipalSeVazio(request);

        var cliVarejo = await _db.ClientesVarejos
            .FirstOrDefaultAsync(x => x.CodigoCliente == request.CodigoCliente, cancellationToken);

        if (cliVarejo == null)
        {
            // The CPF/CNPJ fallback applies only when a Parametros row has this name and its
            // ValorAtual is exactly ".T.".
            var parametro = await _db.Parametros.AnyAsync(x =>
                x.Parametro == "LOCALIZA_CLIENTE_VAR_CPF" && x.ValorAtual == ".T." , cancellationToken);
            if (parametro)
            {
                // The request's CnpjCpf is compared to CpfCgc without trimming.
                cliVarejo= await _db.ClientesVarejos
                    .FirstOrDefaultAsync(x => x.CpfCgc == request.CnpjCpf, cancellationToken);
            }
        } 
        
        if (cliVarejo == null)
        {
            // Only the code and name are set here; the mapper below fills the remaining fields.
            cliVarejo = new ClientesVarejo()
            {
                CodigoCliente = StringUteis.TrimEndIfNotNull(request.CodigoCliente),
                ClienteVarejo = StringUteis.TrimEndIfNotNull(request.NomeTerceiro)
            };
            _db.Add(cliVarejo);
        }
        else if (string.IsNullOrEmpty(request.Cep) || string.IsNullOrEmpty(request.Endereco))
        {
            // An existing client whose request has no CEP or no address goes back as loaded:
            // nothing is mapped, stamped or saved, and the contact is not touched.
            return cliVarejo;
        }

        // This overload maps into the tracked instance, for either a new client or a loaded one.
        _mapper.Map<AddClienteVarejoCommand, ClientesVarejo>(request, cliVarejo);

        // New clients are always stamped. Existing ones are stamped only when EF Core reports them
        // Modified after the mapping.
        if (_db.Entry(cliVarejo).State == EntityState.Added || _db.Entry(cliVarejo).State == EntityState.Modified)
            cliVarejo.DataParaTransferencia = DateTime.Now;

        if (!request.IndicaAtendimento)
        {
            await AddOrUpdateContatoAsync(cliVarejo, request, cancellationToken);
        }

        // The one save for the whole request writes the client together with any contact, address,
        // email and phone rows added or changed above.
        await _db.SaveChangesAsync(cancellationToken);
        return cliVarejo;
    }

    /// <summary>
    /// Addresses come before emails because the phone step runs inside AddOrUpdateEnderecos and
    /// needs the address id it produces.
    /// </summary>
    private async Task AddOrUpdateContatosDetails(Contato contato, AddClienteVarejoCommand request)
    {
        await AddOrUpdateEnderecos(contato, request);
        await AddOrUpdateEmails(contato, request.Emails);
    }

    /// <summary>
    /// Each request address is matched against the contact's addresses on all eight fields,
    /// trimmed. A matched address is edited in place, except when an order of this client already
    /// uses it as delivery address; then a new row with a fresh id is added, so the address that
    /// order points to stays as it was.
    /// </summary>
    private async Task AddOrUpdateEnderecos(Contato contato, AddClienteVarejoCommand request)
    {
        if (request.Enderecos == null)
        {
            // With no address list, phones are still synced, but new ones get no IdEndereco.
            await AddOrUpdateTelefones(contato, request.Telefones, string.Empty);
            return;
        }

        var sequenceEndereco = string.Empty;
        foreach (var contEnd in request.Enderecos)
        {
            // Example: LxTipoLogradouro "RUA" and Endereco "DAS FLORES" give "RUA DAS FLORES", the
            // form stored in Logradouro.
            var logradouro = StringUteis.TrimEndIfNotNull(contEnd.LxTipoLogradouro) + " " + StringUteis.TrimEndIfNotNull(contEnd.Endereco);

            var enderecoExistente = contato.ContatoEnderecos.FirstOrDefault(e =>
                e.Pais?.Trim() == contEnd.Pais?.Trim() &&
                e.Cep?.Trim() == contEnd.Cep?.Trim() &&
                e.Bairro?.Trim() == contEnd.Bairro?.Trim() &&
                e.Cidade?.Trim() == contEnd.Cidade?.Trim() &&
                e.Complemento?.Trim() == contEnd.Complemento?.Trim() &&
                e.Numero?.Trim() == contEnd.Numero?.Trim() &&
                e.Logradouro?.Trim() == StringUteis.TrimEndIfNotNull(logradouro) &&
                e.Uf?.Trim() == contEnd.Uf?.Trim());

            // -1 stands for "no matching address" in the order lookup; since enderecoExistente is
            // null then, a new row is created anyway.
            int idEndereco = enderecoExistente?.IdEndereco ?? -1;

            if (await _db.LojaPedidos.AnyAsync(x=> x.CodigoCliente == request.CodigoCliente && x.IdEnderecoEntrega == idEndereco) || enderecoExistente == null)
            {
                // A non-numeric sequence value makes Convert.ToInt32 throw FormatException.
                sequenceEndereco = await _sequenceRepository.GetNewSequence("CONTATO_ENDERECO.ID_ENDERECO");
                enderecoExistente = new ContatoEndereco { IdEndereco = Convert.ToInt32(sequenceEndereco), CodigoContato = contato.CodigoContato };

                _db.Add(enderecoExistente);
            }

            // Holds the id of the address just handled, so phones get linked to the last address
            // in the list.
            sequenceEndereco = enderecoExistente.IdEndereco.ToString();

            enderecoExistente.Cep = StringUteis.TrimEndIfNotNull(contEnd.Cep);
            enderecoExistente.Bairro = StringUteis.TrimEndIfNotNull(contEnd.Bairro);
            enderecoExistente.Cidade = StringUteis.TrimEndIfNotNull(contEnd.Cidade);
            enderecoExistente.Uf = StringUteis.TrimEndIfNotNull(contEnd.Uf);
            enderecoExistente.Complemento = StringUteis.TrimEndIfNotNull(contEnd.Complemento);
            enderecoExistente.Logradouro = StringUteis.TrimEndIfNotNull(logradouro);
            enderecoExistente.Numero = StringUteis.TrimEndIfNotNull(contEnd.Numero);
            enderecoExistente.Pais = StringUteis.TrimEndIfNotNull(contEnd.Pais);

            // New rows are in the Added state, so this stamps only existing addresses whose values
            // changed.
            if (_db.Entry(enderecoExistente).State == EntityState.Modified)
                enderecoExistente.DataParaTransferencia = DateTime.Now;
        }

        // Phones get linked to the id of the last address handled in the loop above, or to none
        // when there is no address.
        await AddOrUpdateTelefones(contato, request.Telefones, sequenceEndereco);
    }


    /// <summary>
    /// Phones match on trimmed DDD and number. A new phone gets a sequence id and the given address
    /// id, or null when that id is empty. Existing phones keep their IdEndereco and have their
    /// other fields overwritten with the untrimmed request values.
    /// </summary>
    private async Task AddOrUpdateTelefones(Contato contato,
        ICollection<AddContatoTelefoneCommand> telefones,
        string seqEndereco)
    {
        if (telefones == null)
        {
            return;
        }

        var sequenceTelefone = string.Empty;
        foreach (var contTel in telefones)
        {
            var telefoneExistente =
                contato.ContatoTelefones.FirstOrDefault(e => e.Ddd?.Trim() == contTel.Ddd?.Trim() && e.Telefone?.Trim() == contTel.Telefone?.Trim());

            if (telefoneExistente == null)
            {
                sequenceTelefone = await _sequenceRepository.GetNewSequence("CONTATO_TELEFONE.ID_TELEFONE");
                telefoneExistente = new ContatoTelefone
                {
                    IdEndereco = string.IsNullOrEmpty(seqEndereco) ? null : Convert.ToInt32(seqEndereco),
                    IdTelefone = Convert.ToInt32(sequenceTelefone),
                    CodigoContato = contato.CodigoContato
                };
                _db.Add(telefoneExistente);
            }
            
            telefoneExistente.Ddd = contTel.Ddd;
            telefoneExistente.Ddi = contTel.Ddi;
            // A null description is stored as an empty string.
            telefoneExistente.DescTelefone = contTel.DescTelefone ?? "";
            telefoneExistente.Email = contTel.Email;
            telefoneExistente.Ramal = contTel.Ramal;
            telefoneExistente.Telefone = contTel.Telefone;
            telefoneExistente.TipoTelefone = (short)contTel.TipoTelefone;
        }
    }

    /// <summary>
    /// Emails match on the exact string, without trimming. A match only rewrites the same value, so
    /// in practice only missing emails are added, each with a new sequence id.
    /// </summary>
    private async Task AddOrUpdateEmails(Contato contato,
        ICollection<AddContatoEmailCommand> emails)
    {
        if (emails == null)
        {
            return;
        }

        var sequenceEmail = string.Empty;
        foreach (var contEmail in emails)
        {
            var emailExistente =
                contato.ContatoEmails.FirstOrDefault(e => (e.Email == contEmail.Email));

            if (emailExistente == null)
            {
                sequenceEmail = await _sequenceRepository.GetNewSequence("CONTATO_EMAIL.ID_EMAIL");
                emailExistente = new ContatoEmail
                {
                    IdEmail = Convert.ToInt32(sequenceEmail),
                    CodigoContato = contato.CodigoContato
                };
                _db.Add(emailExistente);
            }

            emailExistente.Email = contEmail.Email;
        }
    }

    /// <summary>
    /// Finds the contact whose trimmed CpfCgc equals the client's mapped CpfCgc, or creates one
    /// with a sequence code. It then overwrites its fields, links the client to it if the client
    /// has no contact yet, and syncs addresses, emails and phones.
    /// </summary>
    private async Task AddOrUpdateContatoAsync(ClientesVarejo cliVarejo, AddClienteVarejoCommand request, CancellationToken cancellationToken)
    {
        // The three Includes load the child rows that the detail helpers search in memory; without
        // them every entry would look new.
        var contato = await _db.Contatos
            .Include(x => x.ContatoEmails)
            .Include(x => x.ContatoEnderecos)
            .Include(x => x.ContatoTelefones)
            .FirstOrDefaultAsync(x => x.CpfCgc.Trim() == cliVarejo.CpfCgc, cancellationToken);

        if (contato == null)
        {
            var codigoContato = await _sequenceRepository.GetNewSequence("CONTATO.CODIGO_CONTATO");
            contato = new Contato { CodigoContato = codigoContato};
            _db.Contatos.Add(contato);
        }

        MapContatoFields(contato, request);

        // A client already linked to a contact keeps that link, even when the CPF match found a
        // different contact.
        if (string.IsNullOrEmpty(cliVarejo.CodigoContato)) 
        {
            cliVarejo.CodigoContato = contato.CodigoContato;
        }

        await AddOrUpdateContatosDetails(contato, request);
    }


    /// <summary>
    /// Overwrites the contact's fields from the request. Bairro, Cep and Cidade fall back to the
    /// first list address when the flat field is null. Endereco keeps its stored value when neither
    /// the request nor the first list address gives one.
    /// </summary>
    private static void MapContatoFields(Contato contato, AddClienteVarejoCommand request)
    {
        var endereco = contato.Endereco;
        if (!string.IsNullOrWhiteSpace(request.Endereco))
            endereco = StringUteis.TrimEndIfNotNull(request.LxTipoLogradouro) + " " + StringUteis.TrimEndIfNotNull(request.Endereco);
        else if (request.Enderecos != null && request.Enderecos.Count > 0)
            endereco = StringUteis.TrimEndIfNotNull(request.Enderecos.FirstOrDefault().LxTipoLogradouro) + " " +
                       StringUteis.TrimEndIfNotNull(
                           request.Enderecos.FirstOrDefault().Endereco); // PEGAR TAMBÉM SE FOR PASSADA UMA LISTA

        contato.Aniversario = request.DataNascimento;
        // The fallback matters when the first list address has a blank street, since
        // DefinirEnderecoPrincipalSeVazio then leaves the flat fields as sent.
        contato.Bairro = StringUteis.TrimEndIfNotNull(request.Bairro) ?? (request.Enderecos?.FirstOrDefault()?.Bairro == null ? null : StringUteis.TrimEndIfNotNull(request.Enderecos?.FirstOrDefault()?.Bairro));
        contato.Cadastramento = request.DataCadastro;
        contato.Cep = StringUteis.TrimEndIfNotNull(request.Cep) ?? (request.Enderecos?.FirstOrDefault()?.Cep == null ? null : StringUteis.TrimEndIfNotNull(request.Enderecos?.FirstOrDefault()?.Cep));
        contato.Cidade = StringUteis.TrimEndIfNotNull(request.Cidade) ?? (request.Enderecos?.FirstOrDefault()?.Cidade == null ? null : StringUteis.TrimEndIfNotNull(request.Enderecos?.FirstOrDefault()?.Cidade));
        contato.Contato1 = StringUteis.TrimEndIfNotNull(request.ClienteVarejo) ?? StringUteis.TrimEndIfNotNull(request.NomeTerceiro);
        contato.CpfCgc = StringUteis.TrimEndIfNotNull(request.CnpjCpf);
        contato.Ddd1 = StringUteis.TrimEndIfNotNull(request.Ddd);
        contato.Email = StringUteis.TrimEndIfNotNull(request.Email) ?? StringUteis.TrimEndIfNotNull(request.EnderecoEletronico);
        contato.Endereco = endereco;
        // Stores the boolean as 1 for true and 0 for false.
        contato.PfPj = (byte)(request.PfPj ? 1 : 0);
        contato.RazaoSocialNomeCompleto =
            StringUteis.TrimEndIfNotNull(request.ClienteVarejo) ?? StringUteis.TrimEndIfNotNull(request.NomeTerceiro);
        contato.Sexo = StringUteis.ObterTamanhoMaximo(request.LxSexo, 1);
        contato.Telefone1 = StringUteis.TrimEndIfNotNull(request.Telefone);
        contato.IndicaClientesVarejo = true;
    }

    /// <summary>
    /// When the list has entries and the first has a non-blank street, copies that entry's street,
    /// number, neighbourhood, city, CEP and country into the flat request fields, overwriting what
    /// they held.
    /// </summary>
    public static void DefinirEnderecoPrincipalSeVazio(AddClienteVarejoCommand cliente)
    {
        if (cliente.Enderecos == null || cliente.Enderecos.Count == 0)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(cliente.Enderecos.FirstOrDefault().Endereco))
        {
            return;
        }

        var endereco = cliente.Enderecos.FirstOrDefault();
        cliente.Endereco = StringUteis.TrimEndIfNotNull(endereco.Endereco);
        cliente.Numero = StringUteis.TrimEndIfNotNull(endereco.Numero);
        cliente.Bairro = StringUteis.TrimEndIfNotNull(endereco.Bairro);
        cliente.Cidade = StringUteis.TrimEndIfNotNull(endereco.Cidade);
        cliente.Cep = StringUteis.TrimEndIfNotNull(endereco.Cep);
        cliente.Pais = StringUteis.TrimEndIfNotNull(endereco.Pais);
        // Email is replaced by EnderecoEletronico even when that is null.
        cliente.Email = StringUteis.TrimEndIfNotNull(cliente.EnderecoEletronico);
    }
}
