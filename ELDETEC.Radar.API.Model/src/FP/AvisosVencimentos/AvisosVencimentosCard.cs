/*
 * Flattens the per-category due-date lists of one card into a single Vencimentos shape, then
 * groups that flat list for display. AgruparPorDataETipo calls the ten Obter methods in a fixed
 * order and passes one counter through them by ref, so each item gets a distinct Id. It then keeps
 * the same counter running to number the groups it builds. Dated items are bucketed by calendar
 * day and then by type and description, and items whose Data is DateTime.MinValue are appended
 * afterwards, bucketed by type. TemDados is a separate emptiness check that tolerates null lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model.FP.Afastamentos;

namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    /// <summary>
    /// Every list defaults to an empty list. The Obter methods enumerate the lists with no null
    /// check, so AgruparPorDataETipo needs them non-null, while TemDados accepts null.
    /// </summary>
    public class AvisosVencimentosCard
    {
        public List<AfastamentoCard> Afastamentos { get; set; } = new List<AfastamentoCard>();
        public List<AvisoLegalCard> AvisosLegais { get; set; } = new List<AvisoLegalCard>();
        public List<ContratoTrabalhoCard> ContratosTrabalho { get; set; } = new List<ContratoTrabalhoCard>();
        public List<PagamentoHomologacaoRescisaoCard> PagamentoHomologacaoRescisao { get; set; } = new List<PagamentoHomologacaoRescisaoCard>();
        public List<UltimoDiaTrabalhadoCard> UltimoDiaTrabalhado { get; set; } = new List<UltimoDiaTrabalhadoCard>();
        public List<EstabilidadesCard> Estabilidades { get; set; } = new List<EstabilidadesCard>();
        public List<DependentesCard> Dependentes { get; set; } = new List<DependentesCard>();
        public List<BancoHorasCard> BancosHoras { get; set; } = new List<BancoHorasCard>();
        public List<VigenciaConvencoesColetivasCard> VigenciaConvencoesColetivas { get; set; } = new List<VigenciaConvencoesColetivasCard>();
        public List<AtestadosExamesASOCard> AtestadosExamesASO { get; set; } = new List<AtestadosExamesASOCard>();

        /// <summary>
        /// Returns true as soon as any of the ten lists has an element. A null list counts as empty
        /// through the ?. and ?? false pair, so this never throws on a missing list. With all lists
        /// empty it returns false, and AgruparPorDataETipo would then return an empty list.
        /// </summary>
        public bool TemDados()
        {
            return
                (Afastamentos?.Any() ?? false) ||
                (AvisosLegais?.Any() ?? false) ||
                (ContratosTrabalho?.Any() ?? false) ||
                (PagamentoHomologacaoRescisao?.Any() ?? false) ||
                (UltimoDiaTrabalhado?.Any() ?? false) ||
                (Estabilidades?.Any() ?? false) ||
                (Dependentes?.Any() ?? false) ||
                (BancosHoras?.Any() ?? false) ||
                (VigenciaConvencoesColetivas?.Any() ?? false) ||
                (AtestadosExamesASO?.Any() ?? false);
        }

        /// <summary>
        /// Builds a list of AgrupamentoPorData ordered by day, followed by the undated entries. Ids
        /// come from one sequence: with three afastamentos, two avisos legais and nothing else, the
        /// items get Ids 1 to 5 and the first group gets 6. The counter is local, so a second call
        /// restarts at 1.
        /// </summary>
        public List<AgrupamentoPorData> AgruparPorDataETipo()
        {
            // Used for item Ids through the ref parameters and for group Ids through the lambdas
            // that capture it below.
            int nextId = 1;

            // The call order fixes which Ids each category receives. It also sets the order of
            // items that tie on Empregado inside a group, because OrderBy is stable. It does not
            // change which group an item lands in.
            var vencimentosCompletos = new List<Vencimentos>();
            vencimentosCompletos.AddRange(ObterVencimentosAfastamentos(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosAvisosLegais(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosContratosTrabalho(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosPagamentoHomologacaoRescisao(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosUltimoDiaTrabalhado(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosEstabilidades(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosDependentes(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosBancoHoras(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosVigenciaConvencoesColetivas(ref nextId));
            vencimentosCompletos.AddRange(ObterVencimentosExamesASO(ref nextId));

            // DateTime.MinValue marks an item without a date. This is what an unset DateTime
            // holds, and what PagamentoHomologacaoRescisao yields when both its dates are missing.
            // The test is exact, so a MinValue date with a time of day counts as dated.
            var vencimentosSemData = vencimentosCompletos
                .Where(v => v.Data == DateTime.MinValue)
                .ToList();

            var vencimentosComData = vencimentosCompletos
                .Where(v => v.Data != DateTime.MinValue)
                .ToList();

            // Dated items are grouped by Data.Date, so items on the same day at different times
            // share one entry, and days sort ascending. Within a day, non-Estabilidades items form
            // one group per TipoVencimento and TipoDescricao pair, while Estabilidades items form
            // one group per TipoDescricao, which is the estabilidade name. Both sets are merged
            // and sorted by TipoVencimento, then TipoDescricao. A group takes TemPermissao from
            // its first item only. Items are ordered by Empregado, and null names, such as those
            // on avisos legais, sort first.
            var resultado = new List<AgrupamentoPorData>();

            // Primeiro, agrupa itens com data
            var agrupamentosComData = vencimentosComData
                .GroupBy(v => v.Data.Date)
                .OrderBy(g => g.Key)
                .Select(dataGroup => new AgrupamentoPorData
                {
                    Data = dataGroup.Key,
                    Agrupamentos = dataGroup
                        // Primeiro, processa itens que NÃO são Estabilidades (agrupamento normal por TipoVencimento)
                        .Where(v => !v.TipoVencimento.Contains(TipoAvisoVencimentoCard.Estabilidades.ToString()))
                        .GroupBy(v => new { v.TipoVencimento, v.TipoDescricao })
                        .OrderBy(g => g.Key.TipoVencimento)
                        .ThenBy(g => g.Key.TipoDescricao)
                        .Select(tipoGroup => new AgrupamentoPorTipoDescricao
                        {
                            Id = nextId++,
                            Data = dataGroup.Key,
                            TipoDescricao = tipoGroup.Key.TipoDescricao,
                            TemPermissao = tipoGroup.First().TemPermissao,
                            TipoVencimento = tipoGroup.First().TipoVencimento,
                            Vencimentos = tipoGroup.OrderBy(v => v.Empregado).ToList()
                        })
                        // Depois, processa itens de Estabilidades (um grupo por estabilidade, pela TipoDescricao)
                        .Concat(
                            dataGroup
                                .Where(v => v.TipoVencimento.Contains(TipoAvisoVencimentoCard.Estabilidades.ToString()))
                                .GroupBy(v => v.TipoDescricao)
                                .OrderBy(g => g.Key)
                                .Select(tipoGroup => new AgrupamentoPorTipoDescricao
                                {
                                    Id = nextId++,
                                    Data = dataGroup.Key,
                                    TipoDescricao = tipoGroup.First().TipoDescricao,
                                    TemPermissao = tipoGroup.First().TemPermissao,
                                    TipoVencimento = tipoGroup.First().TipoVencimento,
                                    Vencimentos = tipoGroup.OrderBy(v => v.Empregado).ToList()
                                })
                        )
                        .OrderBy(a => a.TipoVencimento)
                        .ThenBy(a => a.TipoDescricao)
                        .ToList()
                });

            // The query above is deferred and runs here, so group Ids are assigned now, day by day
            // in ascending order. Within a day the non-Estabilidades groups are numbered before
            // the Estabilidades ones. The final sort can then interleave them, so Ids need not
            // ascend in display order.
            resultado.AddRange(agrupamentosComData);

            // Depois, agrupa itens sem data por tipo
            if (vencimentosSemData.Any())
            {
                // Undated items give one AgrupamentoPorData per TipoVencimento, each with Data set
                // to DateTime.MinValue, so the result can hold several such entries. They all come
                // after the dated days and are ordered by type. Each is split by TipoDescricao
                // with no special Estabilidades handling, and their Ids continue after the last
                // dated group.
                var agrupamentoSemData = vencimentosSemData
                    .GroupBy(v => v.TipoVencimento)
                    .OrderBy(g => g.Key)
                    .Select(tipoVencimentoGroup => new AgrupamentoPorData
                    {
                        Data = DateTime.MinValue,
                        Agrupamentos = tipoVencimentoGroup
                            .GroupBy(v => v.TipoDescricao)
                            .OrderBy(g => g.Key)
                            .Select(tipoDescricaoGroup => new AgrupamentoPorTipoDescricao
                            {
                                Id = nextId++,
                                Data = DateTime.MinValue,
                                TipoDescricao = tipoDescricaoGroup.Key,
                                TemPermissao = tipoDescricaoGroup.First().TemPermissao,
                                TipoVencimento = tipoDescricaoGroup.First().TipoVencimento,
                                Vencimentos = tipoDescricaoGroup.OrderBy(v => v.Empregado).ToList()
                            })
                            .ToList()
                    });

                resultado.AddRange(agrupamentoSemData);
            }

            return resultado;
        }

        /// <summary>
        /// Each afastamento becomes one Vencimentos tagged Afastamento and consumes one Id.
        /// TipoDescricao comes from Situacao, which makes it the grouping key alongside the type.
        /// CentroCusto is copied directly, while Filial is reduced to its Nome, which is null when
        /// Filial is null.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosAfastamentos(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var afastamento in Afastamentos)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = afastamento.Data,
                    TipoVencimento = TipoAvisoVencimentoCard.Afastamento.ToString(),
                    Empregado = afastamento.Empregado,
                    IdEmpregado = afastamento.IdEmpregado,
                    Departamento = afastamento.Departamento,
                    CentroCusto = afastamento.CentroCusto,
                    TipoSituacao = afastamento.TipoSituacao,
                    TipoDescricao = afastamento.Situacao,
                    TemPermissao = afastamento.TemPermissao,
                    Filial = afastamento.Filial?.Nome,
                    Codigo = afastamento.Codigo,
                    Descricao = ""
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// Legal notices carry no employee, so Empregado stays null and these items sort first in
        /// their group. The due date is DataPrazo. Descricao is obtained from
        /// AvisoLegalCard.GetDescricaoDetalhada for the notice type, and the type itself is kept in
        /// TipoAvisoLegal.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosAvisosLegais(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var aviso in AvisosLegais)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = aviso.DataPrazo,
                    TipoVencimento = TipoAvisoVencimentoCard.Legais.ToString(),
                    TipoAvisoLegal = aviso.Tipo,
                    TipoDescricao = aviso.TipoDescricao,
                    TemPermissao = aviso.TemPermissao,
                    Descricao = AvisoLegalCard.GetDescricaoDetalhada(aviso.Tipo)
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// Contracts are grouped by their own TipoDescricao. CentroCusto and Filial are reduced to
        /// their Nome, which is null when either is missing.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosContratosTrabalho(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var contrato in ContratosTrabalho)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = contrato.Data,
                    TipoVencimento = TipoAvisoVencimentoCard.ContratoTrabalho.ToString(),
                    Empregado = contrato.Empregado,
                    IdEmpregado = contrato.IdEmpregado,
                    Departamento = contrato.Departamento,
                    CentroCusto = contrato.CentroCusto?.Nome,
                    TipoDescricao = contrato.TipoDescricao,
                    TemPermissao = contrato.TemPermissao,
                    Filial = contrato.Filial?.Nome,
                    Descricao = ""
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// Uses DataRescisao when it is set and not DateTime.MinValue, otherwise DataAvisoPrevio.
        /// If that is null too, the result is MinValue, which sends the item to the undated
        /// buckets. Tela and IdPagamentoHomologacaoRescisao follow the same test, so date, screen
        /// and Id describe the same record. For example, with DataRescisao null and DataAvisoPrevio
        /// set, the item gets that date, Tela "AvisoPrevio" and IdAvisoPrevio. The fixed
        /// TipoDescricao puts all of one day's items into one group.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosPagamentoHomologacaoRescisao(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var pagamento in PagamentoHomologacaoRescisao)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = pagamento.DataRescisao.GetValueOrDefault() != DateTime.MinValue ? pagamento.DataRescisao.Value : pagamento.DataAvisoPrevio.GetValueOrDefault(),
                    TipoVencimento = TipoAvisoVencimentoCard.PagamentoHomologacaoRescisao.ToString(),
                    Empregado = pagamento.Empregado,
                    IdEmpregado = pagamento.IdEmpregado,
                    Departamento = pagamento.Departamento,
                    CentroCusto = pagamento.CentroCusto?.Nome,
                    TipoDescricao = "Pagamento/Homologação Rescisão",
                    TemPermissao = pagamento.TemPermissao,
                    Filial = pagamento.Filial?.Nome,
                    Descricao = "",
                    Tela = pagamento.DataRescisao.GetValueOrDefault() != DateTime.MinValue ? "Rescisao" : "AvisoPrevio",
                    IdPagamentoHomologacaoRescisao = pagamento.DataRescisao.GetValueOrDefault() != DateTime.MinValue ? pagamento.IdRescisao : pagamento.IdAvisoPrevio
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// A fixed TipoDescricao puts every item of this kind on one day into one group. Descricao
        /// is left null here, unlike in most other kinds. The source Id is kept in
        /// IdUltimoDiaTrabalhado.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosUltimoDiaTrabalhado(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var ultimoDia in UltimoDiaTrabalhado)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = ultimoDia.Data,
                    TipoVencimento = TipoAvisoVencimentoCard.UltimoDiaTrabalhado.ToString(),
                    Empregado = ultimoDia.Empregado,
                    IdEmpregado = ultimoDia.IdEmpregado,
                    Departamento = ultimoDia.Departamento,
                    CentroCusto = ultimoDia.CentroCusto?.Nome,
                    TipoDescricao = "Aviso Prévio - Último Dia Trabalhado",
                    TemPermissao = ultimoDia.TemPermissao,
                    Filial = ultimoDia.Filial?.Nome,
                    IdUltimoDiaTrabalhado = ultimoDia.Id
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// TipoDescricao and Descricao both take the estabilidade name, which is the key
        /// AgruparPorDataETipo uses to group these items. CodigoEstabilidade is stored both raw and
        /// as a string in Codigo. IdEmpregado comes from CodigoEmpregado.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosEstabilidades(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var estabilidade in Estabilidades)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = estabilidade.Data,
                    TipoVencimento = TipoAvisoVencimentoCard.Estabilidades.ToString(),
                    Empregado = estabilidade.Empregado,
                    IdEmpregado = estabilidade.CodigoEmpregado,
                    Departamento = estabilidade.Departamento,
                    CentroCusto = estabilidade.CentroCusto?.Nome,
                    TipoDescricao = estabilidade.Estabilidade,
                    TemPermissao = estabilidade.TemPermissao,
                    Filial = estabilidade.Filial?.Nome,
                    Codigo = estabilidade.CodigoEstabilidade.ToString(),
                    Descricao = estabilidade.Estabilidade,
                    CodigoEstabilidade = estabilidade.CodigoEstabilidade
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// TipoDependente fills both TipoDescricao and Descricao, so dependents of the same type on
        /// the same day share a group. IdEmpregado comes from CodigoEmpregado, and CodigoDependente
        /// is stored as a string.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosDependentes(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var dependente in Dependentes)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = dependente.Data,
                    TipoVencimento = TipoAvisoVencimentoCard.Dependentes.ToString(),
                    Empregado = dependente.Empregado,
                    IdEmpregado = dependente.CodigoEmpregado,
                    Departamento = dependente.Departamento,
                    CentroCusto = dependente.CentroCusto?.Nome,
                    TipoDescricao = dependente.TipoDependente,
                    TemPermissao = dependente.TemPermissao,
                    Filial = dependente.Filial?.Nome,
                    CodigoDependente = dependente.CodigoDependente.ToString(),
                    Descricao = dependente.TipoDependente,
                    NomeDependente = dependente.NomeDependente,
                    IdadeDependente = dependente.Idade
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// Banco de horas entries have no employee data. A fixed TipoDescricao puts one day's
        /// entries into a single group, and the clause is identified by CodigoClausulaBH,
        /// IdSindicato and DataClausula.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosBancoHoras(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var bh in BancosHoras)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = bh.Data,
                    TipoVencimento = TipoAvisoVencimentoCard.BancoHoras.ToString(),
                    TipoDescricao = "Banco de Horas",
                    TemPermissao = bh.TemPermissao,
                    CodigoClausulaBH = bh.CodigoClausula,
                    IdSindicato = bh.IdSindicato,
                    Descricao = bh.Descricao,
                    DataClausula = bh.DataClausula
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// These carry only union data and a fixed TipoDescricao, and Descricao stays null.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosVigenciaConvencoesColetivas(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var vcc in VigenciaConvencoesColetivas)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = vcc.Data,
                    TipoVencimento = TipoAvisoVencimentoCard.VigenciaConvencoesColetivas.ToString(),
                    TipoDescricao = "Vigência Convenções Coletivas",
                    TemPermissao = vcc.TemPermissao,
                    NomeSindicato = vcc.NomeSindicato,
                    IdSindicato = vcc.IdSindicato
                });
            }
            return vencimentos;
        }

        /// <summary>
        /// Keeps both IdAso and CodigoAso, the latter in Codigo. Descricao comes from GetDescricao
        /// on the exam's Tipo, while grouping uses TipoDescricao.
        /// </summary>
        private IEnumerable<Vencimentos> ObterVencimentosExamesASO(ref int nextId)
        {
            var vencimentos = new List<Vencimentos>();
            foreach (var exame in AtestadosExamesASO)
            {
                vencimentos.Add(new Vencimentos
                {
                    Id = nextId++,
                    Data = exame.Data,
                    TipoVencimento = TipoAvisoVencimentoCard.AtestadosExamesASO.ToString(),
                    Empregado = exame.Empregado,
                    IdAso = exame.IdAso,
                    Codigo = exame.CodigoAso,
                    IdEmpregado = exame.IdEmpregado,
                    Departamento = exame.Departamento,
                    CentroCusto = exame.CentroCusto?.Nome,
                    TipoDescricao = exame.TipoDescricao,
                    TemPermissao = exame.TemPermissao,
                    Filial = exame.Filial?.Nome,
                    Descricao = exame.Tipo.GetDescricao()
                });
            }
            return vencimentos;
        }
    }
}
