/*
 * Reads the contract, the features it grants and the customisations awaiting the company, all from
 * the company database named by GetEmpresa, and copies the results into the objects passed by ref.
 * Pendentes is the shared helper: it reads Personalizacoes and keeps only rows still marked
 * Pendente. BuscaResumoContrato, VerificaPersonalizacao and ComparaPersonalizacao each call it, so
 * each call reads the table again. AplicaPersonalizacao is the only writer: it reads the whole
 * table, settles the confirmed rows in memory, then writes the list back in one call.
 */
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The contract with the vendor (table Contrato), the features it grants (table
    /// PersonalizacaoNET) and the vendor's customisations awaiting the company (table
    /// Personalizacoes).
    /// </summary>
    public class DominioPersonalizacao : DominioCoreBase
    {
        public DominioPersonalizacao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaResumoContrato(ref DadosResumoContratoNET resumoContrato)
        {
            // An empty Contrato table falls back to a new object, so the copies below need no null
            // check and give default values.
            DadosResumoContratoNET contrato = BancoDados.Le<DadosResumoContratoNET>(_baseParaRotinas.GetEmpresa(), "Contrato").FirstOrDefault()
                ?? new DadosResumoContratoNET();
            resumoContrato.Resumo = contrato.Resumo;
            resumoContrato.ContratoSubscricao = contrato.ContratoSubscricao;
            resumoContrato.ContratoIAAS = contrato.ContratoIAAS;
            resumoContrato.ContratoOnPremise = contrato.ContratoOnPremise;
            resumoContrato.PersonalizacaoPendente = Pendentes(_baseParaRotinas.GetEmpresa()).Count > 0;
        }

        public void VerificaPersonalizacao(ref DadosVerificaPersonalizacao dadosVerificaPersonalizacao)
        {
            dadosVerificaPersonalizacao.PersonalizacaoPendente = Pendentes(_baseParaRotinas.GetEmpresa()).Count > 0;
        }

        /// <summary>
        /// The pending customisations, for the company to accept or reject.
        /// </summary>
        public void ComparaPersonalizacao(ref DadosResumoPersonalizacao dadosResumoPersonalizacao)
        {
            List<RegistroPersonalizacao> pendentes = Pendentes(_baseParaRotinas.GetEmpresa());
            // The text follows the count; for example, 3 pending rows give "3 personalizações
            // pendentes de validação."
            dadosResumoPersonalizacao.Resumo = pendentes.Count == 0 ? "Nenhuma personalização pendente."
                : pendentes.Count == 1 ? "1 personalização pendente de validação."
                : $"{pendentes.Count} personalizações pendentes de validação.";
            // Aplicar starts as the stored record's value, so the company sees the current
            // proposal before it decides.
            dadosResumoPersonalizacao.Mensagens = pendentes
                .Select(p => new DadosConfirmacaoPersonalizacao { Id = p.Id, Mensagem = p.Mensagem, Aplicar = p.Aplicar }).ToList();
        }

        /// <summary>
        /// Settles each pending customisation sent: applied when Aplicar, else rejected.
        /// </summary>
        public void AplicaPersonalizacao(List<DadosConfirmacaoPersonalizacao> listaDadosConfirmacao)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            // The whole table is read, settled rows included, so the same complete list goes back
            // to Grava.
            List<RegistroPersonalizacao> personalizacoes = BancoDados.Le<RegistroPersonalizacao>(baseDados, "Personalizacoes");
            // A null list counts as empty, and the table is then written back with no changes.
            foreach (DadosConfirmacaoPersonalizacao confirmacao in listaDadosConfirmacao ?? new List<DadosConfirmacaoPersonalizacao>())
            {
                // Only pending rows match. An Id that is already settled or not found is skipped,
                // and if an Id is sent twice, only the first confirmation counts because that row
                // is no longer Pendente.
                foreach (RegistroPersonalizacao personalizacao in personalizacoes.Where(p => p.Pendente && p.Id == confirmacao.Id))
                {
                    personalizacao.Aplicar = confirmacao.Aplicar;
                    personalizacao.Pendente = false;
                }
            }
            // One write after every confirmation has been applied.
            BancoDados.Grava(baseDados, "Personalizacoes", personalizacoes);
        }

        public void BuscaPersonalizacao(ref DadosPersonalizacaoNET dados)
        {
            // An empty table or a missing row gives false.
            dados.PossuiHiperautomacaoFinanceira = BancoDados.Le<DadosPersonalizacaoNET>(_baseParaRotinas.GetEmpresa(), "PersonalizacaoNET")
                .FirstOrDefault()?.PossuiHiperautomacaoFinanceira ?? false;
        }

        /// <summary>
        /// Static and given the database name, so callers outside this instance can count the same
        /// pending rows.
        /// </summary>
        internal static List<RegistroPersonalizacao> Pendentes(string baseDados)
        {
            return BancoDados.Le<RegistroPersonalizacao>(baseDados, "Personalizacoes").Where(p => p.Pendente).ToList();
        }
    }
}
