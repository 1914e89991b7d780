/*
 * Checks that closing a marketing message through grava hides it only for the user who closed it
 * and only for that message. Ana and Pedro log in as separate clients, and the constructor empties
 * MensagensMarketing so every message starts out shown.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class ConfiguracaoMensagemMarketingControllerTests
    {
        private readonly AmbienteTeste _ambiente;

        public ConfiguracaoMensagemMarketingControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            _ambiente.Tabela("EMPRESA_TESTE", "MensagensMarketing");
        }

        [Fact]
        public void Mensagem_fechada_deixa_de_ser_exibida_so_ao_usuario_e_ao_tipo_fechados()
        {
            HttpClient ana = _ambiente.Cliente(_ambiente.Login("EMPRESA_TESTE", "ANA", "senha3").Token);
            HttpClient pedro = _ambiente.Cliente(_ambiente.Login("EMPRESA_TESTE", "PEDRO", "senha4").Token);
            string rota = "v1/configuracaomensagemmarketing/deveexibirmensagem/";
            // Starts true, since no closes are stored yet.
            Assert.True(ana.GetFromJsonAsync<bool>(rota + "FN_Workspace").Result);

            HttpResponseMessage resposta = ana.PostAsJsonAsync("v1/configuracaomensagemmarketing/grava/", new { IDMensagemMarketing = "FN_Workspace" }).Result;
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);

            Assert.False(ana.GetFromJsonAsync<bool>(rota + "FN_Workspace").Result);
            // After the close, asking by the number 1 also answers false, while another message
            // type stays shown for Ana and Pedro still sees FN_Workspace.
            Assert.False(ana.GetFromJsonAsync<bool>(rota + "1").Result);
            Assert.True(ana.GetFromJsonAsync<bool>(rota + "FN_CardSaldosItau").Result);
            Assert.True(pedro.GetFromJsonAsync<bool>(rota + "FN_Workspace").Result);
        }
    }
}
