using Xunit;

namespace ConfiguradorSATW.Tests
{
    public class GerenciaSATTests
    {
        [Fact]
        public void MotivoVemDaSessaoDaAtivacaoEDoRamoDoCodigo()
        {
            Janela.Ativada();
            Sat sat = new Sat();
            sat.Ativar(3, Janela.Codigo, "11222333000180", 35);
            int rejeitada = sat.codigoSessao;
            sat.ConfigurarRede(Janela.Codigo, "IPFIX", "", "", "", "", "");
            sat.Ativar(3, Janela.Codigo, "11222333000181", 35);
            int semRede = sat.codigoSessao;
            sat.ConfigurarRede(Janela.Codigo, "DHCP", "", "", "", "", "");
            sat.Ativar(3, Janela.Codigo, "11222333000181", 35);
            int aceita = sat.codigoSessao;

            GerenciaSAT gerencia = new GerenciaSAT(sat);
            gerencia.ConfiguraCodigo(Janela.Codigo);
            // Só as linhas da sessão pedida: a rejeição da sessão anterior, que teria prioridade, não conta.
            Assert.Equal("Equipamento sem rede", gerencia.VerificaRetornoAtivarSAT(4005, semRede));
            // A falta de rede só é procurada para 04005.
            Assert.Null(gerencia.VerificaRetornoAtivarSAT(4099, semRede));
            // A rejeição vem antes da verificação própria do código.
            Assert.StartsWith("Rejeição: CNPJ do contribuinte 11222333000180", gerencia.VerificaRetornoAtivarSAT(4005, rejeitada));
            // O texto de sucesso da etapa de ativação não é motivo.
            Assert.Null(gerencia.VerificaRetornoAtivarSAT(4099, aceita));
            Assert.Null(gerencia.VerificaRetornoAtivarSAT(4000, rejeitada));
        }
    }
}
