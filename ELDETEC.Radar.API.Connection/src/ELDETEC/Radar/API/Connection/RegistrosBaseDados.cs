using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.DF.Duimp;
using ELDETEC.Radar.API.Model.GD.DocumentosDigitais;

namespace ELDETEC.Radar.API.Connection
{
    // Rows of the company database tables that no record type of this project or of the Model describes.

    /// <summary>
    /// Table Empresa: the one company of the database. Modulos is the mask of the licensed modules.
    /// </summary>
    public class RegistroEmpresa
    {
        public uint ID;
        public string RazaoSocial;
        public string Versao;
        public uint CodigoCliente;
        public uint Modulos;
        public bool BaseDemo;
    }

    /// <summary>
    /// Table Usuarios. VersaoReleaseNotes is the last version whose release notes the user saw.
    /// </summary>
    public class RegistroUsuario
    {
        public uint Ponteiro;
        public string Apelido;
        public string Senha;
        public bool Supervisor;
        public string UsuarioWindows;
        public string VersaoReleaseNotes;
    }

    /// <summary>
    /// Table Permissoes: a screen, card or menu ID the user may open (supervisors may open all).
    /// </summary>
    public class RegistroPermissao
    {
        public uint Usuario;
        public uint Permissao;
    }

    /// <summary>
    /// Table FiltrosGravados: a card's filter, saved as JSON per user and card.
    /// </summary>
    public class RegistroFiltroGravado
    {
        public uint Usuario;
        public string Card;
        public string Json;
    }

    /// <summary>
    /// Table Filiais: the branch tree (Pai 0 for a root); Ativa says whether the user works with it.
    /// </summary>
    public class RegistroFilial
    {
        public uint Id;
        public string Codigo;
        public string Descricao;
        public uint Pai;
        public bool Ativa;
    }

    /// <summary>
    /// Table StatusMinerador: when the data mining of each type last ran.
    /// </summary>
    public class RegistroMineracao
    {
        public uint Tipo;
        public string UltimaExecucao;
    }

    /// <summary>
    /// Table Sessoes: one row per open session, which holds the database allocated.
    /// </summary>
    public class RegistroSessao : DadosTerminalAlocado
    {
        public uint Sessao;
        public uint Usuario;
    }

    /// <summary>
    /// Table PesquisasNPS: the answers (or postponements) of the satisfaction survey.
    /// </summary>
    public class RegistroPesquisaNPS
    {
        public uint Usuario;
        public uint Data;
        public bool Adiada;
    }

    /// <summary>
    /// Table UsuariosCloud of the master database: which customer database and nickname a cloud
    /// user logs in with.
    /// </summary>
    public class RegistroUsuarioCloud
    {
        public string Usuario;
        public string BaseDados;
        public string Apelido;
    }

    /// <summary>
    /// Tables Analytics*: one usage record (Dados) stamped with user, session, date (yyyyMMdd) and
    /// time (HHmmss).
    /// </summary>
    public class RegistroAnalytics<T>
    {
        public uint Usuario;
        public uint Sessao;
        public uint Data;
        public uint Hora;
        public T Dados;
    }

    /// <summary>
    /// Table Notificacoes: a notification of a user, in a business area of ConfiguracaoNotificacao.
    /// </summary>
    public class RegistroNotificacao : DadosNotificacao
    {
        public uint Usuario;
        public uint AreaNegocio;
    }

    /// <summary>
    /// Table ConfiguracoesNotificacao: a notification area or item (ID of ConfiguracaoNotificacao)
    /// switched on or off by the user; without a row it is on.
    /// </summary>
    public class RegistroConfiguracaoNotificacao
    {
        public uint Usuario;
        public uint ID;
        public bool Habilitada;
    }

    /// <summary>
    /// Table WorkspacesUltimoAcesso: the workspace each user last opened per business area and
    /// module, the latest last.
    /// </summary>
    public class RegistroWorkspaceUltimoAcesso : DadosWorkspaceUltimoAcesso
    {
        public uint Usuario;
    }

    /// <summary>
    /// Table CredenciaisSiscomex: the company's SISCOMEX credential, the environment it queries,
    /// the certificate's expiry (yyyyMMdd) and when the declarations were last read.
    /// </summary>
    public class RegistroCredencialSiscomex
    {
        public TypeAmbiente TipoAmbiente;
        public uint Validade;
        public DateTime UltimaConsulta;
    }

