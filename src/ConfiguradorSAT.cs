/*
 * Drives a SAT device from a Windows Forms window. Each button handler reads the text fields,
 * calls one command on the shared Sat instance and passes the reply to MostraResposta, which shows
 * it and copies that command's session number into textSessao. Replies are pipe-separated strings,
 * and Campo and CodigoRetorno pull fields out of them. The status button stores the reply in
 * sat.infoSAT, then loads the registration online or offline, fills the CNPJ, IE, UF, CNPJSH and
 * signature boxes from it, and may run an automatic activation whose result is sent back online.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace ConfiguradorSATW
{
    public partial class ConfiguradorSAT : Form
    {
        /// <summary>
        /// The one device connection every handler uses; its infoSAT holds the registration state
        /// that status, loading and activation share.
        /// </summary>
        private Sat sat;
        /// <summary>
        /// Gives fresh session numbers from 0 to 999999 for the session query alone.
        /// </summary>
        private Random rnd;
        private string enderecoConfiguracao;

        public ConfiguradorSAT()
        {
            InitializeComponent();
            sat = new Sat();
            rnd = new Random();

            // Vazio ou ausente: null, e ConfiguracoesSAT usa o seu endereço padrão.
            enderecoConfiguracao = ConfigurationManager.AppSettings["EnderecoConfiguracao"];
            if (enderecoConfiguracao == "")
                enderecoConfiguracao = null;

            // Both combos start at their first entry, so Ativar sends type 1 and TrocarCodigo
            // sends option 1 unless the user changes them.
            comboTipo.SelectedIndex = 0;
            comboOpcao.SelectedIndex = 0;
            // Ativar parses this box as an integer, so it must hold digits.
            textUF.Text = sat.infoSAT.UF;
        }

        public string getCNPJSH()
        {
            return textCNPJSH.Text;
        }

        public string getCNPJ()
        {
            return textCNPJ.Text;
        }

        /// <summary>
        /// Overwrites all three boxes with no checks; buttonAssociar_Click later sends exactly
        /// these texts.
        /// </summary>
        public void setAssinaturaAC(string cnpjContribuinte, string cnpjSH, string assinatura)
        {
            textCNPJ.Text = cnpjContribuinte;
            textCNPJSH.Text = cnpjSH;
            textAssinatura.Text = assinatura;
        }

        /// <summary>
        /// Takes the reply apart on each call. For "123|04000|Ativado", index 1 gives "04000" and
        /// index 5 gives an empty string; a null reply throws.
        /// </summary>
        private static string Campo(string resposta, int indice)
        {
            string[] campos = resposta.Split('|');
            return (campos.Length > indice) ? campos[indice] : "";
        }

        /// <summary>
        /// Código de retorno do comando (campo 1 da resposta), ou -1 quando a resposta não o tem.
        /// </summary>
        private static int CodigoRetorno(string resposta)
        {
            int codigo;
            // Parsing drops leading zeros, so "04005" becomes 4005, which is why callers compare
            // numbers such as 4005 and 10000 rather than text.
            if (int.TryParse(Campo(resposta, 1), out codigo))
                return codigo;
            return -1;
        }

        /// <summary>
        /// Mostra a resposta e propõe a sessão do último comando para a consulta de sessão.
        /// </summary>
        private void MostraResposta(string resposta)
        {
            textResposta.Text = resposta;
            // codigoSessao is read after the command, so it is the session of the reply just
            // shown.
            textSessao.Text = sat.codigoSessao.ToString();
        }

        private string Ativar()
        {
            // comboTipo index 0 maps to type 1; UF is parsed before the call, so a non-numeric
            // textUF throws before any command is sent.
            string resposta = sat.Ativar(comboTipo.SelectedIndex + 1, textCodigo.Text, textCNPJ.Text, int.Parse(textUF.Text));
            int codigo = CodigoRetorno(resposta);
            // Field 2 is the text that goes with the code, and it stays the reported message
            // unless the device log gives a reason.
            string mensagem = Campo(resposta, 2);

            // Only these two codes look up a reason in the log, and only for the session of this
            // activation.
            if (codigo == 4005 || codigo == 4099)
            {
                GerenciaSAT gerencia = new GerenciaSAT(sat);
                gerencia.ConfiguraCodigo(textCodigo.Text);
                string motivo = gerencia.VerificaRetornoAtivarSAT(codigo, sat.codigoSessao);
                // A reason that is found replaces the message sent online and is appended to the
                // reply; with null, field 2 stays the message and only a note is added.
                if (motivo != null)
                {
                    mensagem = motivo;
                    resposta += "\r\nMotivo: " + motivo;
                }
                else
                    resposta += "\r\nMotivo não encontrado no log";
            }

            // 4000 is reported as 0 and any other code as it is, including -1 when the reply had
            // no code. For example, 4099 with reason R records (4099, R).
            sat.infoSAT.InformaResultadoAtivacao((codigo == 4000) ? 0 : codigo, mensagem);
            // The send runs after every activation; a failure is appended to the reply instead of
            // aborting, so the device reply is still shown.
            try
            {
                sat.infoSAT.EnviaConfiguracaoOnline();
            }
            catch (Exception e)
            {
                resposta += "\r\nFalha ao enviar a configuração: " + e.Message;
            }

            return resposta;
        }

        /// <summary>
        /// Carrega o cadastro do equipamento (online, senão offline), preenche os campos e ativa
        /// o equipamento quando o cadastro pede ativação automática.
        /// </summary>
        private string CarregaConfiguracao()
        {
            // Gathers only the notes to append to the status text; an empty result means the load
            // raised nothing to report.
            string texto = "";
            int carregada = 0;

            try
            {
                // A result of 1 means loaded. A thrown error leaves carregada at 0, so the offline
                // attempt still runs.
                carregada = sat.infoSAT.BuscarConfiguracaoOnline(enderecoConfiguracao);
            }
            catch (Exception e)
            {
                texto += "\r\n\r\nFalha ao buscar a configuração online: " + e.Message;
            }

            if (carregada == 0)
                carregada = sat.infoSAT.BuscarConfiguracaoOffline();

            // The boxes are overwritten only when a registration was loaded.
            if (carregada == 1)
            {
                textCNPJ.Text = sat.infoSAT.CNPJ;
                textIE.Text = sat.infoSAT.IE;
                textUF.Text = sat.infoSAT.UF;
                textCNPJSH.Text = sat.infoSAT.CNPJSH;
                textAssinatura.Text = sat.infoSAT.assinaturaAC;

                // Automatic activation depends on the activation flag taken from the status
                // processed just before; buttonStatus_Click therefore stores the status before
                // calling this.
                if (sat.infoSAT.autoAtivar && !sat.infoSAT.equipamentoAtivado)
                    texto += "\r\n\r\nAtivação automática:\r\n" + Ativar();
            }

            return texto;
        }

        private void buttonConsultar_Click(object sender, EventArgs e)
        {
            MostraResposta(sat.Consulta());
        }

        private void buttonStatus_Click(object sender, EventArgs e)
        {
            // Status needs the activation code; with a wrong code, JanelaTests expects 10001 and
            // the detailed block is skipped.
            string resposta = sat.StatusOperacional(textCodigo.Text);
            string texto = resposta;

            // Only a successful status is decoded field by field; the raw reply is shown in every
            // case.
            if (CodigoRetorno(resposta) == 10000)
            {
                EstadoOperacional eo = new EstadoOperacional(resposta);
                texto += "\r\n\r\nNúmero de série: " + eo.getNumeroSerie() +
                         "\r\nTipo de LAN: " + eo.getTipoLan() +
                         "\r\nIP: " + eo.getLanIP() +
                         "\r\nMAC: " + eo.getLanMAC() +
                         "\r\nMáscara: " + eo.getLanMask() +
                         "\r\nGateway: " + eo.getLanGW() +
                         "\r\nDNS 1: " + eo.getLanDNS1() +
                         "\r\nDNS 2: " + eo.getLanDNS2() +
                         "\r\nStatus da LAN: " + eo.getLanStatus() +
                         "\r\nNível da bateria: " + eo.getNivelBateria() +
                         "\r\nMemória total: " + eo.getMTTotal() +
                         "\r\nMemória usada: " + eo.getMTUsada() +
                         "\r\nData e hora atual: " + eo.getDHatual() +
                         "\r\nVersão do software: " + eo.getVersaoSB() +
                         "\r\nVersão do layout: " + eo.getVersaoLayout() +
                         "\r\nÚltimo CF-e: " + eo.getUltimoCfe() +
                         "\r\nLista inicial: " + eo.getListaInicial() +
                         "\r\nLista final: " + eo.getListaFinal() +
                         "\r\nData e hora do último CF-e: " + eo.getDatahoraCfe() +
                         "\r\nÚltima comunicação com a SEFAZ: " + eo.getUltimaComunicacao() +
                         "\r\nEmissão do certificado: " + eo.getCertEmissao() +
                         "\r\nValidade do certificado: " + eo.getCertValidade() +
                         "\r\nEstado: " + Sat.Estado(eo.getEstado());
            }

            // The reply is stored in infoSAT whatever its code, and before CarregaConfiguracao,
            // which looks up the registration by the serial number stored here, as
            // ConfiguracoesSATTests shows.
            sat.infoSAT.ProcessaStatusOperacional(resposta);
            texto += CarregaConfiguracao();
            MostraResposta(texto);
        }

        private void buttonAtivar_Click(object sender, EventArgs e)
        {
            MostraResposta(Ativar());
        }

        private void buttonGerarAssinatura_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is modal and owned by this form; an error while building or showing
                // it goes straight to textResposta and leaves textSessao as it was.
                new GerarAssinatura(this).ShowDialog(this);
            }
            catch (Exception ex)
            {
                textResposta.Text = ex.Message;
            }
        }

        private void buttonAssociar_Click(object sender, EventArgs e)
        {
            // Sends the four boxes as typed; JanelaTests shows that an empty signature gets 13003.
            MostraResposta(sat.AssociarAssinatura(textCodigo.Text, textCNPJ.Text, textCNPJSH.Text, textAssinatura.Text));
        }

        private void buttonRede_Click(object sender, EventArgs e)
        {
            // The checkbox picks DHCP or IPFIX, and the address boxes are sent in both cases.
            MostraResposta(sat.ConfigurarRede(textCodigo.Text, checkDHCP.Checked ? "DHCP" : "IPFIX", textIP.Text,
                                              textMascara.Text, textGateway.Text, textDNS1.Text, textDNS2.Text));
        }

        private void buttonTrocar_Click(object sender, EventArgs e)
        {
            // This command uses its own current-code box rather than textCodigo, and comboOpcao
            // index 0 maps to option 1.
            MostraResposta(sat.TrocarCodigo(textCodigoAtual.Text, comboOpcao.SelectedIndex + 1, textNovoCodigo.Text, textConfirmacao.Text));
        }

        private void buttonAtualizar_Click(object sender, EventArgs e)
        {
            MostraResposta(sat.Atualizar(textCodigo.Text));
        }

        private void buttonBloquear_Click(object sender, EventArgs e)
        {
            MostraResposta(sat.Bloquear(textCodigo.Text));
        }

        private void buttonDesbloquear_Click(object sender, EventArgs e)
        {
            MostraResposta(sat.Desbloquear(textCodigo.Text));
        }

        private void buttonLogs_Click(object sender, EventArgs e)
        {
            string resposta = sat.ExtrairLogs(textCodigo.Text);
            // DecodificaLog returns null when the reply carries no log, and the raw reply is shown
            // instead.
            string log = GerenciaSAT.DecodificaLog(resposta);

            if (log != null)
                resposta = String.Join("|", resposta.Split('|'), 0, 5) + "\r\n\r\n" + log.Replace("\n", "\r\n");

            MostraResposta(resposta);
        }

        private void buttonSessao_Click(object sender, EventArgs e)
        {
            // ConsultaNumeroSessao não trata exceções; esta chamada usa uma sessão nova e não
            // muda a sessão proposta.
            try
            {
                // The session to look up comes from textSessao, so a non-numeric value makes
                // int.Parse throw and its message is shown.
                textResposta.Text = sat.ConsultaNumeroSessao(rnd.Next(1000000), textCodigo.Text, int.Parse(textSessao.Text));
            }
            catch (Exception ex)
            {
                textResposta.Text = ex.Message;
            }
        }
    }
}
