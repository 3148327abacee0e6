/*
 * Turns two specific result codes of an activation call into a readable message by fetching and
 * searching the device log. GerenciaSAT holds the channel and the code set by ConfiguraCodigo.
 * VerificaRetornoAtivarSAT calls LogSAT, which requests the logs and decodes the Base64 sixth
 * field through DecodificaLog. The decoded text is passed to a ProcessaLog, which splits it into
 * lines and cuts out the block for the session. ProcessaLog then answers first-match searches,
 * which the caller tries in a fixed priority order.
 */
using System;
using System.Text;

namespace ConfiguradorSATW
{
	public class GerenciaSAT
	{
		private Sat sat;
        /// <summary>
        /// Set only through ConfiguraCodigo; LogSAT reads its Length, so it has to be set before
        /// VerificaRetornoAtivarSAT reaches LogSAT.
        /// </summary>
        private string codigoAtivacao;
		
		public GerenciaSAT(Sat canal)
		{
			sat = canal;
		}

		public void ConfiguraCodigo(string nCodigo)
		{
			codigoAtivacao = nCodigo;
		}

		private string LogSAT()
		{
			string cod = codigoAtivacao;
            // An empty code is replaced by a fixed eight-character value before the log request is
            // sent.
            if (cod.Length < 1)
				cod = "00000000";

			return DecodificaLog(sat.ExtrairLogs(cod));
		}

		/// <summary>
		/// Returns the log text of an ExtrairLogs reply, or null when the reply has no sixth field.
		/// </summary>
		public static string DecodificaLog(string resposta)
		{
			String[] resplog = resposta.Split('|');
			
            if (resplog.Length > 5)
            {
                // The sixth field holds Base64 of UTF-8 text; a malformed field makes
                // Convert.FromBase64String throw, and nothing here catches it.
                byte[] resultadoBytes = Convert.FromBase64String(resplog[5]);
                return Encoding.UTF8.GetString(resultadoBytes);
            }

			return null;
		}

