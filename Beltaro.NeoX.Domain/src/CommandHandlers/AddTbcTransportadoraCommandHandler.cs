/*
 * Turns the carrier record in an AddTbcTransportadoraCommand into a TbcTransportadora that wraps a
 * new TbcPfj party record. The party is filled from the carrier's fields. State, municipality and
 * country ids are then looked up from their text values through the injected geographic queries,
 * and the country defaults to Brasil for domestic addresses. The finished carrier goes to the
 * party query's ResolveTransportadora with a fixed dry-run flag, and whatever that call returns is
 * the handler's result. If the command has no carrier, or the carrier's Item is null or empty, the
 * handler returns null.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Integracao.Security.Contracts;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using System.Linq;
using Beltaro.Engine.AspNetCore.Middleware.Error;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public class AddTbcTransportadoraCommandHandler : ICommandHandler<AddTbcTransportadoraCommand, TbcTransportadora>
{
    /// <summary>
    /// These geographic queries turn the text state, city and country values into their numeric
    /// ids; none of them is written to here.
    /// </summary>
    private readonly IGeoUnidadeFederacaoQuery _geoUnidadeFederacaoQuery;
    private readonly IGeoMunicipioQuery _geoMunicipioQuery;
    private readonly IGeoPaisQuery _geoPaisQuery;
    private readonly IPfjQuery _pfjQuery;
    private readonly IBusinessHelper _businessHelper;

    public AddTbcTransportadoraCommandHandler(IGeoUnidadeFederacaoQuery geoUnidadeFederacaoQuery,
        IGeoMunicipioQuery geoMunicipioQuery,
        IGeoPaisQuery geoPaisQuery,
        IPfjQuery pfjQuery,
        IBusinessHelper businessHelper)
    {
        _geoUnidadeFederacaoQuery = geoUnidadeFederacaoQuery;
        _geoMunicipioQuery = geoMunicipioQuery;
        _geoPaisQuery = geoPaisQuery;
        _pfjQuery = pfjQuery;
        _businessHelper = businessHelper;
    }

    /// <summary>
    /// The cancellation token is accepted but never passed on, so none of the lookups below can be
    /// cancelled through it.
    /// </summary>
    public async Task<TbcTransportadora> Handle(AddTbcTransportadoraCommand request,
        CancellationToken cancellationToken = default)
    {
        var _transportadora = request.Transportadora;
        if (_transportadora != null)
        {
            // Item is the only identifier the new party gets, so without it nothing is built and
            // the caller receives null.
            if (string.IsNullOrEmpty(_transportadora.Item)) return null;
            // Item supplies both CnpjCpf and CodigoPfj, and xNome supplies both the legal and the
            // trade name. IdBeltaro comes from the business helper, using the
            // "connBeltaroOperacional" name.
            var _tbcPfj = new TbcPfj
            {
                CnpjCpf = _transportadora.Item,
                CodigoPfj = _transportadora.Item,
                RazaoSocialNomeCompleto = _transportadora.xNome,
                NomeFantasiaApelido = _transportadora.xNome,
                Logradouro = _transportadora.xEnder,
                Municipio = _transportadora.xMun,
                Uf = _transportadora.UF,
                InscrEstadual = _transportadora.IE,
                IdBeltaro = _businessHelper.GetIdBeltaro("connBeltaroOperacional", null)
            };

            // The state id is looked up by its abbreviation, and the first match wins. If nothing
            // matches, IdUf stays null rather than throwing.
            if (!string.IsNullOrEmpty(_tbcPfj.Uf) && (!_tbcPfj.IdUf.HasValue || _tbcPfj.IdUf == 0))
            {
                _tbcPfj.IdUf = _geoUnidadeFederacaoQuery.BySiglaUf(_tbcPfj.Uf).AsQueryable().FirstOrDefault()?.IdUf;
            }

            if (!string.IsNullOrEmpty(_tbcPfj.Municipio) && (!_tbcPfj.IdMunicipio.HasValue || _tbcPfj.IdMunicipio == 0))
            {
                // The municipality is matched by its description text, not by any code. When
                // several rows share a name, the first one returned is used.
                _tbcPfj.IdMunicipio = _geoMunicipioQuery.ByDescMunicipio(_tbcPfj.Municipio).AsQueryable().FirstOrDefault()?.IdMunicipio;
            }

            if (_tbcPfj is { } && string.IsNullOrEmpty(_tbcPfj.Pais))
            {
                // The only address spared the Brasil default is one whose Uf is exactly "EX" and
                // whose Municipio is exactly "Exterior". If only one of the two matches, the
                // country is still set to Brasil.
                if (_tbcPfj.Uf != "EX" || _tbcPfj.Municipio != "Exterior")
                {
                    const string _pais = "Brasil";
                    var _idPais = _geoPaisQuery.ByDescPais(_tbcPfj.Pais).AsQueryable().FirstOrDefault()?.IdPais;
                    _tbcPfj.Pais = _pais;
                    _tbcPfj.IdPais = _idPais;
                }
            }

            // This step resolves IdPais whenever a country name is present but its id is null or
            // zero, which includes the Brasil default set just above.
            if (!string.IsNullOrEmpty(_tbcPfj.Pais) && (!_tbcPfj.IdPais.HasValue || _tbcPfj.IdPais == 0))
            {
                _tbcPfj.IdPais = _geoPaisQuery.ByDescPais(_tbcPfj.Pais).AsQueryable().FirstOrDefault()?.IdPais;
            }

            // A new carrier always starts active, and its name is taken from the party's trade
            // name.
            var _transportadoraTbc = new TbcTransportadora
            {
                NomeTransportadora = _tbcPfj.NomeFantasiaApelido,
                Inativo = false,
                TbcPfj = _tbcPfj
            };

            const bool _dryRun = true;

            // Whatever ResolveTransportadora returns, including null, replaces the locally built
            // carrier. The second argument is false and the dry-run flag is always true.
            _transportadoraTbc = _pfjQuery.ResolveTransportadora(_transportadoraTbc, false, _dryRun);

            // The block below runs only when the resolved carrier exists and still carries a party
            // record.
            if (_transportadoraTbc is { TbcPfj: { } })
            {
                try
                {
                    // The snapshot copies the carrier's code, status, transport mode, name and
                    // RNTC into a separate object. It is not attached to the returned value.
                    var _transportadoraSnapshot = new TbcTransportadora
                    {
                        CodigoTransportadora = _transportadoraTbc.CodigoTransportadora,
                        Inativo = _transportadoraTbc.Inativo,
                        LxViaTransporte = _transportadoraTbc.LxViaTransporte,
                        NomeTransportadora = _transportadoraTbc.NomeTransportadora,
                        RntcTransportadora = _transportadoraTbc.RntcTransportadora,
                    };

                    // The party fields are copied one by one into a new TbcPfj. IdBeltaro is
                    // fetched again from the helper instead of being copied.
                    _transportadoraSnapshot.TbcPfj = new TbcPfj
                    {
                        CnpjCpf = _transportadoraTbc.TbcPfj.CnpjCpf,
                        CodigoPfj = _transportadoraTbc.TbcPfj.CodigoPfj,
                        Complemento = _transportadoraTbc.TbcPfj.Complemento,
                        DddCelular = _transportadoraTbc.TbcPfj.DddCelular,
                        DddFixo = _transportadoraTbc.TbcPfj.DddFixo,
                        DdiCelular = _transportadoraTbc.TbcPfj.DdiCelular,
                        DdiFixo = _transportadoraTbc.TbcPfj.DdiFixo,
                        Email = _transportadoraTbc.TbcPfj.Email,
                        FoneCelular = _transportadoraTbc.TbcPfj.FoneCelular,
                        FoneFixo = _transportadoraTbc.TbcPfj.FoneFixo,
                        IdCep = _transportadoraTbc.TbcPfj.IdCep,
                        IdIndicadorFiscalPfj = _transportadoraTbc.TbcPfj.IdIndicadorFiscalPfj,
                        IdMunicipio = _transportadoraTbc.TbcPfj.IdMunicipio,
                        IdPais = _transportadoraTbc.TbcPfj.IdPais,
                        IdRegimeTributario = _transportadoraTbc.TbcPfj.IdRegimeTributario,
                        IdUsuario = _transportadoraTbc.TbcPfj.IdUsuario,
                        IdUf = _transportadoraTbc.TbcPfj.IdUf,
                        IndicaClienteLoja = _transportadoraTbc.TbcPfj.IndicaClienteLoja,
                        IndicaEstrangeiro = _transportadoraTbc.TbcPfj.IndicaEstrangeiro,
                        IndicaFilial = _transportadoraTbc.TbcPfj.IndicaFilial,
                        IndicaFornecedor = _transportadoraTbc.TbcPfj.IndicaFornecedor,
                        IndicaTransportadora = _transportadoraTbc.TbcPfj.IndicaTransportadora,
                        InscricaoSuframa = _transportadoraTbc.TbcPfj.InscricaoSuframa,
                        InscrEstadual = _transportadoraTbc.TbcPfj.InscrEstadual,
                        InscrMunicipal = _transportadoraTbc.TbcPfj.InscrMunicipal,
                        Logradouro = _transportadoraTbc.TbcPfj.Logradouro,
                        Municipio = _transportadoraTbc.TbcPfj.Municipio,
                        NomeFantasiaApelido = _transportadoraTbc.TbcPfj.NomeFantasiaApelido,
                        Numero = _transportadoraTbc.TbcPfj.Numero,
                        Pais = _transportadoraTbc.TbcPfj.Pais,
                        Ramal = _transportadoraTbc.TbcPfj.Ramal,
                        ObsEndereco = _transportadoraTbc.TbcPfj.ObsEndereco,
                        LxPfjFisicaJuridica = _transportadoraTbc.TbcPfj.LxPfjFisicaJuridica,
                        Uf = _transportadoraTbc.TbcPfj.Uf,
                        RazaoSocialNomeCompleto = _transportadoraTbc.TbcPfj.RazaoSocialNomeCompleto,
                        LxTipoLogradouro = _transportadoraTbc.TbcPfj.LxTipoLogradouro,
                        IdAgrupadorRegraPfj = _transportadoraTbc.TbcPfj.IdAgrupadorRegraPfj,
                        Cep = _transportadoraTbc.TbcPfj.Cep,
                        Bairro = _transportadoraTbc.TbcPfj.Bairro,
                        IdBeltaro = _businessHelper.GetIdBeltaro("connBeltaroOperacional", null)
                    };
                }
                catch (Exception ex)
                {
                    // Any exception from the copy, including one from GetIdBeltaro, is turned into
                    // an AppException whose text keeps only the original message.
                    throw new AppException($"Erro ao resolver transportadora no ambiente Operacional. Erro: {ex.Message}");
                }
            }

            // The returned value is the resolved carrier, or null if resolution gave null.
            return _transportadoraTbc;
        }

        // This path is reached only when the command has no carrier at all.
        return null;
    }
}
