/*
 * Tests ConfiguracoesSAT against a local configuration server. Each test instance starts the
 * server as a python3 process on port 18765 and kills it in Dispose, and xUnit builds one instance
 * per test method. Status builds a status reply that sets the serial number before any lookup,
 * since loading and sending are keyed on it. The tests cover online loading, sending an activation
 * result back, serials with no registration, an unreachable server, offline registrations and the
 * reset on a new serial. A last test checks that the main window fills its boxes through the
 * status button.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

namespace ConfiguradorSATW.Tests
{
    /// <summary>
    /// Com o substituto do servidor de configuração no ar, na porta de App.config.
    /// </summary>
    public class ConfiguracoesSATTests : IDisposable
    {
        /// <summary>
        /// The window test does not pass this address, so it reaches the server only if the
        /// configured address uses this same port.
        /// </summary>
        const string Endereco = "http://127.0.0.1:18765/tsat";
        readonly Process servidor;

        public ConfiguracoesSATTests()
        {
            servidor = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(PastaDoProjeto(), "stubs", "servidor_configuracao.py") + "\" 18765") { UseShellExecute = false });
            // Tries to connect up to 50 times, 100 ms apart, which is about five seconds. If no
            // attempt succeeds, the constructor returns anyway and the tests fail on their own
            // requests.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 18765).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            servidor.Kill();
            servidor.WaitForExit();
        }

        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time; two GetDirectoryName
        /// calls climb from the tests folder to the project folder that holds stubs.
        /// </summary>
        static string PastaDoProjeto([CallerFilePath] string arquivo = "")
        {
            return Path.GetDirectoryName(Path.GetDirectoryName(arquivo));
        }

        /// <summary>
        /// Uma resposta de status com os campos que ProcessaStatusOperacional lê.
        /// </summary>
        static string Status(string numeroSerie, string emissaoCertificado)
        {
            // Pads the reply to 28 fields so that index 27, the highest one set, exists. The value
            // at 25 decides equipamentoAtivado, as NovaSerieZeraOCadastro shows.
            string[] campos = Enumerable.Repeat("", 28).ToArray();
            campos[1] = "10000";
            campos[5] = numeroSerie;
            campos[13] = "CONECTADO";
            campos[20] = new string('0', 44);
            campos[25] = emissaoCertificado;
            campos[27] = "0";
            return String.Join("|", campos);
        }

        static ConfiguracoesSAT ComSerie(string numeroSerie)
        {
            ConfiguracoesSAT configuracoes = new ConfiguracoesSAT();
            // This emission value leaves the device counted as not activated.
            configuracoes.ProcessaStatusOperacional(Status(numeroSerie, "19691231"));
            return configuracoes;
        }

        [Fact]
        public void CarregaOCadastroOnlineEEnviaOResultadoDaAtivacao()
        {
            ConfiguracoesSAT configuracoes = ComSerie("900054321");
            Assert.Equal(1, configuracoes.BuscarConfiguracaoOnline(Endereco));
            Assert.Equal("88979042000167", configuracoes.CNPJ);
            Assert.Equal("222222222222", configuracoes.IE);
            Assert.True(configuracoes.cadastrado);
            Assert.False(configuracoes.autoAtivar);

            // Changing CNPJ before sending proves that the send stores it, because a fresh
            // instance loading the same serial reads the new value.
            configuracoes.CNPJ = "11222333000181";
            configuracoes.InformaResultadoAtivacao(4099, "Rejeição: teste");
            Assert.Equal(1, configuracoes.EnviaConfiguracaoOnline());

            ConfiguracoesSAT depois = ComSerie("900054321");
            depois.BuscarConfiguracaoOnline(Endereco);
            Assert.Equal("11222333000181", depois.CNPJ);
            // The activation message is checked in the raw XML that the server returns for the
            // serial.
            Assert.Contains("<ErroAtivacaoMensagem>Rejeição: teste</ErroAtivacaoMensagem>",
                            new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(Endereco + "/Arquivos/InfoSat.ashx?NumeroSerie=900054321"));
        }

        [Fact]
        public void SerieSemCadastroNaoEEnviada()
        {
            ConfiguracoesSAT configuracoes = ComSerie("900099999");
            // Loading still returns 1 for an unknown serial; cadastrado being false marks the
            // missing registration, and sending then returns 0.
            Assert.Equal(1, configuracoes.BuscarConfiguracaoOnline(Endereco));
            Assert.False(configuracoes.cadastrado);
            Assert.Equal(0, configuracoes.EnviaConfiguracaoOnline());
        }

        [Fact]
        public void ServidorForaDoArLancaExcecao()
        {
            // Nothing answers on loopback port 9 here, and BuscarConfiguracaoOnline lets the
            // WebException through.
            Assert.Throws<WebException>(() => ComSerie("900054321").BuscarConfiguracaoOnline("http://127.0.0.1:9/tsat"));
        }

        [Fact]
        public void CadastroOfflineSoParaSeriesDeTeste()
        {
            ConfiguracoesSAT teste = ComSerie("900000001");
            Assert.Equal(1, teste.BuscarConfiguracaoOffline());
            Assert.Equal("88979042000167", teste.CNPJ);

            ConfiguracoesSAT producao = ComSerie("123456789");
            Assert.Equal(0, producao.BuscarConfiguracaoOffline());
            Assert.Null(producao.CNPJ);
        }

        [Fact]
        public void NovaSerieZeraOCadastro()
        {
            ConfiguracoesSAT configuracoes = ComSerie("900000001");
            configuracoes.BuscarConfiguracaoOffline();
            configuracoes.UF = "41";

            // With the same serial, the registration is kept and the new emission value marks the
            // device as activated.
            configuracoes.ProcessaStatusOperacional(Status("900000001", "20261201"));
            Assert.Equal("88979042000167", configuracoes.CNPJ);
            Assert.True(configuracoes.equipamentoAtivado);
            Assert.False(configuracoes.equipamentoAssociado);
            Assert.True(configuracoes.redeOnline);

            // A different serial clears the registration: CNPJ goes back to null, UF to 35, and
            // the activation flag follows the new status.
            configuracoes.ProcessaStatusOperacional(Status("900000002", "19691231"));
            Assert.Null(configuracoes.CNPJ);
            Assert.Equal("35", configuracoes.UF);
            Assert.False(configuracoes.equipamentoAtivado);
        }

        [Fact]
        public void JanelaPreencheOsCamposComOCadastroDoServidor()
        {
            // The window loads from its configured address, so this expects the server's
            // registration, not the offline one that JanelaTests sees.
            Janela janela = new Janela().Escreve("textCodigo", Janela.Codigo);
            janela.Clica("buttonStatus");

            Assert.Equal("11222333000181", janela.Campo("textCNPJ").Text);
            Assert.Equal("110042490114", janela.Campo("textIE").Text);
            Assert.Equal("16716114000172", janela.Campo("textCNPJSH").Text);
        }
    }
}
