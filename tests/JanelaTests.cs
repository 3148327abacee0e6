/*
 * Drives the main window through each button against the device that all tests share, checking
 * return codes and texts in the reply box. Most tests start from Janela.Ativada, so they hold
 * whether or not an earlier test already activated the device. Tests that change the code, the
 * lock or the network set them back before they end.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ConfiguradorSATW.Tests
{
    public class JanelaTests
    {
        [Fact]
        public void ConsultarSAT()
        {
            // Consulting needs neither activation nor a code, so this test skips Ativada.
            Assert.Contains("|08000|SAT em operação", new Janela().Clica("buttonConsultar"));
        }

        [Fact]
        public void StatusMostraOsCamposECarregaOCadastroOffline()
        {
            Janela janela = Janela.Ativada();
            string status = janela.Clica("buttonStatus");

            Assert.Contains("|10000|", status);
            Assert.Contains("Número de série: 900012345", status);
            Assert.Contains("Status da LAN: CONECTADO", status);
            Assert.Contains("Estado: Desbloqueado", status);
            Assert.DoesNotContain("Emissão do certificado: 31/12/1969", status);
            // O servidor de configuração não está no ar: a falha é mostrada e o cadastro de teste offline preenche os campos.
            Assert.Contains("Falha ao buscar a configuração online", status);
            Assert.Equal("88979042000167", janela.Campo("textCNPJ").Text);
            Assert.Equal("111111111111", janela.Campo("textIE").Text);

            // A wrong code gives 10001, and the handler still runs the configuration load.
            Assert.Contains("|10001|", janela.Escreve("textCodigo", "outro123").Clica("buttonStatus"));
        }

        [Fact]
        public void AtivarDeNovoRecusa()
        {
            // A second activation of an active device returns 04003, which Ativada also accepts.
            Assert.Contains("|04003|", Janela.Ativada().Clica("buttonAtivar"));
        }

        [Fact]
        public void AtivacaoRecusadaMostraOMotivo()
        {
            // comboTipo index 2 sends type 3, the type GerenciaSATTests also uses.
            Janela janela = Janela.Ativada().Escolhe("comboTipo", 2);

            // No reason line is added here, so this activation's code is neither 4005 nor 4099.
            Assert.DoesNotContain("Motivo", janela.Clica("buttonAtivar"));
            // A different CNPJ gets a rejection, and its reason is found in that session's log.
            Assert.Contains("Motivo: Rejeição: CNPJ do contribuinte 11222333000180", janela.Escreve("textCNPJ", "11222333000180").Clica("buttonAtivar"));
        }

        [Fact]
        public void AssociarAssinatura()
        {
            Janela janela = Janela.Ativada().Escreve("textCNPJSH", "16716114000172");

            // An empty signature is refused with 13003, and the filled one is accepted with 13000.
            Assert.Contains("|13003|", janela.Escreve("textAssinatura", "").Clica("buttonAssociar"));
            Assert.Contains("|13000|", janela.Escreve("textAssinatura", "SGR-SAT SISTEMA DE GESTAO E RETAGUARDA DO SAT").Clica("buttonAssociar"));
            // A chave do último CF-e traz o CNPJ do contribuinte, que vai depois do da software house.
            Assert.Matches(@"Último CF-e: 35\d{4}11222333000181", janela.Clica("buttonStatus"));
        }

        [Fact]
        public void ConfigurarRede()
        {
            // With DHCP unchecked the window sends IPFIX with these addresses, and textDNS2 stays
            // empty.
            Janela janela = Janela.Ativada().Marca("checkDHCP", false).Escreve("textIP", "127.0.0.9").Escreve("textMascara", "255.0.0.0")
                                            .Escreve("textGateway", "127.0.0.1").Escreve("textDNS1", "127.0.0.1");

            Assert.Contains("|12000|", janela.Clica("buttonRede"));
            string status = janela.Clica("buttonStatus");
            Assert.Contains("Tipo de LAN: IPFIX", status);
            Assert.Contains("IP: 127.0.0.9", status);

            // An address with only three parts gets 12002; turning DHCP back on restores the
            // starting network.
            Assert.Contains("|12002|", janela.Escreve("textIP", "127.0.0").Clica("buttonRede"));
            Assert.Contains("|12000|", janela.Marca("checkDHCP", true).Clica("buttonRede"));
            Assert.Contains("Tipo de LAN: DHCP", janela.Clica("buttonStatus"));
        }

        [Fact]
        public void TrocarCodigo()
        {
            Janela janela = Janela.Ativada().Escreve("textCodigoAtual", Janela.Codigo).Escreve("textNovoCodigo", "novo1234").Escreve("textConfirmacao", "outro123");

            // A confirmation that does not match gets 18003 and a matching one gets 18000; after
            // the change the old code gets 10001 on status.
            Assert.Contains("|18003|", janela.Clica("buttonTrocar"));
            Assert.Contains("|18000|", janela.Escreve("textConfirmacao", "novo1234").Clica("buttonTrocar"));
            Assert.Contains("|10001|", janela.Clica("buttonStatus"));

            // comboOpcao index 1 sends option 2, which refuses the regular code with 18002 and
            // accepts EMERGENCIA; that restores Codigo, as status 10000 confirms.
            janela.Escolhe("comboOpcao", 1).Escreve("textNovoCodigo", Janela.Codigo).Escreve("textConfirmacao", Janela.Codigo);
            Assert.Contains("|18002|", janela.Clica("buttonTrocar"));
            Assert.Contains("|18000|", janela.Escreve("textCodigoAtual", "EMERGENCIA").Clica("buttonTrocar"));
            Assert.Contains("|10000|", janela.Clica("buttonStatus"));
        }

        [Fact]
        public void AtualizarBloquearDesbloquear()
        {
            Janela janela = Janela.Ativada();
            // Takes the version before updating, because after 14000 the status must show a
            // different one.
            string versao = Regex.Match(janela.Clica("buttonStatus"), @"Versão do software: (\S+)").Groups[1].Value;

            Assert.Contains("|14000|", janela.Clica("buttonAtualizar"));
            Assert.DoesNotContain("Versão do software: " + versao, janela.Clica("buttonStatus"));

            // Locking twice gives 16000 then 16002 and unlocking twice gives 17000 then 17002, so
            // the device ends unlocked.
            Assert.Contains("|16000|", janela.Clica("buttonBloquear"));
            Assert.Contains("Estado: Bloqueio contribuinte", janela.Clica("buttonStatus"));
            Assert.Contains("|16002|", janela.Clica("buttonBloquear"));
            Assert.Contains("|17000|", janela.Clica("buttonDesbloquear"));
            Assert.Contains("|17002|", janela.Clica("buttonDesbloquear"));
        }

        [Fact]
        public void ExtrairLogsMostraAsLinhasDaSessao()
        {
            Janela janela = Janela.Ativada();
            // Consulting puts that command's session in textSessao, and the log must contain a
            // line for that session.
            janela.Clica("buttonConsultar");

            Assert.Contains("ConsultarSAT recebido, sessão " + janela.Campo("textSessao").Text, janela.Clica("buttonLogs"));
        }

        [Fact]
        public void ConsultarSessao()
        {
            Janela janela = Janela.Ativada();
            janela.Clica("buttonConsultar");

            // The session query reply starts with the queried session and the consult reply, and a
            // session of -1 gets 11003.
            Assert.StartsWith(janela.Campo("textSessao").Text + "|08000|", janela.Clica("buttonSessao"));
            Assert.Contains("|11003|", janela.Escreve("textSessao", "-1").Clica("buttonSessao"));
        }
    }
}
