/*
 * Creates or updates a party address (TbcPfjEndereco) from an AddPfjEnderecoCommand and, when the
 * address is flagged as principal, makes it the Pfj's only principal address and copies it onto
 * the owning TbcPfj. Handle first passes the incoming entity to
 * ValidaPreenchimentoEnderecoCompletoTBC with its errors suppressed, so that step only fills in
 * missing geographic ids. It then looks for a stored row, either by IdPfjEndereco or by comparing
 * GetHashEndereco fingerprints among the rows of the request's IdBeltaro. A new address gets
 * further id resolution and is added, while a found one is merged field by field from the
 * non-empty incoming values. In this class the injected queries are only used to read, all writes
 * go through NeoXContext, and SetEnderecoPrincipal runs last, after the address has been saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Commands;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Engine.AspNetCore.Middleware.Error;


namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddPfjEnderecoCommandHandler : ICommandHandler<AddPfjEnderecoCommand, TbcPfjEndereco>
    {
        /// <summary>
        /// The only writer here: it is used for the insert and for every save, while the lookup
        /// queries are used only to read.
        /// </summary>
        private NeoXContext _context;
        private readonly IGeoMunicipioQuery _geoMunicipioQuery;
        private readonly IGeoUnidadeFederacaoQuery _geoUnidadeFederacaosQuery;
        private readonly IGeoPaisQuery _geoPaisQuery;
        private readonly IGeoCepQuery _geoCepQuery;
        private readonly IPfjEnderecoQuery _pfjEnderecoQuery;

        public AddPfjEnderecoCommandHandler(NeoXContext context,

                                         IGeoMunicipioQuery geoMunicipioQuery,
                                         IGeoUnidadeFederacaoQuery geoUnidadeFederacaosQuery,
                                         IGeoPaisQuery geoPaisQuery,
                                         IGeoCepQuery geoCepQuery,
                                         IPfjEnderecoQuery pfjEnderecoQuery)
        {
            _context = context;
            _geoMunicipioQuery = geoMunicipioQuery;
            _geoUnidadeFederacaosQuery = geoUnidadeFederacaosQuery;
            _geoPaisQuery = geoPaisQuery;
            _geoCepQuery = geoCepQuery;
            _pfjEnderecoQuery = pfjEnderecoQuery;
        }

        /// <summary>
        /// Returns the saved entity. After an insert this is the incoming object; after an update
        /// it is the stored row with the merged values.
        /// </summary>
        public async Task<TbcPfjEndereco> Handle(AddPfjEnderecoCommand request, CancellationToken cancellationToken = default(CancellationToken))
        {
            #region [validações]

            TbcPfjEndereco pfjendereco = request.Endereco;
            // With validaEndereco false, any exception raised inside is caught and dropped, so
            // this call never rejects the request. Its only effect is the Municipio and Id fields
            // it fills in on the incoming entity before it throws or returns. A null Endereco also
            // ends in that catch, so the null check below is still reached and still throws.
            ValidaPreenchimentoEnderecoCompletoTBC(pfjendereco, validaEndereco: false);

            if (pfjendereco == null)
            {
                throw new AppException("[TBC_PFJ_ENDERECO] não encontrada no contexto de atualização. \n ***Crítica gerada por [ResolvePfjEndereco]***");
            }

            #endregion

            TbcPfjEndereco endereco;
            // A positive IdPfjEndereco names the row directly; zero or less falls back to
            // fingerprint matching. Either branch can yield null, and null leads to the insert
            // path.
            if (pfjendereco.IdPfjEndereco > 0)
            {
                endereco = await _pfjEnderecoQuery.ByIdPfjEndereco(pfjendereco.IdPfjEndereco)
                                               .AsQueryable()
                                               .Include(i => i.TbcPfj)
                                               .FirstOrDefaultAsync(cancellationToken);
            }
            else
            {
                // Computed after validation, so the fingerprint includes whatever ids validation
                // filled in. A stored row matches only if its ids and text fields join to the same
                // string.
                string hash = GetHashEndereco(pfjendereco);

                // Only addresses under the request's IdBeltaro are candidates, and the first one
                // whose fingerprint equals the incoming one is treated as the same address.
                // The fingerprint is computed in memory: no provider can translate GetHashEndereco.
                endereco = (await _pfjEnderecoQuery.ByIdBeltaro(request.IdBeltaro)
                                               .AsQueryable()
                                               .Include(i => i.TbcPfj)
                                               .ToListAsync(cancellationToken)).FirstOrDefault(w => GetHashEndereco(w) == hash);
            }

            // Insert path: the incoming entity is completed and saved as a new row.
            if (endereco == null)
            {
                #region [caso o país esteja nulo]

                // Gives an unnamed principal address a default name. Unnamed non-principal
                // addresses keep an empty name.
                if (string.IsNullOrEmpty(pfjendereco.NomeEndereco) && pfjendereco.IndicaPrincipal)
                {
                    pfjendereco.NomeEndereco = "Endereço Principal";
                }

                // Applies only when no country text is given and Uf is "EX". The address is pinned
                // to the municipality row described as "Exterior", taking its id, name and IdUf;
                // Bairro is forced to "Exterior" and an empty Numero becomes "0".
                if (string.IsNullOrEmpty(pfjendereco.Pais))
                {
                    if (pfjendereco.Uf == "EX")
                    {
                        var municipioExterior = await _geoMunicipioQuery.ByDescMunicipio("Exterior").AsQueryable().FirstOrDefaultAsync(cancellationToken);

                        if (municipioExterior != null)
                        {
                            pfjendereco.Municipio = municipioExterior.DescMunicipio;
                            pfjendereco.IdMunicipio = municipioExterior.IdMunicipio;
                            pfjendereco.Numero = string.IsNullOrEmpty(pfjendereco.Numero) ? "0" : pfjendereco.Numero;
                            pfjendereco.Bairro = "Exterior";
                            pfjendereco.IdUf = municipioExterior.IdUf;
                        }

                        var pais = await _geoPaisQuery.ByDescPais(pfjendereco.Pais).AsQueryable().FirstOrDefaultAsync(cancellationToken);
                        if (pais != null) { pfjendereco.IdPais = pais.IdPais; }
                    }
                }

                #endregion

                #region [consistir código estadual baseado na uf do endereço]
                // When IdUf or IdPais is missing, both are overwritten together from the state row
                // found by its sigla. Pais becomes that country's DescPais, or null when the
                // country row is not found.
                if (!string.IsNullOrEmpty(pfjendereco.Uf))
                {
                    if (!pfjendereco.IdUf.HasValue || !pfjendereco.IdPais.HasValue)
                    {
                        var uf = await _geoUnidadeFederacaosQuery.BySiglaUf(pfjendereco.Uf).AsQueryable().FirstOrDefaultAsync(cancellationToken);

                        if (uf != null)
                        {
                            var pais = await _geoPaisQuery.ById(uf.IdPais).AsQueryable().FirstOrDefaultAsync(cancellationToken);

                            pfjendereco.IdUf = uf.IdUf;
                            pfjendereco.IdPais = uf.IdPais;
                            pfjendereco.Pais = pais?.DescPais;
                        }
                    }
                }
                #endregion

                #region [consistir código estadual baseado no município do endereço]
                // The municipality is looked up by name within IdUf, so this step relies on the Uf
                // step above having run first. Nothing is queried without an IdUf, or when
                // IdMunicipio is already set.
                if (!string.IsNullOrEmpty(pfjendereco.Municipio))
                {
                    if (pfjendereco.IdUf.HasValue)
                    {
                        if (!pfjendereco.IdMunicipio.HasValue)
                        {
                            var mucicipio = await _geoMunicipioQuery.ByDescMunicipio(pfjendereco.Municipio).ByIdUf(pfjendereco.IdUf.Value).AsQueryable().FirstOrDefaultAsync(cancellationToken);

                            if (mucicipio != null)
                            {
                                pfjendereco.IdMunicipio = mucicipio.IdMunicipio;
                            }
                        }
                    }
                }
                #endregion

                // The incoming entity itself is added. That object is what Handle returns, and its
                // id is the one passed to SetEnderecoPrincipal.
                _context.TbcPfjEnderecos.Add(pfjendereco);
                await _context.SaveChangesAsync(cancellationToken);
            }
            else
            {
                #region [validações]

                // In the request, empty strings and null ids mean "keep the stored value".
                // IndicaPrincipal and Inativo are plain flags, so they are always compared and
                // copied. Example: a stored Numero "10" stays "10" when the incoming value is ""
                // and becomes "12" when it is "12"; an incoming IndicaPrincipal of false clears a
                // stored true.
                if (!string.IsNullOrEmpty(pfjendereco.NomeEndereco) && endereco.NomeEndereco != pfjendereco.NomeEndereco
                  || !string.IsNullOrEmpty(pfjendereco.CnpjCpfColetaEntrega) && endereco.CnpjCpfColetaEntrega != pfjendereco.CnpjCpfColetaEntrega
                  || !string.IsNullOrEmpty(pfjendereco.InscrEstadual) && endereco.InscrEstadual != pfjendereco.InscrEstadual
                  || !string.IsNullOrEmpty(pfjendereco.InscrMunicipal) && endereco.InscrMunicipal != pfjendereco.InscrMunicipal
                  || pfjendereco.LxTipoLogradouro != null && endereco.LxTipoLogradouro != pfjendereco.LxTipoLogradouro
                  || !string.IsNullOrEmpty(pfjendereco.Logradouro) && endereco.Logradouro != pfjendereco.Logradouro
                  || !string.IsNullOrEmpty(pfjendereco.Numero) && endereco.Numero != pfjendereco.Numero
                  || !string.IsNullOrEmpty(pfjendereco.Complemento) && endereco.Complemento != pfjendereco.Complemento
                  || !string.IsNullOrEmpty(pfjendereco.Bairro) && endereco.Bairro != pfjendereco.Bairro
                  || pfjendereco.IdMunicipio != null && endereco.IdMunicipio != pfjendereco.IdMunicipio
                  || !string.IsNullOrEmpty(pfjendereco.Municipio) && endereco.Municipio != pfjendereco.Municipio
                  || pfjendereco.IdUf != null && endereco.IdUf != pfjendereco.IdUf
                  || !string.IsNullOrEmpty(pfjendereco.Uf) && endereco.Uf != pfjendereco.Uf
                  || pfjendereco.IdCep != null && endereco.IdCep != pfjendereco.IdCep
                  || !string.IsNullOrEmpty(pfjendereco.Cep) && endereco.Cep != pfjendereco.Cep
                  || pfjendereco.IdPais != null && endereco.IdPais != pfjendereco.IdPais
                  || !string.IsNullOrEmpty(pfjendereco.Pais) && endereco.Pais != pfjendereco.Pais
                  || !string.IsNullOrEmpty(pfjendereco.ObsEndereco) && endereco.ObsEndereco != pfjendereco.ObsEndereco
                  || endereco.IndicaPrincipal != pfjendereco.IndicaPrincipal
                  || endereco.Inativo != pfjendereco.Inativo
                  || pfjendereco.ExIdPfjEndereco != null && endereco.ExIdPfjEndereco != pfjendereco.ExIdPfjEndereco
                  )
                {
                    if (!string.IsNullOrEmpty(pfjendereco.NomeEndereco)) { endereco.NomeEndereco = pfjendereco.NomeEndereco; }
                    if (!string.IsNullOrEmpty(pfjendereco.CnpjCpfColetaEntrega)) { endereco.CnpjCpfColetaEntrega = pfjendereco.CnpjCpfColetaEntrega; }
                    if (!string.IsNullOrEmpty(pfjendereco.InscrEstadual)) { endereco.InscrEstadual = pfjendereco.InscrEstadual; }
                    if (!string.IsNullOrEmpty(pfjendereco.InscrMunicipal)) { endereco.InscrMunicipal = pfjendereco.InscrMunicipal; }
                    if (pfjendereco.LxTipoLogradouro != null) { endereco.LxTipoLogradouro = pfjendereco.LxTipoLogradouro; }
                    if (!string.IsNullOrEmpty(pfjendereco.Logradouro)) { endereco.Logradouro = pfjendereco.Logradouro; }
                    if (!string.IsNullOrEmpty(pfjendereco.Numero)) { endereco.Numero = pfjendereco.Numero; }
                    if (!string.IsNullOrEmpty(pfjendereco.Complemento)) { endereco.Complemento = pfjendereco.Complemento; }
                    if (!string.IsNullOrEmpty(pfjendereco.Bairro)) { endereco.Bairro = pfjendereco.Bairro; }
                    if (pfjendereco.IdMunicipio != null) { endereco.IdMunicipio = pfjendereco.IdMunicipio; }
                    if (!string.IsNullOrEmpty(pfjendereco.Municipio)) { endereco.Municipio = pfjendereco.Municipio; }
                    if (pfjendereco.IdUf != null) { endereco.IdUf = pfjendereco.IdUf; }
                    if (!string.IsNullOrEmpty(pfjendereco.Uf)) { endereco.Uf = pfjendereco.Uf; }
                    if (pfjendereco.IdCep != null) { endereco.IdCep = pfjendereco.IdCep; }
                    if (!string.IsNullOrEmpty(pfjendereco.Cep)) { endereco.Cep = pfjendereco.Cep; }
                    if (pfjendereco.IdPais != null) { endereco.IdPais = pfjendereco.IdPais; }
                    if (!string.IsNullOrEmpty(pfjendereco.Pais)) { endereco.Pais = pfjendereco.Pais; }
                    if (!string.IsNullOrEmpty(pfjendereco.ObsEndereco)) { endereco.ObsEndereco = pfjendereco.ObsEndereco; }
                    endereco.IndicaPrincipal = pfjendereco.IndicaPrincipal;
                    endereco.Inativo = pfjendereco.Inativo;
                    if (pfjendereco.ExIdPfjEndereco != null) { endereco.ExIdPfjEndereco = pfjendereco.ExIdPfjEndereco; }

                }
                #endregion

                // Runs even when the condition above found no difference and nothing was assigned.
                await _context.SaveChangesAsync(cancellationToken);
                // From here on the stored row stands for the address, so the principal step and
                // the return value use its IdPfj and IdPfjEndereco.
                pfjendereco = endereco;
            }

            // IndicaPrincipal is the inserted or merged value at this point. A false flag leaves
            // the Pfj's other addresses untouched.
            if (pfjendereco.IndicaPrincipal)
            {
                SetEnderecoPrincipal(pfjendereco.IdPfj, pfjendereco.IdPfjEndereco);
            }

            return pfjendereco;
        }

        /// <summary>
        /// Normalizes and checks an address in place. Foreign addresses get the Exterior
        /// municipality and ids looked up by sigla and country name; Brazilian ones must carry the
        /// required text fields and then get missing ids from CEP, Uf and Municipio. Every query
        /// here is synchronous. Errors surface as AppException only when validaEndereco is true;
        /// otherwise they are swallowed, and any ids assigned before the failure stay on the
        /// entity.
        /// </summary>
        private void ValidaPreenchimentoEnderecoCompletoTBC(TbcPfjEndereco pfjEndereco, bool validaEndereco)
        {
            try
            {
                // Used only to build the error messages below.
                string tipoEndereco = pfjEndereco.LxTipoEndereco.ToString() + "4";

                #region [validações para endereço de cobrança no exterior]

                // An address counts as foreign when Uf is "EX" or a country other than "Brasil" is
                // named. An empty Pais with any other Uf goes on to the Brazilian rules.
                if (pfjEndereco.Uf == "EX" || (!string.IsNullOrEmpty(pfjEndereco.Pais) && pfjEndereco.Pais != "Brasil"))
                {
                    var municipioExterior = _geoMunicipioQuery.ByDescMunicipio("Exterior").AsQueryable().FirstOrDefault();

                    if (municipioExterior != null)
                    {
                        // Municipio is replaced by the Exterior row's name even when the caller
                        // supplied one.
                        pfjEndereco.Municipio = municipioExterior.DescMunicipio;
                        pfjEndereco.IdMunicipio = municipioExterior.IdMunicipio;
                    }

                    var unidadefederacao = _geoUnidadeFederacaosQuery.BySiglaUf(pfjEndereco.Uf).AsQueryable().FirstOrDefault();

                    if (unidadefederacao != null)
                    {
                        pfjEndereco.IdUf = unidadefederacao.IdUf;
                    }

                    var pais = _geoPaisQuery.ByDescPais(pfjEndereco.Pais).AsQueryable().FirstOrDefault();

                    if (pais != null)
                    {
                        pfjEndereco.IdPais = pais.IdPais;
                    }

                    // Foreign addresses do not need Municipio or Cep. This check runs after the
                    // lookups, so the ids above are already set even when it throws.
                    if (string.IsNullOrEmpty(pfjEndereco.Logradouro) || string.IsNullOrEmpty(pfjEndereco.Numero) || string.IsNullOrEmpty(pfjEndereco.Bairro) || string.IsNullOrEmpty(pfjEndereco.Uf))
                    {
                        throw new AppException("Não foi possível cadastrar/atualizar os dados do " + tipoEndereco + ", pois os mesmos não foram preenchidos. Para Uf igual a EX, é obrigatório informação de Logradouro, Número, Bairro e Uf (EX).");
                    }

                    // Skips the Brazilian required-field checks and id resolution.
                    return;
                }
                #endregion

                #region [validações para endereço de cobrança no brasil]

                // Municipio and Cep are required here, unlike in the foreign branch.
                if (string.IsNullOrEmpty(pfjEndereco.Logradouro) || string.IsNullOrEmpty(pfjEndereco.Numero) || string.IsNullOrEmpty(pfjEndereco.Bairro) || string.IsNullOrEmpty(pfjEndereco.Municipio) || string.IsNullOrEmpty(pfjEndereco.Cep))
                {
                    throw new AppException("Não foi possível cadastrar/atualizar os dados do " + tipoEndereco + ", pois os mesmos não foram preenchidos.");
                }

                #endregion

                #region [consistir código estadual baseado no conjunto País, Uf e Município]

                // Id resolution runs only when at least one of the four ids is missing, and each
                // step below fills only a value that is still empty.
                if (!pfjEndereco.IdMunicipio.HasValue || !pfjEndereco.IdUf.HasValue || !pfjEndereco.IdPais.HasValue || !pfjEndereco.IdCep.HasValue)
                {
                    #region [consistir código estadual baseado no CEP]

                    if (!string.IsNullOrEmpty(pfjEndereco.Cep))
                    {
                        if (!pfjEndereco.IdCep.HasValue)
                        {
                            var eCep = _geoCepQuery.ByCep(pfjEndereco.Cep).AsQueryable().FirstOrDefault();

                            if (eCep != null)
                            {
                                pfjEndereco.IdCep = eCep.IdCep;
                            }
                        }
                    }
                    #endregion

                    #region [consistir código estadual baseado na Uf]

                    // Runs before the municipality step because that lookup needs IdUf. IdUf and
                    // IdPais are set together from the same state row.
                    if (!string.IsNullOrEmpty(pfjEndereco.Uf))
                    {
                        if (!pfjEndereco.IdUf.HasValue || !pfjEndereco.IdPais.HasValue)
                        {
                            var uf = _geoUnidadeFederacaosQuery.BySiglaUf(pfjEndereco.Uf).AsQueryable().FirstOrDefault();

                            if (uf != null)
                            {
                                pfjEndereco.IdUf = uf.IdUf;
                                pfjEndereco.IdPais = uf.IdPais;
                            }
                        }
                    }
                    #endregion

                    #region [consistir código estadual baseado no município]

                    // Without an IdUf from the caller or from the step above, no municipality
                    // lookup happens and the final check below throws.
                    if (!string.IsNullOrEmpty(pfjEndereco.Municipio))
                    {
                        if (pfjEndereco.IdUf.HasValue)
                        {
                            if (!pfjEndereco.IdMunicipio.HasValue)
                            {
                                var municipio = _geoMunicipioQuery.ByDescMunicipio(pfjEndereco.Municipio)
                                                                  .ByIdUf(pfjEndereco.IdUf.Value)
                                                                  .AsQueryable()
                                                                  .FirstOrDefault();
                                if (municipio != null)
                                {
                                    pfjEndereco.IdMunicipio = municipio.IdMunicipio;
                                }
                            }
                        }
                    }
                    #endregion

                    // IdCep is not part of this final check, so an unknown CEP alone does not fail
                    // validation.
                    if (!pfjEndereco.IdMunicipio.HasValue || !pfjEndereco.IdUf.HasValue || !pfjEndereco.IdPais.HasValue)
                    {
                        throw new AppException("O sistema não conseguiu encontrar o Município, Uf e País para o " + tipoEndereco + " informado.");
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                // Only the message is carried into the new AppException; the original exception
                // type and stack trace are not.
                if (validaEndereco)
                {
                    throw new AppException(e.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Builds a plain-text fingerprint by joining LxTipoEndereco and each non-empty field in a
        /// fixed order with no separators. IdPfj, IndicaPrincipal, Inativo and ExIdPfjEndereco are
        /// left out, so two rows that differ only in those compare equal. Example: a Logradouro
        /// "Rua A" followed by a Numero "12" contributes "Rua A12".
        /// </summary>
        private static string GetHashEndereco(TbcPfjEndereco pfjendereco)
        {
            StringBuilder valor = new StringBuilder();

            if (pfjendereco != null)
            {
                valor.Append(
                    pfjendereco.LxTipoEndereco.ToString() +
                    (!string.IsNullOrEmpty(pfjendereco.NomeEndereco) ? pfjendereco.NomeEndereco : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.CnpjCpfColetaEntrega) ? pfjendereco.CnpjCpfColetaEntrega : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.InscrEstadual) ? pfjendereco.InscrEstadual : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.InscrMunicipal) ? pfjendereco.InscrMunicipal : string.Empty) +
                    (pfjendereco.LxTipoLogradouro.HasValue ? pfjendereco.LxTipoLogradouro.ToString() : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.Logradouro) ? pfjendereco.Logradouro : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.Numero) ? pfjendereco.Numero : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.Complemento) ? pfjendereco.Complemento : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.Bairro) ? pfjendereco.Bairro : string.Empty) +
                    (pfjendereco.IdMunicipio.HasValue ? pfjendereco.IdMunicipio.ToString() : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.Municipio) ? pfjendereco.Municipio : string.Empty) +
                    (pfjendereco.IdUf.HasValue ? pfjendereco.IdUf.ToString() : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.Uf) ? pfjendereco.Uf : string.Empty) +
                    (pfjendereco.IdCep.HasValue ? pfjendereco.IdCep.ToString() : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.Cep) ? pfjendereco.Cep : string.Empty) +
                    (pfjendereco.IdPais.HasValue ? pfjendereco.IdPais.ToString() : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.Pais) ? pfjendereco.Pais : string.Empty) +
                    (!string.IsNullOrEmpty(pfjendereco.ObsEndereco) ? pfjendereco.ObsEndereco : string.Empty));
            }

            // Trim affects only the ends of the joined text, not spaces inside or between fields.
            return valor.ToString().Trim();
        }

        /// <summary>
        /// Makes one address the only principal address of a Pfj and copies its location onto the
        /// TbcPfj row.
        /// </summary>
        private void SetEnderecoPrincipal(int idPfj, int idPfjEndereco)
        {
            // Loads every address of the Pfj together with its TbcPfj, so the chosen address can
            // write into the parent row.
            List<TbcPfjEndereco> enderecos = _pfjEnderecoQuery.ByIdPfj(idPfj).AsQueryable().Include(i => i.TbcPfj).ToList();

            if (enderecos != null && enderecos.Count > 0)
            {
                // All flags are cleared first. If idPfjEndereco is not among the loaded rows, the
                // Pfj ends up with no principal address.
                enderecos.ForEach(f => { f.IndicaPrincipal = false; });

                TbcPfjEndereco end = enderecos.FirstOrDefault(w => w.IdPfjEndereco == idPfjEndereco);

                if (end != null)
                {
                    end.IndicaPrincipal = true;
                    // A principal address is forced active even when the request marked it
                    // inactive.
                    end.Inativo = false;
                    // Cep, IdCep and NomeEndereco are not among the fields copied to the TbcPfj.
                    end.TbcPfj.LxTipoLogradouro = end.LxTipoLogradouro;
                    end.TbcPfj.Logradouro = end.Logradouro;
                    end.TbcPfj.Numero = end.Numero;
                    end.TbcPfj.Bairro = end.Bairro;
                    end.TbcPfj.Complemento = end.Complemento;
                    end.TbcPfj.Municipio = end.Municipio;
                    end.TbcPfj.IdMunicipio = end.IdMunicipio;
                    end.TbcPfj.Uf = end.Uf;
                    end.TbcPfj.IdUf = end.IdUf;
                    end.TbcPfj.IdPais = end.IdPais;
                    end.TbcPfj.Pais = end.Pais;
                    end.TbcPfj.ObsEndereco = end.ObsEndereco;
                    end.TbcPfj.InscrEstadual = end.InscrEstadual;
                    end.TbcPfj.InscrMunicipal = end.InscrMunicipal;
                    // DateTime.Now is the server's local time.
                    end.TbcPfj.DataAlteracao = DateTime.Now;
                    _context.Entry(end).State = EntityState.Modified;

                }

                // Every loaded row is marked Modified, so all of its columns are written, not only
                // IndicaPrincipal.
                enderecos.ForEach(endereco => { _context.Entry(endereco).State = EntityState.Modified; });
                // A synchronous save that is separate from the save in Handle, so the address is
                // already stored if this one fails.
                _context.SaveChanges();
            }

        }
    }
}
