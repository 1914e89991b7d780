/*
 * Serves the lookup screens of the company database. Every Busca method passes Consulta its table
 * name, the text its filter searches and, where needed, a scope predicate. Consulta reads the rows
 * through BancoDados.Le, narrows them, fills the header from the ConfiguracaoConsulta settings
 * when asked and pages the result with Pagina. Every Existe method passes Existe the same table,
 * the code column and scope, and gets back the first row whose code equals the one typed. The only
 * shared state is the routine base, which names the session's company database on each read, so
 * the methods can be called in any order. Pagina is public and static, and the other card domains
 * page their lists with it too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using API.FT;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLConfiguracaoConsulta;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The lookups; each reads its table of the company database (the Model's content rows) through
    /// the one rule of Consulta and Existe.
    /// </summary>
    public class DominioConsultas : DominioCoreBase
    {
        /// <summary>
        /// The routine base passed on here is what GetEmpresa is asked on every read, so each
        /// lookup reads the database of the session's company.
        /// </summary>
        public DominioConsultas(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The rule of every lookup: the rows (of the escopo, when given) whose text holds the filter
        /// (any case), the page NumPagina of QtdItens rows, and the columns of the lookup
        /// (ConfiguracaoConsulta, of the table unless another tipo is named) when IncluirCabecalho.
        /// </summary>
        public List<T> Consulta<T>(string tabela, DadosConsultaFiltro filtro, Func<T, string> texto, DadosConsulta retorno, Func<T, bool> escopo = null, string tipo = null)
        {
            // Rows are read afresh on each call and narrowed in two steps: first the scope, then
            // the filter text. A row whose text is null counts as empty, so it passes only when no
            // filter is typed. Example: the filter "ab" keeps a row whose text is "10 Abc",
            // because the comparison ignores case.
            List<T> linhas = BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela)
                .Where(l => escopo == null || escopo(l))
                .Where(l => string.IsNullOrEmpty(filtro.Filtro) || (texto(l) ?? "").Contains(filtro.Filtro, StringComparison.OrdinalIgnoreCase))
                .ToList();
            // The header is built only on request; otherwise retorno.Cabecalho keeps whatever the
            // caller put there.
            if (filtro.IncluirCabecalho)
            {
                // The settings entry is chosen by tipo when one is given, else by the table name,
                // so lookups that share a table can still have their own columns. With no matching
                // entry the header becomes an empty list rather than null.
                DadosConfiguracaoConsultaTipo consulta = UtilJSON.LeConfiguracao<DadosConfiguracaoConsulta>("ConfiguracaoConsulta").Consultas
                    .FirstOrDefault(c => c.Tipo == (tipo ?? tabela));
                retorno.Cabecalho = (consulta?.Colunas ?? new List<DadosConfiguracaoConsultaColuna>()).Select(c => new DadosConfiguracaoColuna
                {
                    ID = Convert.ToInt32(c.ID),
                    Propriedade = c.Propriedade,
                    Descricao = c.Descricao,
                    Ordenavel = c.Ordenavel
                }).ToList();
            }
            // Paging runs after the filter, so the totals in retorno.Paginacao count the matching
            // rows, not the whole table. retorno.Paginacao must already hold an object, because
            // Pagina writes into it.
            return Pagina(linhas, filtro.NumPagina, filtro.QtdItens, retorno.Paginacao);
        }

        /// <summary>
        /// The paging of every list: page numPagina (from 1) of qtdItens rows (15 when not positive).
        /// </summary>
        public static List<T> Pagina<T>(List<T> linhas, int numPagina, int qtdItens, DadosConsultaPaginacao paginacao)
        {
            // Example: 31 rows with qtdItens 0 use 15 per page. TotalPaginas is (31 + 14) / 15 =
            // 3, page 3 returns the single last row, and TemProxima is false.
            int quantidade = qtdItens > 0 ? qtdItens : 15;
            // Page 0 or a negative page reads as page 1, and PaginaAtual reports the page actually
            // used, not the one asked for.
            int pagina = Math.Max(numPagina, 1);
            paginacao.PaginaAtual = pagina;
            paginacao.TotalItens = linhas.Count;
            // This is ceiling division. An empty list gives 0 pages, and then TemProxima is false
            // even on page 1.
            paginacao.TotalPaginas = (linhas.Count + quantidade - 1) / quantidade;
            paginacao.TemProxima = pagina < paginacao.TotalPaginas;
            // A page past the end returns an empty list, while the totals still describe the whole
            // list.
            return linhas.Skip((pagina - 1) * quantidade).Take(quantidade).ToList();
        }

        /// <summary>
        /// "existe": the row (of the escopo, when given) whose code is the one typed (any case), or null.
        /// </summary>
        public T Existe<T>(string tabela, Func<T, string> codigoLinha, string codigo, Func<T, bool> escopo = null) where T : class
        {
            // The whole code must match, so "10" does not find "100". With several matches the
            // first in table order wins. With none the result is null, which every Existe caller
            // below turns into leaving retorno as the caller sent it.
            return BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela)
                .FirstOrDefault(l => (escopo == null || escopo(l)) && string.Equals(codigoLinha(l), codigo, StringComparison.OrdinalIgnoreCase));
        }

        public void BuscaDadosConsultaVendedores(DadosConsultaFiltro filtro, ref DadosConsultaVendedores retorno)
        {
            // The filter searches code and name joined by a space, so part of either finds the
            // seller.
            retorno.Conteudo = Consulta<DadosConsultaVendedoresConteudo>("Vendedores", filtro, l => l.Codigo + " " + l.Nome, retorno);
        }

        public void ExisteVendedor(string codigo, ref DadosConsultaVendedoresConteudo retorno)
        {
            // When found, retorno is replaced by the row object read from the table; otherwise the
            // caller's object stays.
            retorno = Existe<DadosConsultaVendedoresConteudo>("Vendedores", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaCompradores(DadosConsultaFiltroCompradores filtro, ref DadosConsultaCompradores retorno)
        {
            // The buyers' filter is passed where Consulta takes DadosConsultaFiltro, so only the
            // text, header flag and paging fields it shares with that type are read here.
            retorno.Conteudo = Consulta<DadosConsultaCompradoresConteudo>("Compradores", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteComprador(string codigo, ref DadosConsultaCompradoresConteudo retorno)
        {
            retorno = Existe<DadosConsultaCompradoresConteudo>("Compradores", l => l.Codigo, codigo) ?? retorno;
        }

        /// <summary>
        /// The accounts of one kind (under the base account numeroContaBase, when not 0).
        /// </summary>
        public void BuscaDadosConsultaContas(DadosConsultaFiltro filtro, ref DadosConsultaContas retorno, ETipoConta tipoConta, uint numeroContaBase = 0)
        {
            // The search covers code, name, trade name and CNPJ/CPF. The scope keeps accounts of
            // the kind DoTipo accepts and, when numeroContaBase is not 0, only those under that
            // base account. The RegistroConta list is returned typed as
            // DadosConsultaContasConteudo and holds the same row objects.
            retorno.Conteudo = Consulta<RegistroConta>("Contas", filtro, l => l.Codigo + " " + l.Nome + " " + l.Fantasia + " " + l.CnpjCpf, retorno,
                l => DoTipo(l, tipoConta) && (numeroContaBase == 0 || l.ContaBase == numeroContaBase)).ToList<DadosConsultaContasConteudo>();
        }

        public void ExisteConta(string codigo, ref DadosConsultaContasConteudo retorno, ETipoConta tipoConta, uint numeroContaBase = 0)
        {
            // The same scope as the search applies, so the code of an account of another kind, or
            // under another base, is reported as not found.
            retorno = Existe<RegistroConta>("Contas", l => l.Codigo, codigo,
                l => DoTipo(l, tipoConta) && (numeroContaBase == 0 || l.ContaBase == numeroContaBase)) ?? retorno;
        }

        /// <summary>
        /// The numbers of the base accounts of a kind: one row per number, the first account under it.
        /// </summary>
        public void BuscaDadosConsultaContasBase(DadosConsultaFiltro filtro, ref DadosConsultaContasBase retorno, ETipoConta tipoConta)
        {
            // Read once up front, so that the scope below can find, for each ContaBase, the first
            // account of the kind in table order.
            List<RegistroConta> contas = BancoDados.Le<RegistroConta>(_baseParaRotinas.GetEmpresa(), "Contas");
            // The scope keeps an account only when it is that first one, so each base number
            // appears once, and accounts with ContaBase 0 are dropped. Example: IDs 5 and 7 both
            // under base 10, plus ID 9 under base 0, give the single row 10, taken from ID 5. The
            // filter searches the base number as text, and the result is the list of those
            // numbers.
            retorno.Conteudo = Consulta<RegistroConta>("Contas", filtro, l => l.ContaBase.ToString(), retorno,
                l => l.TipoConta == tipoConta && l.ContaBase != 0 && contas.First(c => c.TipoConta == tipoConta && c.ContaBase == l.ContaBase).ID == l.ID)
                .Select(l => l.ContaBase).ToList();
        }

        /// <summary>
        /// A client-supplier account is both a client and a supplier; the client-supplier lookup takes
        /// all three kinds.
        /// </summary>
        private static bool DoTipo(RegistroConta conta, ETipoConta tipoConta)
        {
            // Example: a ClienteFornecedor lookup takes Cliente, Fornecedor and ClienteFornecedor
            // accounts alike.
            if (tipoConta == ETipoConta.ClienteFornecedor)
                return conta.TipoConta is ETipoConta.Cliente or ETipoConta.Fornecedor or ETipoConta.ClienteFornecedor;
            // A Cliente or Fornecedor lookup also takes ClienteFornecedor accounts; any other kind
            // takes only accounts of exactly that kind.
            return conta.TipoConta == tipoConta || (conta.TipoConta == ETipoConta.ClienteFornecedor && tipoConta is ETipoConta.Cliente or ETipoConta.Fornecedor);
        }

        public void BuscaDadosConsultaCategorias(DadosConsultaFiltro filtro, ref DadosConsultaCategorias retorno, uint numeroCategoria)
        {
            // Categories of every category table share the table Categorias; the scope keeps the
            // rows whose Tabela equals numeroCategoria.
            retorno.Conteudo = Consulta<DadosConsultaCategoriasConteudo>("Categorias", filtro, l => l.Codigo + " " + l.Descricao, retorno, l => l.Tabela == numeroCategoria);
        }

        public void ExisteCategoria(string codigo, ref DadosConsultaCategoriasConteudo retorno, uint numeroCategoria)
        {
            // The same Tabela scope applies, so a code that exists only in another category table
            // is not found.
            retorno = Existe<DadosConsultaCategoriasConteudo>("Categorias", l => l.Codigo, codigo, l => l.Tabela == numeroCategoria) ?? retorno;
        }

        public void BuscaDadosConsultaInformacoesComplementares(DadosConsultaFiltro filtro, ref DadosConsultaCategorias retorno, uint ponteiroInfoExtra)
        {
            // These rows reuse the category row type; the scope compares Tabela with the
            // extra-information pointer.
            retorno.Conteudo = Consulta<DadosConsultaCategoriasConteudo>("InformacoesComplementares", filtro, l => l.Codigo + " " + l.Descricao, retorno, l => l.Tabela == ponteiroInfoExtra);
        }

        public void ExisteInformacaoComplementar(string codigo, ref DadosConsultaCategoriasConteudo retorno, uint ponteiroInfoExtra)
        {
            retorno = Existe<DadosConsultaCategoriasConteudo>("InformacoesComplementares", l => l.Codigo, codigo, l => l.Tabela == ponteiroInfoExtra) ?? retorno;
        }

        public void BuscaDadosConsultaTabelasPrecos(DadosConsultaFiltro filtro, ref DadosConsultaTabelasPrecos retorno, ETipoTabelaPrecos tipoTabelaPrecos)
        {
            // Only price tables of the type asked for are searched, by code and name, and they are
            // returned as their content type, holding the same objects.
            retorno.Conteudo = Consulta<RegistroTabelaPreco>("TabelasPrecos", filtro, l => l.Codigo + " " + l.Nome, retorno, l => l.TipoTabela == tipoTabelaPrecos)
                .ToList<DadosConsultaTabelasPrecosConteudo>();
        }

        public void ExisteTabelaPreco(string codigo, ref DadosConsultaTabelasPrecosConteudo retorno, ETipoTabelaPrecos tipoTabelaPrecos)
        {
            // The type scope applies here as well, so the same code in a price table of another
            // type is not found.
            retorno = Existe<RegistroTabelaPreco>("TabelasPrecos", l => l.Codigo, codigo, l => l.TipoTabela == tipoTabelaPrecos) ?? retorno;
        }

        /// <summary>
        /// The branches of table Filiais, whole tree.
        /// </summary>
        public void BuscaDadosConsultaFiliais(DadosConsultaFiltro filtro, ref DadosConsultaFiliais retorno)
        {
            // Each branch row is mapped to a new object carrying only ID, code and description.
            retorno.Conteudo = Consulta<RegistroFilial>("Filiais", filtro, l => l.Codigo + " " + l.Descricao, retorno).Select(ConteudoFilial).ToList();
        }

        public void ExisteFilial(string codigo, ref DadosConsultaFiliaisConteudo retorno)
        {
            // Unlike the other Existe methods, this one copies a found branch into a new object
            // through ConteudoFilial.
            RegistroFilial filial = Existe<RegistroFilial>("Filiais", l => l.Codigo, codigo);
            // A null result leaves retorno as the caller sent it.
            if (filial != null)
                retorno = ConteudoFilial(filial);
        }

        private static DadosConsultaFiliaisConteudo ConteudoFilial(RegistroFilial filial)
        {
            // Id is narrowed to int by a cast.
            return new DadosConsultaFiliaisConteudo { ID = (int)filial.Id, Codigo = filial.Codigo, Descricao = filial.Descricao };
        }

        /// <summary>
        /// The service items, or (classe) the service classes.
        /// </summary>
        public void BuscaDadosConsultaServicos(DadosConsultaFiltro filtro, ref DadosConsultaServicos retorno, bool classe)
        {
            // classe picks the class rows (Titulo) or the items (Analitico). The search covers
            // code, name and classification, so typing a classification prefix lists everything
            // whose classification holds it.
            TipoCadastroProdutoServico cadastro = classe ? TipoCadastroProdutoServico.Titulo : TipoCadastroProdutoServico.Analitico;
            retorno.Conteudo = Consulta<RegistroServico>("Servicos", filtro, l => l.Codigo + " " + l.Nome + " " + l.Classificacao, retorno, l => l.Cadastro == cadastro)
                .ToList<DadosConsultaServicosConteudo>();
        }

        public void ExisteServico(string codigo, ref DadosConsultaServicosConteudo retorno)
        {
            // No cadastro scope is given here, so a code matches an item or a class alike.
            retorno = Existe<RegistroServico>("Servicos", l => l.Codigo, codigo) ?? retorno;
        }

        /// <summary>
        /// The product items, or (classe) the product classes.
        /// </summary>
        public void BuscaDadosConsultaProdutos(DadosConsultaFiltro filtro, ref DadosConsultaProdutos retorno, bool classe)
        {
            // Same choice as for services: Titulo rows for classes, Analitico rows for items.
            TipoCadastroProdutoServico cadastro = classe ? TipoCadastroProdutoServico.Titulo : TipoCadastroProdutoServico.Analitico;
            retorno.Conteudo = Consulta<RegistroProduto>("Produtos", filtro, l => l.Codigo + " " + l.Nome + " " + l.Classificacao, retorno, l => l.Cadastro == cadastro)
                .ToList<DadosConsultaProdutosConteudo>();
        }

        public void ExisteProduto(string codigo, ref DadosConsultaProdutosConteudo retorno)
        {
            // Without a scope, product items and product classes both match the code.
            retorno = Existe<RegistroProduto>("Produtos", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaItensGrade(DadosConsultaFiltro filtro, ref DadosConsultaItensGrade retorno, uint idGrade)
        {
            // Only items of the grid idGrade are listed.
            retorno.Conteudo = Consulta<RegistroItemGrade>("ItensGrade", filtro, l => l.Codigo + " " + l.Descricao, retorno, l => l.Grade == idGrade)
                .ToList<DadosConsultaItensGradeConteudo>();
        }

        public void ExisteItemGrade(string codigo, ref DadosConsultaItensGradeConteudo retorno, uint idGrade)
        {
            // A code that belongs to an item of another grid is not found.
            retorno = Existe<RegistroItemGrade>("ItensGrade", l => l.Codigo, codigo, l => l.Grade == idGrade) ?? retorno;
        }

        /// <summary>
        /// The users; table UsuariosContatos also holds their contacts.
        /// </summary>
        public void BuscaDadosConsultaUsuarios(DadosConsultaFiltro filtro, ref DadosConsultaUsuarios retorno)
        {
            // Rows come from UsuariosContatos, but the header columns come from the Usuarios
            // settings entry, through tipo.
            retorno.Conteudo = Consulta<DadosConsultaUsuarioConteudo>("UsuariosContatos", filtro, l => l.Codigo + " " + l.Nome + " " + l.Apelido, retorno, tipo: "Usuarios");
        }

        public void ExisteUsuario(string codigo, ref DadosConsultaUsuarioConteudo retorno)
        {
            // No scope is given, so any row of UsuariosContatos with the code matches.
            retorno = Existe<DadosConsultaUsuarioConteudo>("UsuariosContatos", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaUsuariosComContatos(DadosConsultaFiltro filtro, ref DadosConsultaUsuarioContato retorno)
        {
            // With no tipo, the header columns come from the UsuariosContatos settings entry,
            // unlike the users-only lookup.
            retorno.Conteudo = Consulta<DadosConsultaUsuarioContatoConteudo>("UsuariosContatos", filtro, l => l.Codigo + " " + l.Nome + " " + l.Apelido, retorno);
        }

        public void BuscaDadosConsultaEstados(DadosConsultaFiltro filtro, ref DadosConsultaEstados retorno)
        {
            // The filter searches the UF only.
            retorno.Conteudo = Consulta<DadosConsultaEstadoConteudo>("Estados", filtro, l => l.UF, retorno);
        }

        public void ExisteEstado(string codigo, ref DadosConsultaEstadoConteudo retorno)
        {
            // The typed code is compared with the UF, ignoring case.
            retorno = Existe<DadosConsultaEstadoConteudo>("Estados", l => l.UF, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaDepartamentos(DadosConsultaFiltro filtro, ref DadosConsultaDepartamentos retorno)
        {
            // The search covers code and description; the header comes from the Departamentos
            // settings entry.
            retorno.Conteudo = Consulta<DadosConsultaDepartamentosConteudo>("Departamentos", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteDepartamento(string codigo, ref DadosConsultaDepartamentosConteudo retorno)
        {
            retorno = Existe<DadosConsultaDepartamentosConteudo>("Departamentos", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaDepartamentosRH(DadosConsultaFiltro filtro, ref DadosConsultaDepartamentosRH retorno)
        {
            // The search covers code, classification and description, so part of a classification
            // finds the department.
            retorno.Conteudo = Consulta<DadosConsultaDepartamentosRHConteudo>("DepartamentosRH", filtro, l => l.Codigo + " " + l.Classificacao + " " + l.Descricao, retorno);
        }

        public void ExisteDepartamentoRH(string codigo, ref DadosConsultaDepartamentosRHConteudo retorno)
        {
            retorno = Existe<DadosConsultaDepartamentosRHConteudo>("DepartamentosRH", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaCentrosCustos(DadosConsultaFiltro filtro, ref DadosConsultaCentroCusto retorno)
        {
            // The search covers code, classification and name.
            retorno.Conteudo = Consulta<DadosConsultaCentroCustoConteudo>("CentrosCustos", filtro, l => l.Codigo + " " + l.Classificacao + " " + l.Nome, retorno);
        }

        public void ExisteCentrosCustos(string codigo, ref DadosConsultaCentroCustoConteudo retorno)
        {
            retorno = Existe<DadosConsultaCentroCustoConteudo>("CentrosCustos", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaRequisitantes(DadosConsultaFiltro filtro, ref DadosConsultaRequisitantes retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaRequisitantesConteudo>("Requisitantes", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteRequisitante(string codigo, ref DadosConsultaRequisitantesConteudo retorno)
        {
            retorno = Existe<DadosConsultaRequisitantesConteudo>("Requisitantes", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaHistoricos(DadosConsultaFiltro filtro, ref DadosConsultaHistoricos retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaHistoricoConteudo>("Historicos", filtro, l => l.Codigo + " " + l.Nome, retorno);
        }

        public void ExisteHistorico(string codigo, ref DadosConsultaHistoricoConteudo retorno)
        {
            retorno = Existe<DadosConsultaHistoricoConteudo>("Historicos", l => l.Codigo, codigo) ?? retorno;
        }

        /// <summary>
        /// The operation natures, or (situacaoServico) the service situations, of the module (Nenhum:
        /// of any module).
        /// </summary>
        public void BuscaDadosConsultaNatureza(DadosConsultaFiltro filtro, ref DadosConsultaNaturezas retorno, bool situacaoServico, EModulosFiltroNaturezaOperacao modulo)
        {
            // Both the search and the check use DaNatureza, so a nature the lookup would not list
            // is also not found by its code.
            retorno.Conteudo = Consulta<DadosConsultaNaturezasConteudo>("Naturezas", filtro, l => l.Codigo + " " + l.Descricao, retorno, l => DaNatureza(l, situacaoServico, modulo));
        }

        public void ExisteNatureza(string codigo, ref DadosConsultaNaturezasConteudo retorno, bool situacaoServico, EModulosFiltroNaturezaOperacao modulo)
        {
            retorno = Existe<DadosConsultaNaturezasConteudo>("Naturezas", l => l.Codigo, codigo, l => DaNatureza(l, situacaoServico, modulo)) ?? retorno;
        }

        private static bool DaNatureza(DadosConsultaNaturezasConteudo natureza, bool situacaoServico, EModulosFiltroNaturezaOperacao modulo)
        {
            // Modulos is a bit set, and a row passes when it shares a bit with the module asked
            // for. Example: Modulos 5 with a module of value 4 gives 5 & 4 = 4, so the row is
            // kept; a module of value 2 gives 0 and drops it. Nenhum skips the module test, but
            // SituacaoServico must always equal the flag.
            return natureza.SituacaoServico == situacaoServico && (modulo == EModulosFiltroNaturezaOperacao.Nenhum || (natureza.Modulos & (int)modulo) != 0);
        }

        public void BuscaDadosConsultaDocumentos(DadosConsultaFiltro filtro, ref DadosConsultaDocumentos retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaDocumentoConteudo>("Documentos", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteDocumento(string codigo, ref DadosConsultaDocumentoConteudo retorno)
        {
            retorno = Existe<DadosConsultaDocumentoConteudo>("Documentos", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaDocumentosSerie(DadosConsultaFiltro filtro, ref DadosConsultaDocumentos retorno)
        {
            // Series documents use the same row type as Documentos but their own table and header
            // entry.
            retorno.Conteudo = Consulta<DadosConsultaDocumentoConteudo>("DocumentosSerie", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteDocumentoSerie(string codigo, ref DadosConsultaDocumentoConteudo retorno)
        {
            retorno = Existe<DadosConsultaDocumentoConteudo>("DocumentosSerie", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaDocumentosMT(DadosConsultaFiltro filtro, ref DadosConsultaDocumentosMT retorno)
        {
            // The search covers code and name.
            retorno.Conteudo = Consulta<DadosConsultaDocumentoMTConteudo>("DocumentosMT", filtro, l => l.Codigo + " " + l.Nome, retorno);
        }

        public void ExisteDocumentoMT(string codigo, ref DadosConsultaDocumentoMTConteudo retorno)
        {
            retorno = Existe<DadosConsultaDocumentoMTConteudo>("DocumentosMT", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaFuncionario(DadosConsultaFiltro filtro, ref DadosConsultaFuncionario retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaFuncionarioConteudo>("Funcionarios", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteFuncionario(string codigo, ref DadosConsultaFuncionarioConteudo retorno)
        {
            retorno = Existe<DadosConsultaFuncionarioConteudo>("Funcionarios", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaRecursos(DadosConsultaFiltro filtro, ref DadosConsultaRecursos retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaRecursosConteudo>("Recursos", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteRecurso(string codigo, ref DadosConsultaRecursosConteudo retorno)
        {
            retorno = Existe<DadosConsultaRecursosConteudo>("Recursos", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaTipoRecurso(DadosConsultaFiltro filtro, ref DadosConsultaTipoRecurso retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaTipoRecursoConteudo>("TiposRecursos", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteTipoRecurso(string codigo, ref DadosConsultaTipoRecursoConteudo retorno)
        {
            retorno = Existe<DadosConsultaTipoRecursoConteudo>("TiposRecursos", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaFluxosAcompanhamentoPedido(DadosConsultaFiltro filtro, ref DadosConsultaFluxosAcompanhamentoPedido retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaFluxosAcompanhamentoPedidoConteudo>("FluxosAcompanhamentoPedido", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteFluxosAcompanhamentoPedido(string codigo, ref DadosConsultaFluxosAcompanhamentoPedidoConteudo retorno)
        {
            retorno = Existe<DadosConsultaFluxosAcompanhamentoPedidoConteudo>("FluxosAcompanhamentoPedido", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaProcessosAcompanhamentoPedido(DadosConsultaFiltro filtro, ref DadosConsultaProcessosAcompanhamentoPedido retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaProcessosAcompanhamentoPedidoConteudo>("ProcessosAcompanhamentoPedido", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteProcessosAcompanhamentoPedido(string codigo, ref DadosConsultaProcessosAcompanhamentoPedidoConteudo retorno)
        {
            retorno = Existe<DadosConsultaProcessosAcompanhamentoPedidoConteudo>("ProcessosAcompanhamentoPedido", l => l.Codigo, codigo) ?? retorno;
        }

        /// <summary>
        /// The GED document types (table TiposDocumento).
        /// </summary>
        public void BuscaDadosConsultaTipoDocumento(DadosConsultaFiltro filtro, ref DadosConsultaTipoDocumento retorno)
        {
            // The search covers code and name.
            retorno.Conteudo = Consulta<DadosConsultaTipoDocumentoConteudo>("TiposDocumento", filtro, l => l.Codigo + " " + l.Nome, retorno);
        }

        public void ExisteTipoDocumento(string codigo, ref DadosConsultaTipoDocumentoConteudo retorno)
        {
            retorno = Existe<DadosConsultaTipoDocumentoConteudo>("TiposDocumento", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaLocalArquivamento(DadosConsultaFiltro filtro, ref DadosConsultaLocalArquivamento retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaLocalArquivamentoConteudo>("LocaisArquivamento", filtro, l => l.Codigo + " " + l.Nome, retorno);
        }

        public void ExisteLocalArquivamento(string codigo, ref DadosConsultaLocalArquivamentoConteudo retorno)
        {
            retorno = Existe<DadosConsultaLocalArquivamentoConteudo>("LocaisArquivamento", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaProcessos(DadosConsultaFiltro filtro, ref DadosConsultaProcessos retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaProcessosConteudo>("Processos", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteProcesso(string codigo, ref DadosConsultaProcessosConteudo retorno)
        {
            retorno = Existe<DadosConsultaProcessosConteudo>("Processos", l => l.Codigo, codigo) ?? retorno;
        }

        public void BuscaDadosConsultaSecoesProducao(DadosConsultaFiltro filtro, ref DadosConsultaSecoesProducao retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaSecoesProducaoConteudo>("SecoesProducao", filtro, l => l.Codigo + " " + l.Descricao, retorno);
        }

        public void ExisteSecaoProducao(string codigo, ref DadosConsultaSecoesProducaoConteudo retorno)
        {
            retorno = Existe<DadosConsultaSecoesProducaoConteudo>("SecoesProducao", l => l.Codigo, codigo) ?? retorno;
        }

        /// <summary>
        /// The maintenance technicians.
        /// </summary>
        public void BuscaDadosConsultaTecnico(DadosConsultaFiltro filtro, ref DadosConsultaTecnico retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaTecnicoConteudo>("Tecnicos", filtro, l => l.Codigo + " " + l.Nome, retorno);
        }

        public void ExisteTecnico(string codigo, ref DadosConsultaTecnicoConteudo retorno)
        {
            retorno = Existe<DadosConsultaTecnicoConteudo>("Tecnicos", l => l.Codigo, codigo) ?? retorno;
        }

        /// <summary>
        /// The maintenance disciplines.
        /// </summary>
        public void BuscaDadosConsultaDisciplina(DadosConsultaFiltro filtro, ref DadosConsultaDisciplina retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaDisciplinaConteudo>("Disciplinas", filtro, l => l.Codigo + " " + l.Nome, retorno);
        }

        public void ExisteDisciplina(string codigo, ref DadosConsultaDisciplinaConteudo retorno)
        {
            retorno = Existe<DadosConsultaDisciplinaConteudo>("Disciplinas", l => l.Codigo, codigo) ?? retorno;
        }

        /// <summary>
        /// When the data mining of the type last ran (table StatusMinerador), "" when it never ran.
        /// </summary>
        public string BuscaStatusMinerador(uint tipo)
        {
            // The first row of the mining type is taken. The result is "" both when there is no
            // such row and when its UltimaExecucao is null.
            return BancoDados.Le<RegistroMineracao>(_baseParaRotinas.GetEmpresa(), "StatusMinerador").FirstOrDefault(m => m.Tipo == tipo)?.UltimaExecucao ?? "";
        }

        /// <summary>
        /// The bank accounts (table ContasBancarias).
        /// </summary>
        public void BuscaDadosConsultaContasBancarias(DadosConsultaFiltro filtro, ref DadosConsultaContasBancarias retorno)
        {
            // Bank accounts and banks share the row type; each picks its header by its own table
            // name.
            retorno.Conteudo = Consulta<DadosConsultaContasBancariasConteudo>("ContasBancarias", filtro, c => c.Codigo + " " + c.Nome + " " + c.Fantasia, retorno);
        }

        /// <summary>
        /// The banks (table Bancos), whose Classificacao is above that of their accounts.
        /// </summary>
        public void BuscaDadosConsultaBancos(DadosConsultaFiltro filtro, ref DadosConsultaContasBancarias retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaContasBancariasConteudo>("Bancos", filtro, c => c.Codigo + " " + c.Nome + " " + c.Fantasia, retorno);
        }

        /// <summary>
        /// The due-date kinds and sub-types a user may choose to consider (table ConsiderarVencimentos).
        /// </summary>
        public void BuscaDadosConsultaConsiderarVencimentos(DadosConsultaFiltro filtro, ref DadosConsultaConsiderarVencimentos retorno)
        {
            // The ID is part of the search text, so typing an ID number also finds the row.
            retorno.Conteudo = Consulta<DadosConsultaConsiderarVencimentosConteudo>("ConsiderarVencimentos", filtro, l => l.ID + " " + l.Nome + " " + l.Tipo, retorno);
        }

        public void ExisteConsiderarVencimentos(string nome, ref DadosConsultaConsiderarVencimentosConteudo retorno)
        {
            // Matched by Nome, not by a code, ignoring case.
            retorno = Existe<DadosConsultaConsiderarVencimentosConteudo>("ConsiderarVencimentos", l => l.Nome, nome) ?? retorno;
        }

        //ESSA ROTINA EXISTE PARA CORRIGIR UM PROBLEMA DE MAPEAMENTO ENTRE O TIPO DE CONTA ANTERIOR(ETipoConta)
        //E O TIPO DE CONTA ATUAL(SREPRE::ETipoConta)
        TipoCta GetEnumTipoConta(Model.ETipoConta eTipoConta)
        {
            // Maps each listed Model kind to the TipoCta kind of the same name, except
            // xTpPatrimonioLiquido, which maps to xTpPassivoPatrimonioLiquido. Any kind not listed
            // maps to xTpNulo.
            switch (eTipoConta)
            {
                case Model.ETipoConta.xTpAtivoCirculante:
                    return TipoCta.xTpAtivoCirculante;
                case Model.ETipoConta.xTpAtivoPermanente:
                    return TipoCta.xTpAtivoPermanente;
                case Model.ETipoConta.xTpCustos:
                    return TipoCta.xTpCustos;
                case Model.ETipoConta.xTpDespesas:
                    return TipoCta.xTpDespesas;
                case Model.ETipoConta.xTpPatrimonioLiquido:
                    return TipoCta.xTpPassivoPatrimonioLiquido;
                case Model.ETipoConta.xTpPassivoCirculante:
                    return TipoCta.xTpPassivoCirculante;
                case Model.ETipoConta.xTpPassivoExigivelLongoPrazo:
                    return TipoCta.xTpPassivoExigivelLongoPrazo;
                case Model.ETipoConta.xTpRealizavelLongoPrazo:
                    return TipoCta.xTpRealizavelLongoPrazo;
                case Model.ETipoConta.xTpReceitas:
                    return TipoCta.xTpReceitas;
                case Model.ETipoConta.xTpReceitasDespesasFinanceiras:
                    return TipoCta.xTpReceitasDespesasFinanceiras;
                case Model.ETipoConta.xTpResultadoAposImposto:
                    return TipoCta.xTpResultadoAposImposto;
                default:
                    return TipoCta.xTpNulo;
            }
        }
    }
}
