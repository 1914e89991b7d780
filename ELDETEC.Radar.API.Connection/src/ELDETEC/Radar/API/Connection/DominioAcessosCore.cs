using System.Linq;
using System.Net;
using ELDETEC.Radar.API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados;


namespace ELDETEC.Radar.API.Connection
{
	/// <summary>
	/// The access rule of every screen, card and menu item.
	/// </summary>
	public class DominioAcessosCore : DominioCoreBase
	{
		/// <summary>
		/// Screens of the Radar itself, whose ID is also the permission they need.
		/// </summary>
		public const uint IdTelaWorkspace = 71201;
		public const uint IdTelaConteudoExterno = 71202;

		public DominioAcessosCore(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
		{

		}

		/// <summary>
		/// Personalizacao when the module (a bit of DominioDataBase.BuscaModulos) is not licensed to
		/// the company, Permissao when the user is no supervisor and lacks the permission (a screen,
		/// card or menu ID in table Permissoes), else Nenhum. A 0 module or permission is not checked.
		/// </summary>
		public TypeLock VerificaAcesso(uint modulo, uint permissao)
		{
			string baseDados = _baseParaRotinas.GetEmpresa();
			uint usuario = _baseParaRotinas.GetPonteiroUsuario();
			RegistroEmpresa empresa = BancoDados.Le<RegistroEmpresa>(baseDados, "Empresa").FirstOrDefault() ?? new RegistroEmpresa();
			if (modulo != 0 && (empresa.Modulos & modulo) == 0)
				return TypeLock.Personalizacao;

			bool supervisor = BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios").Any(u => u.Ponteiro == usuario && u.Supervisor);
			if (permissao != 0 && !supervisor && !BancoDados.Le<RegistroPermissao>(baseDados, "Permissoes").Any(p => p.Usuario == usuario && p.Permissao == permissao))
				return TypeLock.Permissao;
			return TypeLock.Nenhum;
		}

		/// <summary>
		/// A screen's access data: its ID is also the permission it needs.
		/// </summary>
		public void PreencheAcessoTela(ref DadosAcessoTela dadosAcessoTela, uint id, string component, TypeMenu type, uint modulo)
		{
			dadosAcessoTela.ID = id;
			dadosAcessoTela.Component = component;
			dadosAcessoTela.Type = type;
			dadosAcessoTela.AccessLock = VerificaAcesso(modulo, id);
		}

		public HttpStatusCode BuscaInformacoesAcessoWorkspace(ref DadosAcessoTela dadosAcessoTela)
		{
			PreencheAcessoTela(ref dadosAcessoTela, IdTelaWorkspace, "Workspace", TypeMenu.Radar, 0);
			return HttpStatusCode.OK;
		}

		public HttpStatusCode BuscaInformacoesAcessoCardPersonalizado(ref DadosAcessoTela dadosAcessoTela)
		{
			PreencheAcessoTela(ref dadosAcessoTela, IdTelaConteudoExterno, "ConteudoExterno", TypeMenu.Radar, 0);
			return HttpStatusCode.OK;
		}
	}
}
