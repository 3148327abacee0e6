/*
 * Holds the setup for one SAT unit, keyed by its nine-character serial number, and fills it from a
 * parsed status report, fixed offline values or an XML reply from the configured web address.
 * Setting a new serial clears every derived field and the online-loaded flag. The serial therefore
 * has to be set, directly or through ProcessaStatusOperacional, before BuscarConfiguracaoOnline
 * can fetch. EnviaConfiguracaoOnline then posts the values back, but only after a successful
 * online load that marked the unit as registered.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Specialized;

namespace ConfiguradorSATW
{
    public class ConfiguracoesSAT
    {
        public int timeoutConecta = 2000;

        private string enderecoWebConfig;
        private string emailSuporte;
        private string emailRetorno;
        /// <summary>
        /// Caches a successful online load. Only InformaNumeroSerie, on a serial change, and
        /// BuscarConfiguracaoOffline clear it.
        /// </summary>
        private bool configuracoesOnlineCarregada;

        private string numeroSerie;
        public string UF;
        public string CNPJ;
        public string IE;
        public string CNPJSH;
        public string assinaturaAC;
        public bool equipamentoAtivado;
        public bool equipamentoAssociado;
        public bool autoAtivar;
        public bool cadastrado;
        public int erroAtivacaoCodigo;
        public string erroAtivacaoMensagem;
        public bool redeOnline;

        public ConfiguracoesSAT()
        {
            enderecoWebConfig = "http://tsat.servidor.example/tsat";
            emailSuporte = "";
            emailRetorno = "";
            numeroSerie = null;
            // With numeroSerie still null, the guard in InformaNumeroSerie is skipped, so this
            // call sets every field to its reset value.
            InformaNumeroSerie(null);
        }

        public void InformaResultadoAtivacao(int codigo, string mensagem)
        {
            erroAtivacaoCodigo = codigo;
            erroAtivacaoMensagem = mensagem;
        }

        public string LeNumeroSerie()
        {
            return numeroSerie;
        }

        /// <summary>
        /// When no serial is stored, any value, null included, is accepted. Once one is stored,
        /// only a different nine-character serial replaces it. Passing the same serial again leaves
        /// the loaded configuration intact.
        /// </summary>
        public void InformaNumeroSerie(string ns)
        {
            if (numeroSerie != null)
            {
                if (ns == null)
                    return;
                if (ns.Length != 9)
                    return;
                if ((numeroSerie != null) && (ns.CompareTo(numeroSerie) == 0))
                    return;
            }

            numeroSerie = ns;

            // Every accepted serial starts from these defaults, so values loaded for a previous
            // unit never carry over.
            UF = "35";
            CNPJ = null;
            IE = null;
            CNPJSH = null;
            assinaturaAC = null;
            configuracoesOnlineCarregada = false;
            autoAtivar = false;
            cadastrado = false;
            equipamentoAtivado = false;
            equipamentoAssociado = false;
            redeOnline = false;
        }

        public void ProcessaStatusOperacional(string status)
        {
            EstadoOperacional eo = new EstadoOperacional(status);
            String ns = eo.getNumeroSerie();
            if ((ns != null) && (ns.Length == 9))
            {
                // This call may reset the flags, so it must come before the three flags are set
                // below.
                InformaNumeroSerie(ns);

                // The emission certificate counts as not activated when "12/1969" is found at a
                // position above zero in its text.
                if (eo.getCertEmissao().IndexOf("12/1969") > 0)
                    equipamentoAtivado = false;
                else
                    equipamentoAtivado = true;

                // The unit counts as not associated when the last CFe field equals this fixed run
                // of zeros.
                if (eo.getUltimoCfe().CompareTo("00000000000000000000000000000000000000000000") == 0)
                    equipamentoAssociado = false;
                else
                    equipamentoAssociado = true;

                if (eo.getLanStatus().CompareTo("CONECTADO") == 0)
                    redeOnline = true;
                else
                    redeOnline = false;
            }
        }

        public int EnviaEmailLog(String end, String mensagem, String log)
        {
            return 0;
        }

        public int BuscarConfiguracaoOffline()
        {
            int retorno = 0;

            if ((numeroSerie == null) || (numeroSerie.Length != 9))
                return 0;

            // int.Parse throws on a nine-character serial that is not all digits. Only serials
            // above 900000000 get the fixed values below, with a return of 1. Any other serial
            // returns 0 and changes nothing.
            if (int.Parse(numeroSerie) > 900000000)
            {
                CNPJ = "88979042000167";
                IE = "111111111111";
                UF = "35";
                CNPJSH = "16716114000172";
                assinaturaAC = "SGR-SAT SISTEMA DE GESTAO E RETAGUARDA DO SAT";
                configuracoesOnlineCarregada = false;
                autoAtivar = false;
                cadastrado = false;
                retorno = 1;
            }

            return retorno;
        }

        /// <summary>
        /// Returns the trimmed text of the first element written exactly as &lt;parametro&gt;, or
        /// null. Trace with "&lt;UF&gt;35&lt;/UF&gt;" and "UF": the tag is found at 0, the next
        /// "&gt;" is at 3, so content starts at 4. The close tag is at 6, so Substring(4, 2) gives
        /// "35". Attributes on the tag make it unmatched.
        /// </summary>
        private String LerParametroXml(String xml, String parametro)
        {
            String retorno = null;
            int ini, fim;
            ini = xml.IndexOf("<" + parametro + ">");
            if (ini >= 0)
            {
                ini += 1;
                ini = xml.IndexOf(">", ini);
                ini += 1;
                fim = xml.IndexOf("</" + parametro + ">", ini);
                if (fim > 0)
                {
                    retorno = xml.Substring(ini, fim - ini);
                }
            }
            return (retorno != null) ? retorno.Trim() : null;
        }

        public int BuscarConfiguracaoOnline(String endereco)
        {
            int retorno = 0;
            string responseStr = null;

            if (endereco != null)
                enderecoWebConfig = endereco;

            // Returns 1 without a request once a load has succeeded for the current serial, even
            // if a new endereco was just stored.
            if (configuracoesOnlineCarregada)
                return 1;

            if ((numeroSerie == null) || (numeroSerie.Length != 9))
                return 0;

            // create the server request
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(enderecoWebConfig + "/Arquivos/InfoSat.ashx?NumeroSerie=" + numeroSerie);
            request.AutomaticDecompression = DecompressionMethods.GZip;

            // get response
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
                using (Stream responseStream = response.GetResponseStream()) {
                    using (StreamReader reader = new StreamReader(responseStream)) {
                        responseStr = reader.ReadToEnd();
                    }
                }
            }
            if (responseStr != null)
            {
                String retornoStr;

                // The reply is used only if it has a SAT element. Otherwise the method returns 0
                // and no field changes.
                retornoStr = LerParametroXml(responseStr, "SAT");
                if (retornoStr != null)
                {
                    retornoStr = LerParametroXml(responseStr, "NumeroSerie");
                    // A mismatched serial returns 0 before any field is touched. A missing
                    // NumeroSerie element is accepted.
                    if ((retornoStr != null) && (numeroSerie.CompareTo(retornoStr) != 0))
                        return 0;

                    // A missing element keeps the field's current value, not a reset value.
                    retornoStr = LerParametroXml(responseStr, "UF");
                    if (retornoStr != null)
                        UF = retornoStr;

                    retornoStr = LerParametroXml(responseStr, "CNPJ");
                    if (retornoStr != null)
                        CNPJ = retornoStr;

                    retornoStr = LerParametroXml(responseStr, "IE");
                    if (retornoStr != null)
                        IE = retornoStr;

                    retornoStr = LerParametroXml(responseStr, "CNPJSH");
                    if (retornoStr != null)
                        CNPJSH = retornoStr;

                    retornoStr = LerParametroXml(responseStr, "AssinaturaAC");
                    if (retornoStr != null)
                        assinaturaAC = retornoStr.Trim();

                    retornoStr = LerParametroXml(responseStr, "AutoAtivar");
                    if (retornoStr != null)
                    {
                        autoAtivar = false;
                        // The match is exact and case-sensitive, which agrees with bool.ToString()
                        // used when posting AutoAtivar back.
                        if (retornoStr.CompareTo("True") == 0)
                            autoAtivar = true;
                    }

                    retornoStr = LerParametroXml(responseStr, "Cadastrado");
                    if (retornoStr != null)
                    {
                        cadastrado = false;
                        if (retornoStr.CompareTo("1") == 0)
                            cadastrado = true;
                    }

                    configuracoesOnlineCarregada = true;
                    retorno = 1;
                }
            }

            return retorno;
        }

        public int EnviaConfiguracaoOnline()
        {
            int retorno = 0;

            // Posting requires a successful online load for the current serial and a reply that
            // marked the unit as registered.
            if (! configuracoesOnlineCarregada)
                return 0;

            if ((numeroSerie == null) || (numeroSerie.Length != 9))
                return 0;

            if (! cadastrado)
                return 0;

            // build the request string
            String url = enderecoWebConfig + "/CadastroSATs/Registra";
            NameValueCollection post = new NameValueCollection();
            post.Add("NumeroSerie", numeroSerie);
            if (CNPJ != null)
                post.Add("CNPJ", CNPJ);
            if (IE != null)
                post.Add("IE", IE);
            if (UF != null)
                post.Add("UF", UF);
            if (CNPJSH != null)
                post.Add("CNPJSH", CNPJSH);
            if (assinaturaAC != null)
                post.Add("AssinaturaAC", assinaturaAC.Trim());
            post.Add("AutoAtivar", autoAtivar.ToString());
            // The error fields go out only for a nonzero code. The message is sent only together
            // with a code.
            if (erroAtivacaoCodigo != 0)
            {
                post.Add("ErroAtivacaoCodigo", erroAtivacaoCodigo.ToString());
                if (erroAtivacaoMensagem != null)
                    post.Add("ErroAtivacaoMensagem", erroAtivacaoMensagem);
            }

            using (WebClient client = new WebClient())
            {
                // UploadValues posts the collection as a form. An exception here propagates, so
                // the method returns 1 only when the post completes.
                client.UploadValues(url, post);
                retorno = 1;
            }

            return retorno;
        }
    }
}
