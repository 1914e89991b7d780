/*
 * Declares the managed shapes for data passed around this connection layer: plain classes with
 * public fields that form card, menu, notification, query and miner configuration trees, and
 * fixed-size structs whose only named member is one 64-bit field. The card, menu, notification,
 * query and miner configuration roots each carry a boxed Versao and a list of children, and those
 * children hold further lists, so a consumer walks from root to leaf. No list field is
 * initialized, so any level may be null. Each struct reserves its full byte count through
 * StructLayout Size, so it can be passed or embedded by value while managed code can name only its
 * first eight bytes. Several namespaces each declare an internal assembly-level attribute with the
 * same simple name, and the namespaces keep those names apart.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WKMineradorConfiguracao;
using WKLConfiguracaoConsulta;
using WKLConfiguracaoNotificacao;
using WKLMineracaoDados.PIN;
using WKLConfiguracaoMenu;
using WKLConfiguracaoCard;

namespace vc.cppcli.attributes.ab
{
	/// <summary>
	/// AllowMultiple = true lets the assembly carry this attribute any number of times, once per
	/// string argument; applying it to a type or member does not compile, because the target is
	/// limited to Assembly.
	/// </summary>
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		/// <summary>
		/// The constructor does not store ns, so an instance read back through GetCustomAttributes
		/// exposes no string; only the raw constructor argument seen through CustomAttributeData
		/// still holds it.
		/// </summary>
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};

namespace WKLConfiguracaoCard
{
	/// <summary>
	/// Pairs a Modulo string with a boxed Valor; a DadosCard's Permissoes list is made of these.
	/// </summary>
	public class DadosCardPermissao
	{
			public string Modulo = default;
			/// <summary>
			/// Typed as System.ValueType, so any struct can be stored here boxed and the default is
			/// null; a reader must unbox to the exact stored type, so an int stored as 5 and cast
			/// to long throws InvalidCastException.
			/// </summary>
			public System.ValueType Valor;
   };

	/// <summary>
	/// Holds only a Modulo name; a card's Personalizacao list is made of these.
	/// </summary>
	public class DadosCardPersonalizacao
	{
			public string Modulo = default;
   };

	/// <summary>
	/// ID is a boxed value, so comparing it with another boxed ID needs Equals: == on two ValueType
	/// references compares identity and is false for two separate boxes of 7.
	/// </summary>
	public class DadosCardMenu
	{
			public System.ValueType ID;
   };

	/// <summary>
	/// One card definition: a title, a boxed ID, minimum row and column counts, and three child
	/// lists, each null until assigned.
	/// </summary>
	public class DadosCard
	{
			public string Titulo = default;
			public System.ValueType ID;
			/// <summary>
			/// MinimoLinhas and MinimoColunas are boxed too, so any arithmetic on them must unbox
			/// to the stored type first.
			/// </summary>
			public System.ValueType MinimoLinhas;
			public System.ValueType MinimoColunas;
			public List<DadosCardPermissao> Permissoes;
			public List<DadosCardPersonalizacao> Personalizacao;
			public List<DadosCardMenu> Menus;
   };

	/// <summary>
	/// Root of the card tree; Cards may be null or empty, so code that walks it has to check for
	/// both before iterating.
	/// </summary>
	public class DadosCardHeader
	{
			public System.ValueType Versao;
			public List<DadosCard> Cards;
   };

};

namespace WKLConfiguracaoMenu
{
	/// <summary>
	/// A Key/Value string pair; a menu item may list any number of them, and nothing here stops two
	/// entries from sharing the same Key.
	/// </summary>
	public class DadosMenuParametro
	{
			public string Key = default;
			public string Value = default;
   };

	/// <summary>
	/// Same shape as DadosCardPermissao but a separate type, so a list of one cannot be assigned to
	/// a field that holds the other.
	/// </summary>
	public class DadosMenuPermissao
	{
			public string Modulo = default;
			public System.ValueType Valor;
   };

	/// <summary>
	/// A menu node made of an ID, display and routing strings, permissions, parameters and child
	/// items.
	/// </summary>
	public class DadosMenuItem
	{
			public System.ValueType ID;
			public string Nome = default;
			public string Tipo = default;
			public string Icone = default;
			public string Caminho = default;
			public string Componente = default;
			public string Pagina = default;
			public string Container = default;
			public string URLHelp = default;
			public string DescricaoAdicional = default;
			public string CaminhoAdicional = default;
			public List<DadosMenuPermissao> Permissoes;
			public List<DadosMenuParametro> Parametros;
			/// <summary>
			/// Itens nests DadosMenuItem inside itself, so menus form a tree of any depth; a
			/// recursive walk stops at nodes whose Itens is null or empty, and a graph that refers
			/// back to an ancestor would never stop.
			/// </summary>
			public List<DadosMenuItem> Itens;
   };

	/// <summary>
	/// Root of the menu tree, holding a boxed Versao and the top-level items.
	/// </summary>
	public class DadosMenu
	{
			public System.ValueType Versao;
			public List<DadosMenuItem> Itens;
   };

};

namespace WKLMineracaoDados.PIN
{
	/// <summary>
	/// DMC is a 64-bit integer while Status and Prioridade are sbyte, which holds only -128 to 127;
	/// an unchecked cast of 200 wraps to -56.
	/// </summary>
	public class Dados
	{
			public long DMC;
			public string Descricao = default;
			public sbyte Status;
			public sbyte Prioridade;
   };

	/// <summary>
	/// Carries only Status and Prioridade, the same two sbyte fields found in Dados and Card.
	/// </summary>
	public class Filtro
	{
			public sbyte Status;
			public sbyte Prioridade;
   };

	/// <summary>
	/// Identical to Dados field for field, yet a distinct class, so moving data between the two
	/// needs an explicit copy of all four fields.
	/// </summary>
	public class Card
	{
			public long DMC;
			public string Descricao = default;
			public sbyte Status;
			public sbyte Prioridade;
   };

};

namespace WKLConfiguracaoNotificacao
{
	/// <summary>
	/// A notification entry with a Nome, a TipoMovimento string and a boxed ID.
	/// </summary>
	public class DadosConfiguracaoNotificacaoItem
	{
			public string Nome = default;
			public string TipoMovimento = default;
			public System.ValueType ID;
   };

	/// <summary>
	/// Groups items under a named area; an area whose Itens is null holds no items.
	/// </summary>
	public class DadosConfiguracaoNotificacaoArea
	{
			public string Nome = default;
			public System.ValueType ID;
			public List<DadosConfiguracaoNotificacaoItem> Itens;
   };

	/// <summary>
	/// Root of the notification tree: Versao and ID are boxed, and Areas is the child list.
	/// </summary>
	public class DadosConfiguracaoNotificacao
	{
			public System.ValueType Versao;
			public System.ValueType ID;
			public List<DadosConfiguracaoNotificacaoArea> Areas;
   };

};

namespace WKLConfiguracaoConsulta
{
	/// <summary>
	/// Describes one column: the Propriedade it refers to, its Descricao text, a boxed ID and the
	/// Ordenavel flag.
	/// </summary>
	public class DadosConfiguracaoConsultaColuna
	{
			public string Propriedade = default;
			public string Descricao = default;
			public System.ValueType ID;
			/// <summary>
			/// A plain bool, so it reads as false unless it is set.
			/// </summary>
			public bool Ordenavel;
   };

	/// <summary>
	/// Lists the columns for one Tipo string; a lookup by Tipo has to scan Consultas, because
	/// nothing keys or deduplicates the entries.
	/// </summary>
	public class DadosConfiguracaoConsultaTipo
	{
			public string Tipo = default;
			public List<DadosConfiguracaoConsultaColuna> Colunas;
   };

	/// <summary>
	/// Root of the query configuration: a boxed Versao and the per-Tipo column lists.
	/// </summary>
	public class DadosConfiguracaoConsulta
	{
			public System.ValueType Versao;
			public List<DadosConfiguracaoConsultaTipo> Consultas;
   };

};

namespace WKMineradorConfiguracao
{
	/// <summary>
	/// Pairs a TipoMineracao string with a TipoPeriodicidade string and a boxed Intervalo.
	/// </summary>
	public class DadosConfiguracaoMineradorPeriodicidade
	{
			public string TipoMineracao = default;
			public string TipoPeriodicidade = default;
			/// <summary>
			/// Boxed, so an interval stored as an int and read back as a long fails when unboxed.
			/// </summary>
			public System.ValueType Intervalo;
   };

	/// <summary>
	/// Root of the miner configuration; ConfiguracaoPeriodicidade can hold several entries with the
	/// same TipoMineracao, since nothing enforces uniqueness.
	/// </summary>
	public class DadosConfiguracaoMinerador
	{
			public System.ValueType Versao;
			public List<DadosConfiguracaoMineradorPeriodicidade> ConfiguracaoPeriodicidade;
   };

};

namespace vc.cppcli.attributes.u
{
	/// <summary>
	/// Another copy of the same attribute shape, kept apart from the others only by its namespace;
	/// a reference by simple name is ambiguous if more than one of these namespaces is imported.
	/// </summary>
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};

/// <summary>
/// Size = 1176 makes the struct occupy 1176 bytes although only dados, 8 bytes long, is declared;
/// the other 1168 bytes have no managed name and can be reached only through pointers or Marshal
/// calls.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 1176 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKAcessoCoreBuffer
{
	/// <summary>
	/// Under sequential layout the single named field sits at offset 0, so it covers the start of
	/// the block, not its whole content.
	/// </summary>
	private Int64 dados;
};

/// <summary>
/// Reserves 696 bytes: 8 for dados and 688 unnamed; changing Size changes the layout of anything
/// that embeds this struct by value.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 696 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKAcessoConciliacaoBuffer
{
	private Int64 dados;
};

/// <summary>
/// Carries UnsafeValueTypeAttribute, which marks the struct as holding an unmanaged buffer that can
/// overflow, so the runtime may add overrun checks around it.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 2216 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKAcessoFinanceiroBuffer
{
	private Int64 dados;
};

/// <summary>
/// At 11088 bytes this is the largest of the four Buffer structs; a local of this type takes that
/// much stack, and every by-value copy moves all 11088 bytes.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 11088 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKAcessoEmpresarialBuffer
{
	private Int64 dados;
};

namespace vc.cppcli.attributes.m
{
	/// <summary>
	/// The same empty-bodied attribute again; adding state to one copy does not change the others,
	/// because each namespace declares its own class.
	/// </summary>
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};

/// <summary>
/// Unlike the Buffer structs, this one and several CR structs below lack UnsafeValueTypeAttribute,
/// so NativeCppClassAttribute is their only marker.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 48 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_CardFluxoCaixa
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 144 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_CardIndicadores
{
	private Int64 dados;
};

/// <summary>
/// 32 bytes: dados plus 24 unnamed bytes, the space of three more 8-byte slots.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 32 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosCR_CardPermissao
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 24 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosCR_CardPersonalizacao
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 24 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_CardMenu
{
	private Int64 dados;
};

/// <summary>
/// CardPIN and MineracaoPIN both reserve 40 bytes, but as distinct structs one cannot be assigned
/// to the other without reinterpreting memory.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 40 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_CardPIN
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 32 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_CredenciaisCRWK
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 24 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosCR_FiltroNotificacao
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 40 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_GraficoFatia
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 32 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_Indicador
{
	private Int64 dados;
};

/// <summary>
/// default(CWKDadosCR_MineracaoFluxoCaixa) zeroes all 88 bytes, not only dados, because the
/// declared Size covers the whole block.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 88 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoFluxoCaixa
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 64 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoFluxoCaixaFiltro
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 64 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoFluxoCaixaRecPag
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 56 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoFluxoCaixaSaldoAberto
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 56 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoFluxoCaixaTesouraria
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 80 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoIndicadores
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 32 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoIndicadoresBaixa
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 32 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoIndicadoresFiltro
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 40 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoPIN
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 24 )]
[NativeCppClassAttribute()]
internal struct CWKDadosCR_MineracaoPINFiltro
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 32 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosCR_ProcessoFavoritoMenu
{
	private Int64 dados;
};

namespace vc.cppcli.attributes.f
{
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};

/// <summary>
/// 800 bytes, of which managed code can name nothing beyond dados.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 800 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_NFe
{
	private Int64 dados;
};

/// <summary>
/// Every Size in this file is a multiple of 8, here 3728 = 466 × 8, so in an array of these structs
/// each element's Int64 at offset 0 stays on an 8-byte boundary.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 3728 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_NFeCancelamentoIn
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 176 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_AlteracaoOfflineMensagem
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 816 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_MestreNFeDestinatario
{
	private Int64 dados;
};

/// <summary>
/// 5704 bytes; passing this by value copies the whole block, so a ref or in parameter avoids the
/// copy.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 5704 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_MestreNFeFilial
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 1976 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_MestreNFe
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 48 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_NFSeHistory
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 280 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_NFSeMensagem
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 232 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_FilialMestreNFSe
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 136 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_MestreNFSe
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 120 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_GuardaCFe
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 56 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_GuardaCFeRetorno
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 336 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_CTeDetEventoDesacordo
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 504 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_CTeDetEventoDesconhecido
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 232 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_CTeInfEvento
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 3584 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_CTeRecepcaoEvento
{
	private Int64 dados;
};

/// <summary>
/// 7920 bytes; three of these as locals already take 23760 bytes of stack.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 7920 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_CTeRecepcaoEventoRetorno
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 448 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_CTeRecepcaoRetEventoRetorno
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 1392 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_DetEventoCartaCorrecaoEletronica
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 2432 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_DetEventoConhecimentoTransporteAutorizado
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 632 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_DetEventoConhecimentoTransporteCancelado
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 328 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_DetEventoDesconhecido
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 4528 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_DetEventoEPEC
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 624 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_DetEventoManifesto
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 632 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_DetEventoCancelamento
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 1872 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_InfoEventoNFSNFE
{
	private Int64 dados;
};

namespace vc.cppcli.attributes.q
{
	/// <summary>
	/// A further copy of the attribute, with the same empty constructor and assembly-only target.
	/// </summary>
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 56 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_CancelarNFSeIn
{
	private Int64 dados;
};

/// <summary>
/// 13480 bytes, the largest Size in the file and the same as CWKDadosDF_ConsultaNFSePorRpsOut and
/// CWKDadosDF_InterpretaStatusNFSeOut; an equal size does not make the types interchangeable.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 13480 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_CancelarNFSeOut
{
	private Int64 dados;
};

/// <summary>
/// This struct and CWKDadosDF_MestreWebService below both reserve 1224 bytes but remain separate
/// types.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 1224 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_MestreWebServiceUF
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 1224 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_MestreWebService
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 344 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_AlteraControleNFSeIn
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 6688 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_AlteraControleNFSeOut
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 344 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_GetEnderecoWebService
{
	private Int64 dados;
};

/// <summary>
/// This is the only DF struct without UnsafeValueTypeAttribute, so its 160-byte block carries no
/// overflow marker.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 160 )]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_MestreWebServices
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 296 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_InterpretaControleNFSeIn
{
	private Int64 dados;
};

/// <summary>
/// 6688 bytes, the same as the AlteraControleNFSe and InterpretaRPSNFSe Out structs.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 6688 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_InterpretaControleNFSeOut
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 296 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_InterpretaEstruturaNFSeIn
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 12424 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_InterpretaEstruturaNFSeOut
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 6688 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_InterpretaRPSNFSeOut
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 296 )]
[UnsafeValueTypeAttribute()]
[NativeCppClassAttribute()]
internal struct CWKDadosDF_InterpretaRPSNFSeIn
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 13480 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_InterpretaStatusNFSeOut
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 296 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_InterpretaStatusNFSeIn
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 64 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_EnviarEmailNFSeIn
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 6816 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_EnviarEmailNFSeOut
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 56 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_ConsultaNFSePorRpsIn
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 13480 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_ConsultaNFSePorRpsOut
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 56 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_AssinarRPSNFseIn
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 6720 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_AssinarRPSNFseOut
{
	private Int64 dados;
};

/// <summary>
/// Size sets a minimum, so a managed field added after dados that still ends within 2888 bytes
/// leaves the total unchanged, while one that runs past the end makes the struct larger.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 2888 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_NFSeEmissao
{
	private Int64 dados;
};

[StructLayoutAttribute( LayoutKind.Sequential, Size = 80 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_DistribuiEmailNFSe
{
	private Int64 dados;
};

/// <summary>
/// sizeof in unsafe code and Marshal.SizeOf both give the declared 528 for this type, not 8.
/// </summary>
[StructLayoutAttribute( LayoutKind.Sequential, Size = 528 )]
[NativeCppClassAttribute()]
[UnsafeValueTypeAttribute()]
internal struct CWKDadosDF_DistribuicaoNFSe
{
	private Int64 dados;
};

namespace vc.cppcli.attributes.z
{
	/// <summary>
	/// Like the others, this constructor runs only when reflection creates the attribute, and even
	/// then it does nothing with ns.
	/// </summary>
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};

namespace vc.cppcli.attributes.y
{
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};

namespace vc.cppcli.attributes.c
{
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};

namespace vc.cppcli.attributes.i
{
	/// <summary>
	/// The last attribute copy; removing any one of them breaks only the assembly-level uses that
	/// name its namespace.
	/// </summary>
	[AttributeUsageAttribute( AttributeTargets.Assembly, AllowMultiple = true )]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute( string ns ) {
		}
	};
};
