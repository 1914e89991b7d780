using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using API.FT;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.CM.MapaComparativo;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Quotation comparison map: the suppliers' proposals for a quotation (table MapasComparativos)
    /// side by side, the best ones marked, and their approval.
    /// </summary>
    public class DominioMapaComparativo : DominioComprasBase
    {
        private const string Tabela = "MapasComparativos";

        /// <summary>
        /// The Cotações screen (DominioAcessoTelasCompras), whose access lets a user approve.
        /// </summary>
        private const uint IdTelaCotacoes = 71065;

        public DominioMapaComparativo(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The map of the quotation, or of the one the purchase order was made from; NotFound when
        /// there is none.
        /// </summary>
        public HttpStatusCode MontaMapaComparativo(TypeChaveBuscaMapa tipoChaveBusca, string chaveBusca, ref ConteudoNet dadosTela)
        {
            RegistroMapaComparativo mapa = Le<RegistroMapaComparativo>(Tabela).FirstOrDefault(m => !string.IsNullOrWhiteSpace(chaveBusca)
                && (tipoChaveBusca == TypeChaveBuscaMapa.OrdemDeCompra ? m.ChaveOrdemCompra.ToString() : m.NroCotacao) == chaveBusca.Trim());
            if (mapa == null)
                return HttpStatusCode.NotFound;

            RegistroPropostaFornecedor melhorPacote = MelhorPacote(mapa);
            uint menorPrazo = mapa.Propostas.Where(p => p.Precos?.Count > 0).Select(p => p.DiasEntrega).DefaultIfEmpty().Min();
            long maiores = 0, escolhidos = 0;
            foreach (ItemNet item in mapa.Itens)
            {
                List<long> totais = Ofertas(mapa, item).Select(o => Total(item, o.Preco)).ToList();
                RegistroPrecoItem melhor = MelhorPreco(mapa, item);
                RegistroPrecoItem escolhido = Ofertas(mapa, item).Select(o => o.Preco).FirstOrDefault(p => p.Aprovado) ?? melhor;
                if (escolhido != null)
                {
                    maiores += totais.Max();
                    escolhidos += Total(item, escolhido);
                }
                item.Valores = mapa.Propostas.Select(p => Valores(item, p, Preco(p, item), melhor)).ToList();
            }

            dadosTela = new ConteudoNet
            {
                NroSolicitacao = mapa.NroSolicitacao,
                NroCotacao = mapa.NroCotacao,
                CodigoCotacao = mapa.CodigoCotacao,
                Requisitante = mapa.Requisitante,
                Comprador = mapa.Comprador,
                Departamento = mapa.Departamento,
                Classificacao = mapa.Classificacao,
                Gerencial = mapa.Gerencial,
                DataNecessidade = mapa.DataNecessidade,
                PropostasAte = mapa.PropostasAte,
                Empresa = mapa.Empresa,
                CNPJ = mapa.CNPJ,
                LocalDeEntrega = mapa.LocalDeEntrega,
                SavingValor = FormataValor(maiores - escolhidos),
                SavingPorcentagem = FormataValor(maiores == 0 ? 0 : (long)Math.Round((maiores - escolhidos) * 10000m / maiores, MidpointRounding.AwayFromZero)),
                ChaveControleHistorico = ChaveControleHistorico(mapa),
                PodeAprovar = PodeAprovar(mapa),
                ParametroEscolha = mapa.ParametroEscolha,
                Itens = mapa.Itens,
                Fornecedores = mapa.Propostas.Select(p => new FornecedorNet
                {
                    Id = p.Id,
                    Nome = p.Nome,
                    MelhorPacote = p == melhorPacote,
                    MenorPrazoEntrega = p.Precos?.Count > 0 && p.DiasEntrega == menorPrazo,
                    CNPJ = p.CNPJ,
                    CidadeUF = p.CidadeUF,
                    ValidadeDaProposta = p.ValidadeDaProposta,
                    Contato = p.Contato,
                    Observacao = p.Observacao,
                    Telefone = p.Telefone,
                    DescontoSobreTotal = FormataValor(p.ValorDesconto),
                    ValorTotalItens = FormataValor(TotalItens(mapa, p)),
                    CondicaoDePagamento = p.CondicaoDePagamento,
                    Frete = FormataValor(p.ValorFrete),
                    PrazoDeEntrega = p.DiasEntrega + " dias"
                }).ToList()
            };
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The column layout the user saved, or every column shown.
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroCamposNET filtroNet)
        {
            filtroNet = LeFiltro<FiltroCamposNET>();
            if (filtroNet == null)
            {
                filtroNet = new FiltroCamposNET();
                foreach (var campo in typeof(FiltroCamposNET).GetProperties())
                    campo.SetValue(filtroNet, true);
            }
            return HttpStatusCode.OK;
        }

        public HttpStatusCode GravaFiltro(ref FiltroCamposNET filtroNet)
        {
            GravaFiltro(filtroNet);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Approves, on each item still open, the offer of the criterion chosen (the best price, the
        /// best package's, the shortest delivery's) or, Personalizado or Nenhum, the offers as sent.
        /// NotFound for an unknown quotation, Conflict when the map changed since the
        /// ChaveControleHistorico was read, Forbidden when the user may not approve.
        /// </summary>
        public HttpStatusCode AprovaCotacao(ref ParametrosAprovacaoCotacao parametrosAprovacaoCotacao)
        {
            string numero = parametrosAprovacaoCotacao.NroCotacao;
            List<RegistroMapaComparativo> mapas = Le<RegistroMapaComparativo>(Tabela);
            RegistroMapaComparativo mapa = mapas.FirstOrDefault(m => m.NroCotacao == numero);
            if (mapa == null)
                return HttpStatusCode.NotFound;
            if (parametrosAprovacaoCotacao.ChaveControleHistorico != ChaveControleHistorico(mapa))
                return HttpStatusCode.Conflict;
            if (!PodeAprovar(mapa))
                return HttpStatusCode.Forbidden;

            TypeParametroEscolha escolha = parametrosAprovacaoCotacao.ParametroEscolha;
            RegistroPropostaFornecedor fornecedor = escolha == TypeParametroEscolha.MelhorPacote ? MelhorPacote(mapa)
                : escolha == TypeParametroEscolha.MenorPrazoEntrega ? mapa.Propostas.Where(p => p.Precos?.Count > 0).OrderBy(p => p.DiasEntrega).FirstOrDefault() : null;
            foreach (ItemNet item in mapa.Itens.Where(i => !i.EstaFechado))
            {
                RegistroPrecoItem aprovado = escolha == TypeParametroEscolha.MelhorPreco ? MelhorPreco(mapa, item) : fornecedor == null ? null : Preco(fornecedor, item);
                foreach ((RegistroPropostaFornecedor proposta, RegistroPrecoItem preco) in Ofertas(mapa, item))
                {
                    if (escolha is TypeParametroEscolha.MelhorPreco or TypeParametroEscolha.MelhorPacote or TypeParametroEscolha.MenorPrazoEntrega)
                        preco.Aprovado = preco == aprovado;
                    else
                        preco.Aprovado = parametrosAprovacaoCotacao.AprovacoesItens?.LastOrDefault(a => a.NumeroItem == item.Numero && a.IdFornecedor == proposta.Id)?.Aprovado ?? preco.Aprovado;
                }
            }
            mapa.ParametroEscolha = escolha;
            BancoDados.Grava(_baseParaRotinas.GetEmpresa(), Tabela, mapas);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The user reaches the Cotações screen and an item is still open.
        /// </summary>
        private bool PodeAprovar(RegistroMapaComparativo mapa)
        {
            return mapa.Itens.Any(i => !i.EstaFechado)
                && _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().VerificaAcesso(ModuloCompras, IdTelaCotacoes) == TypeLock.Nenhum;
        }

        /// <summary>
        /// A digest of the proposals and approvals: it changes whenever the map does.
        /// </summary>
        private static string ChaveControleHistorico(RegistroMapaComparativo mapa)
        {
            string estado = JsonSerializer.Serialize(new { mapa.ParametroEscolha, Propostas = mapa.Propostas.Select(p => new { p.Id, p.ValorDesconto, p.ValorFrete, p.DiasEntrega, p.Precos }) },
                UtilJSON.GetOpcoesDeSerializacao());
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(estado)))[..16];
        }

        private static RegistroPrecoItem Preco(RegistroPropostaFornecedor proposta, ItemNet item)
        {
            return proposta.Precos?.FirstOrDefault(p => p.NumeroItem == item.Numero);
        }

        private static IEnumerable<(RegistroPropostaFornecedor Proposta, RegistroPrecoItem Preco)> Ofertas(RegistroMapaComparativo mapa, ItemNet item)
        {
            return mapa.Propostas.Select(p => (p, Preco(p, item))).Where(o => o.Item2 != null);
        }

        /// <summary>
        /// Quantity times unit price, less the discount on the item.
        /// </summary>
        private static long Total(ItemNet item, RegistroPrecoItem preco)
        {
            return (long)Math.Round(decimal.Parse(item.Quantidade, CultureInfo.InvariantCulture) * preco.PrecoUnitario, MidpointRounding.AwayFromZero) - preco.Desconto;
        }

        /// <summary>
        /// The lowest total offered for the item (the first supplier's on a tie); null without offers.
        /// </summary>
        private static RegistroPrecoItem MelhorPreco(RegistroMapaComparativo mapa, ItemNet item)
        {
            return Ofertas(mapa, item).OrderBy(o => Total(item, o.Preco)).Select(o => o.Preco).FirstOrDefault();
        }

        private static long TotalItens(RegistroMapaComparativo mapa, RegistroPropostaFornecedor proposta)
        {
            return mapa.Itens.Select(i => (Item: i, Preco: Preco(proposta, i))).Where(o => o.Preco != null).Sum(o => Total(o.Item, o.Preco));
        }

        /// <summary>
        /// Of the suppliers that priced every item, the lowest items total less the discount plus the
        /// freight; null when none priced them all.
        /// </summary>
        private static RegistroPropostaFornecedor MelhorPacote(RegistroMapaComparativo mapa)
        {
            return mapa.Propostas.Where(p => mapa.Itens.All(i => Preco(p, i) != null))
                .OrderBy(p => TotalItens(mapa, p) - p.ValorDesconto + p.ValorFrete).FirstOrDefault();
        }

        /// <summary>
        /// The supplier's column of the item; a placeholder when it made no offer for it.
        /// </summary>
        private static ValoresItemNet Valores(ItemNet item, RegistroPropostaFornecedor proposta, RegistroPrecoItem preco, RegistroPrecoItem melhor)
        {
            if (preco == null)
                return new ValoresItemNet { IdFornecedor = proposta.Id, PlaceHolder = true };
            decimal quantidade = decimal.Parse(item.Quantidade, CultureInfo.InvariantCulture);
            return new ValoresItemNet
            {
                IdFornecedor = proposta.Id,
                PrecoUnitario = FormataValor(preco.PrecoUnitario),
                PrecoUnitarioLiquido = FormataValor(quantidade == 0 ? 0 : (long)Math.Round(Total(item, preco) / quantidade, MidpointRounding.AwayFromZero)),
                DescontoTotal = FormataValor(preco.Desconto),
                PrecoTotal = FormataValor(Total(item, preco)),
                Aprovado = preco.Aprovado,
                MelhorPreco = preco == melhor
            };
        }
    }
}
