/*
 * Tracks, per user, which marketing messages were closed. GravaDados stores a (user, message, day)
 * record in MensagensMarketing, and GetDeveExibirMensagem answers true as long as no record exists
 * for that user and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The marketing messages each user closed (table MensagensMarketing).
    /// </summary>
    public class DominioConfiguracaoMensagemMarketing : DominioEmpresarialBase
    {
        public DominioConfiguracaoMensagemMarketing(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

        /// <summary>
        /// Records that the user closed the message.
        /// </summary>
        public void GravaDados(uint mensagemMarketing)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            // The user comes from the session token; when the token has no parsable user claim it
            // is 0, and records are kept under user 0.
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<RegistroMensagemMarketing> fechadas = BancoDados.Le<RegistroMensagemMarketing>(baseDados, "MensagensMarketing");
            // Dropping any earlier record for the same pair keeps at most one per user and
            // message, so closing a message again only moves its date to today.
            fechadas.RemoveAll(m => m.Usuario == usuario && m.Mensagem == mensagemMarketing);
            fechadas.Add(new RegistroMensagemMarketing { Usuario = usuario, Mensagem = mensagemMarketing, Data = BancoDados.DataParaUInt32(DateTime.Today) });
            BancoDados.Grava(baseDados, "MensagensMarketing", fechadas);
        }

        /// <summary>
        /// A message is shown until the user closes it.
        /// </summary>
        public bool GetDeveExibirMensagem(uint mensagemMarketing)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            return !BancoDados.Le<RegistroMensagemMarketing>(_baseParaRotinas.GetEmpresa(), "MensagensMarketing")
                .Any(m => m.Usuario == usuario && m.Mensagem == mensagemMarketing);
        }
    }
}