        public string VerificaRetornoAtivarSAT(int resultado, int codigoSessao)
        {
            string rMsgRespostaAtivacao = null;

            // Only result codes 4005 and 4099 lead to a log lookup. Any other code returns null at
            // once, as do a log reply without a sixth field and a session that no log line names.
            if (resultado == 4005 || resultado == 4099)
            {
                string saidaLog = LogSAT();
                if (saidaLog != null)
                {
                    ProcessaLog prcl = new ProcessaLog();
                    prcl.InformaLog(saidaLog);
                    string[] logatv = prcl.BuscaLogComando(codigoSessao);
                    if (logatv != null)
                    {
                        string mensa;
                        //Primeiro procura a Rejeicao...
                        mensa = prcl.BuscaLinha(logatv, "Rejeição:");
                        // A rejection line takes priority over every other check; Substring drops
                        // whatever text precedes the marker on that line.
                        if (mensa != null)
                            rMsgRespostaAtivacao = mensa.Substring(mensa.IndexOf("Rejeição:"));
                        else
                        {
                            // The next check depends on the code: 4005 looks for one fixed message
                            // and 4099 for another, each mapped to its own text.
                            if (resultado == 4005)
                            {
                                if (prcl.BuscaLinha(logatv, "erro soap codigo 28") != null)
                                    rMsgRespostaAtivacao = "Equipamento sem rede";
                            }
                            else
                            {
                                if (prcl.BuscaLinha(logatv, "20 em 0-unable to get local issuer certificate") != null)
                                    rMsgRespostaAtivacao = "Erro na cadeia de certificados do SAT";
                            }

                            if (rMsgRespostaAtivacao == null)
                            {
                                // Checked for both codes, but only when the code-specific check
                                // produced no message.
                                if (prcl.BuscaLinha(logatv, "Status do equipamento não permite ativação") != null ||
                                    prcl.BuscaLinha(logatv, "Certificado enviado não confere com o escolhido na declaração de posse") != null)
                                    rMsgRespostaAtivacao = "Status de vinculação incorreto";
                            }
                        }

                        //Depois procura o resultado da parametrizacao
                        if (rMsgRespostaAtivacao == null)
                        {
                            // The four result markers are tried in this order and the first line
                            // found decides the message, so reordering these blocks changes which
                            // step is reported when several appear.
                            mensa = prcl.BuscaLinha(logatv, "CFeParametrizacao resultado:");
                            if (mensa != null)
                                rMsgRespostaAtivacao = mensa.Substring(mensa.IndexOf("CFeParametrizacao resultado:"));
                        }

                        //Depois procura o resultado da certificacao
                        if (rMsgRespostaAtivacao == null)
                        {
                            mensa = prcl.BuscaLinha(logatv, "CFeCertificacao resultado:");
                            if (mensa != null)
                                rMsgRespostaAtivacao = mensa.Substring(mensa.IndexOf("CFeCertificacao resultado:"));
                        }

                        //Depois procura o resultado da ativacao
                        if (rMsgRespostaAtivacao == null)
                        {
                            mensa = prcl.BuscaLinha(logatv, "CFeAtivacao resultado:");
                            if (mensa != null)
                                rMsgRespostaAtivacao = mensa.Substring(mensa.IndexOf("CFeAtivacao resultado:"));
                        }

                        //Depois procura o resultado do sefaz
                        if (rMsgRespostaAtivacao == null)
                        {
                            mensa = prcl.BuscaLinha(logatv, "CFeServicoNacional resultado:");
                            if (mensa != null)
                                rMsgRespostaAtivacao = mensa.Substring(mensa.IndexOf("CFeServicoNacional resultado:"));
                        }

                        //Excessao para "retorno OK da ativacao"
                        if (rMsgRespostaAtivacao != null)
                        {
                            // A matched line carrying the success text is not treated as an error,
                            // so the method returns null for it.
                            if (rMsgRespostaAtivacao.Contains("Solicitação de dados efetuada com sucesso"))
                                rMsgRespostaAtivacao = null;
                        }
                    }
                }
            }

            return rMsgRespostaAtivacao;
        }

	}

	public class ProcessaLog
	{
		private string[] linhas;

		public void InformaLog(string log)
		{
			linhas = log.Split('\n');
		}

		/// <summary>
		/// Returns the lines from the first one naming the session up to, but not including, the
		/// "Resposta enviada para AC" line, or null if no log was set or no line names the session.
		/// </summary>
		public string[] BuscaLogComando(int numeroSessao)
		{
			string busca = " sessão " + numeroSessao;
			string[] tlog = null;
			int ini;
			int fim;
			int i;

			if (linhas != null)
			{
				ini = 0;
				fim = 0;

				for (i = 0; i < linhas.Length; i++)
				{
					if (linhas[i].Contains(busca))
					{
						ini = i;
						break;
					}
				}

				// No line names the session: there is no block, so older entries are not taken.
				if (i == linhas.Length)
					return null;

				// If no end marker is found, the block runs to the end of the log.
				for (fim = ini+1; fim < linhas.Length; fim++)
				{
					if (linhas[fim].Contains("Resposta enviada para AC"))
						break;
				}

				int tam = fim - ini;
				
                if (tam > 0)
					tlog = new string[tam];

				if (tlog != null)
				{
					for (i = 0; i < tam; i++)
						tlog[i] = linhas[i + ini];
				}

			}
			return tlog;
		}

        public string BuscaLinha(string[] subLista, string identificaLinha)
        {
            string retorno = null;

            if (subLista == null)
                subLista = linhas;

            if (subLista != null)
            {
                for (int i = 0; i < subLista.Length; i++)
                {
                    // Returns the whole first line containing the text; later matches are ignored.
                    if (subLista[i].Contains(identificaLinha))
                    {
                        retorno = subLista[i];
                        break;
                    }
                }
            }

            return retorno;
        }
	}
}