    /// <summary>
    /// Table Duimp: the import declarations read from SISCOMEX (Data is the registration date,
    /// yyyyMMdd), with their customs and administrative tracking and their detail, if read.
    /// </summary>
    public class RegistroDuimp
    {
        public ulong Id;
        public string NumeroDUIMP;
        public string Situacao;
        public string CPFDespachante;
        public uint Data;
        public string Canal;
        public TypeAmbiente TipoAmbiente;
        public List<ConteudoControleAduaneiroAdministrativoDuimpNet> ControleAduaneiro;
        public List<ConteudoControleAduaneiroAdministrativoDuimpNet> ControleAdministrativo;
        public DuimpDetalhadaDTO Detalhe;
    }

    /// <summary>
    /// Tables PeriodoContabil and PeriodoMovimentacao: the working periods (UInt32 dates).
    /// </summary>
    public class RegistroPeriodo
    {
        public uint DataInicial;
        public uint DataFinal;

        /// <summary>
        /// The period of the table holding today, else the latest, as dd/MM/yyyy; null when none is set.
        /// </summary>
        public static (string Inicial, string Final)? Atual(string baseDados, string tabela)
        {
            List<RegistroPeriodo> periodos = WKBancoDados.BancoDados.Le<RegistroPeriodo>(baseDados, tabela);
            uint hoje = WKBancoDados.BancoDados.DataParaUInt32(DateTime.Today);
            RegistroPeriodo periodo = periodos.FirstOrDefault(p => p.DataInicial <= hoje && hoje <= p.DataFinal) ?? periodos.MaxBy(p => p.DataFinal);
            if (periodo == null)
                return null;
            return (WKBancoDados.BancoDados.UInt32ParaData(periodo.DataInicial).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                WKBancoDados.BancoDados.UInt32ParaData(periodo.DataFinal).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Table Personalizacoes: a customisation made by the vendor; Pendente until the company
    /// accepts it (Aplicar) or rejects it.
    /// </summary>
    public class RegistroPersonalizacao : DadosConfirmacaoPersonalizacao
    {
        public bool Pendente;
    }

    /// <summary>
    /// Table MensagensMarketing: the marketing messages each user closed.
    /// </summary>
    public class RegistroMensagemMarketing
    {
        public uint Usuario;
        public uint Mensagem;
        public uint Data;
    }

    /// <summary>
    /// Table HistoricoControleBaseDados, newest first: the operations on the database control.
    /// </summary>
    public class RegistroHistoricoControleBaseDados : DadosControleBaseDadosHistoricoConteudo
    {
        public uint Usuario;
    }

    /// <summary>
    /// Table WKNews: the news link of a user (Usuario 0: of every user without one).
    /// </summary>
    public class RegistroWKNews
    {
        public uint Usuario;
        public string URL;
    }

    /// <summary>
    /// Table PiN: a pending issue addressed to a user, due at Previsao. Situacao and Gravidade are
    /// the values of the PiN filter options.
    /// </summary>
    public class RegistroPiN
    {
        public uint Destinatario;
        public string Assunto;
        public string Descricao;
        public ushort Situacao;
        public ushort Gravidade;
        public string Origem;
        public string OrigemPiN;
        public string DescricaoOrigem;
        public System.DateTime Previsao;
    }

    /// <summary>
    /// Table Contas: an account of one kind; ContaBase is the base account it falls under (0: none).
    /// </summary>
    public class RegistroConta : DadosConsultaContasConteudo
    {
        public ETipoConta TipoConta;
        public uint ContaBase;
    }

    /// <summary>
    /// Table TabelasPrecos.
    /// </summary>
    public class RegistroTabelaPreco : DadosConsultaTabelasPrecosConteudo
    {
        public ETipoTabelaPrecos TipoTabela;
    }

    /// <summary>
    /// Table Servicos: Cadastro tells a class (title) from an item.
    /// </summary>
    public class RegistroServico : DadosConsultaServicosConteudo
    {
        public TipoCadastroProdutoServico Cadastro;
    }

    /// <summary>
    /// Table Produtos: Cadastro tells a class (title) from an item.
    /// </summary>
    public class RegistroProduto : DadosConsultaProdutosConteudo
    {
        public TipoCadastroProdutoServico Cadastro;
    }

    /// <summary>
    /// Table ItensGrade: an item of the grid Grade.
    /// </summary>
    public class RegistroItemGrade : DadosConsultaItensGradeConteudo
    {
        public uint Grade;
    }

    /// <summary>
    /// Table ExtratosBancarios: a bank-statement line of an account, Conciliado once matched with the
    /// treasury.
    /// </summary>
    public class RegistroExtratoBancario
    {
        public uint PonteiroConta;
        public uint Data;
        public bool Conciliado;
    }

    /// <summary>
    /// Table PermissoesOrganograma: how a user sees the org chart (users not listed: by department).
    /// </summary>
    public class RegistroPermissaoOrganograma
    {
        public uint Usuario;
        public Model.FP.Organograma.TipoPermissaoOrganograma TipoPermissao;
    }

    /// <summary>
    /// Table QuadroVagas: the positions a department may fill.
    /// </summary>
    public class RegistroQuadroVagas
    {
        public Model.FP.Ferias.DepartamentoCard Departamento;
        public uint Vagas;
    }

    /// <summary>
    /// Table Municipios: the UF of a municipality (the freight destination of the invoices).
    /// </summary>
    public class RegistroMunicipio
    {
        public uint Id;
        public string Nome;
        public string UF;
    }

    /// <summary>
    /// Table ApontamentosAcompanhamentoPedido: an order (or an order item, Item) passing a situation of
    /// a process of an order-tracking flow on Data (yyyyMMdd), taking TempoEmMinutos against the
    /// situation's PrazoEmMinutos.
    /// </summary>
    public class RegistroApontamentoAcompanhamento
    {
        public uint Data;
        public uint ChavePedido;
        public bool Item;
        public uint PonteiroProdutoServico;
        public bool EhProduto;
        public uint Fluxo;
        public uint Processo;
        public string Situacao;
        public uint PrazoEmMinutos;
        public uint TempoEmMinutos;
    }

    /// <summary>
    /// Table MapasComparativos: the comparison map of a quotation (header and items as shown, item
    /// quantities in invariant culture), the purchase order made from it (0: none yet), the
    /// criterion of its last approval and the suppliers' proposals.
    /// </summary>
    public class RegistroMapaComparativo : Model.CM.MapaComparativo.ConteudoNet
    {
        public long ChaveOrdemCompra;
        public List<RegistroPropostaFornecedor> Propostas;
    }

    /// <summary>
    /// A supplier's proposal: its column as shown, the discount on the total, the freight (Int64
    /// money), the delivery time in days and its prices.
    /// </summary>
    public class RegistroPropostaFornecedor : Model.CM.MapaComparativo.FornecedorNet
    {
        public long ValorDesconto;
        public long ValorFrete;
        public uint DiasEntrega;
        public List<RegistroPrecoItem> Precos;
    }

    /// <summary>
    /// The unit price and the discount on the item's total (Int64 money) offered for an item, and
    /// whether it was approved.
    /// </summary>
    public class RegistroPrecoItem
    {
        public uint NumeroItem;
        public long PrecoUnitario;
        public long Desconto;
        public bool Aprovado;
    }

    /// <summary>
    /// Table DocumentosDigitais: a GED document (dates dd/MM/yyyy) with the rest of what was sent
    /// when it was registered; Campos are the values of its type's search criteria.
    /// </summary>
    public class RegistroDocumentoDigital : WKLMineracaoDados.DocumentosDigitais.DadosConteudoCLI
    {
        public string Descricao;
        public uint Filial;
        public uint NumeroLocalizacao;
        public string DmaEmissao;
        public bool AcessoWeb;
        public uint UsuarioCriador;
        public List<DadosCardGDUploadArquivoCriteriosBusca> Campos;
    }

    /// <summary>
    /// Table TiposDocumento: a GED document type; ControleRevisao when its documents go through
    /// revision control, Formulario what the upload form needs for it.
    /// </summary>
    public class RegistroTipoDocumento : DadosConsultaTipoDocumentoConteudo
    {
        public bool ControleRevisao;
        public DadosGDTipoDocumento Formulario;
    }

    /// <summary>
    /// Table PartesArquivos: a part of a file sent to the GED; Documento is the document the file
    /// was registered as (0: not yet).
    /// </summary>
    public class RegistroParteArquivo : DadosCardGDUploadArquivoParte
    {
        public uint Documento;
    }

    /// <summary>
    /// Table Manutencoes: the preventive and corrective maintenances of one month (MesAno) on a
    /// resource of a resource type, in a discipline, by a technician.
    /// </summary>
    public class RegistroManutencao : Model.MM.Manutencao.CardConteudoDetalhadoPeriodoNET
    {
        public uint Recurso;
        public uint TipoRecurso;
        public uint Disciplina;
        public uint Tecnico;
    }

    /// <summary>
    /// Tables UnidadesMedida and OperacoesProducao (the production operations, stop reasons among
    /// them).
    /// </summary>
    public class RegistroCodigoDescricao
    {
        public uint ID;
        public string Codigo;
        public string Descricao;
    }
}
