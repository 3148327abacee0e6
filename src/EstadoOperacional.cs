/*
 * Reads a status reply from the device as a '|'-separated list of fields and gives each field by a
 * fixed position. Fields 5 to 27 are read, and 0 to 4 never are. Each getter returns "" (or -1 for
 * the state) when the reply is too short to hold its position. Date and time fields are rearranged
 * into day/month/year form only when they have the expected length. The numeric state field can
 * also be read as a label.
 */
using System;

namespace ConfiguradorSATW
{
    class EstadoOperacional
    {
        /// <summary>
        /// Fields of the reply, split on '|' and kept as given; getters index into it by fixed
        /// position.
        /// </summary>
        private string[] tokens;
    	public EstadoOperacional(string entrada)
    	{
            // A null reply is treated as empty, which splits into one empty token, so every getter
            // falls back to its default instead of throwing.
            if (entrada == null) entrada = "";
    		tokens = entrada.Split('|');
    	}

        public string getNumeroSerie()
        {
            // Each getter checks Length against its index so that a short reply yields "" rather
            // than an IndexOutOfRangeException; the same pattern repeats for positions 5 through
            // 26.
            if (tokens.Length > 5) return tokens[5];
            else return "";
        }

        public string getTipoLan()
        {
            if (tokens.Length > 6) return tokens[6];
            else return "";
        }

        public string getLanIP()
        {
            if (tokens.Length > 7) return tokens[7];
            else return "";
        }

        public string getLanMAC()
        {
            if (tokens.Length > 8) return tokens[8];
            else return "";
        }

        public string getLanMask()
        {
            if (tokens.Length > 9) return tokens[9];
            else return "";
        }

        public string getLanGW()
        {
            if (tokens.Length > 10) return tokens[10];
            else return "";
        }

        public string getLanDNS1()
        {
            if (tokens.Length > 11) return tokens[11];
            else return "";
        }

        public string getLanDNS2()
        {
            if (tokens.Length > 12) return tokens[12];
            else return "";
        }

        public string getLanStatus()
        {
            if (tokens.Length > 13) return tokens[13];
            else return "";
        }

        public string getNivelBateria()
        {
            if (tokens.Length > 14) return tokens[14];
            else return "";
        }

        public string getMTTotal()
        {
            if (tokens.Length > 15) return tokens[15];
            else return "";
        }

        public string getMTUsada()
        {
            if (tokens.Length > 16) return tokens[16];
            else return "";
        }

        public string getDHatual()
        {
            string rDHatual = "";
            if (tokens.Length > 17)
            {
                // Only a 14-character value is read as packed year, month, day, hour, minute and
                // second, rearranged to day/month/year hh:mm:ss, e.g. "12345678901234" becomes
                // "78/56/1234 90:12:34"; any other length is returned unchanged, and the digits
                // are not checked.
                if (tokens[17].Length == 14)
                {
                    rDHatual = tokens[17].Substring(6,2) + "/" + tokens[17].Substring(4,2) + "/" + 
                               tokens[17].Substring(0,4) + " " + 
                               tokens[17].Substring(8,2) + ":" +
                               tokens[17].Substring(10,2) + ":" +
                               tokens[17].Substring(12,2);
                }
                else
                    rDHatual = tokens[17];
            }
            return rDHatual;
        }

        public string getVersaoSB()
        {
            if (tokens.Length > 18) return tokens[18];
            else return "";
        }

        public string getVersaoLayout()
        {
            if (tokens.Length > 19) return tokens[19];
            else return "";
        }

        public string getUltimoCfe()
        {
            if (tokens.Length > 20) return tokens[20];
            else return "";
        }

        public string getListaInicial()
        {
            if (tokens.Length > 21) return tokens[21];
            else return "";
        }

        public string getListaFinal()
        {
            if (tokens.Length > 22) return tokens[22];
            else return "";
        }

        public string getDatahoraCfe()
        {
            string rDHRcfe = "";
            if (tokens.Length > 23)
            {
                // Same 14-character reformatting as getDHatual, applied to position 23.
                if (tokens[23].Length == 14)
                {
                    rDHRcfe = tokens[23].Substring(6, 2) + "/" + tokens[23].Substring(4, 2) + "/" +
                               tokens[23].Substring(0, 4) + " " +
                               tokens[23].Substring(8, 2) + ":" +
                               tokens[23].Substring(10, 2) + ":" +
                               tokens[23].Substring(12, 2);
                }
                else
                    rDHRcfe = tokens[23];
            }
            return rDHRcfe;
        }

        public string getUltimaComunicacao()
        {
            string rDaHoraComunicacao = "";
            if (tokens.Length > 24)
            {
                // Same 14-character reformatting for position 24; a missing field gives "".
                if (tokens[24].Length == 14)
                {
                    rDaHoraComunicacao = tokens[24].Substring(6, 2) + "/" + tokens[24].Substring(4, 2) + "/" +
                               tokens[24].Substring(0, 4) + " " +
                               tokens[24].Substring(8, 2) + ":" +
                               tokens[24].Substring(10, 2) + ":" +
                               tokens[24].Substring(12, 2);
                }
                else
                    rDaHoraComunicacao = tokens[24];
            }
            return rDaHoraComunicacao;
        }

        public string getCertEmissao()
        {
            string rCertEmissao = "";
            if (tokens.Length > 25)
            {
                // Eight characters are read as year, month and day only and rearranged to
                // day/month/year, e.g. "12345678" becomes "78/56/1234"; other lengths pass through
                // unchanged.
                if (tokens[25].Length == 8)
                {
                    rCertEmissao = tokens[25].Substring(6, 2) + "/" + tokens[25].Substring(4, 2) + "/" +
                                   tokens[25].Substring(0, 4);
                }
                else
                    rCertEmissao = tokens[25];
            }
            return rCertEmissao;
        }

        public string getCertValidade()
        {
            string rCertValid = "";
            if (tokens.Length > 26)
            {
                // Same eight-character reformatting as getCertEmissao, for position 26.
                if (tokens[26].Length == 8)
                {
                    rCertValid = tokens[26].Substring(6, 2) + "/" + tokens[26].Substring(4, 2) + "/" +
                                 tokens[26].Substring(0, 4);
                }
                else
                    rCertValid = tokens[26];
            }
            return rCertValid;
        }

        public int getEstado()
        {
            // Returns -1 when the reply has no position 27; a field that is present but not an
            // integer makes int.Parse throw FormatException, and getEstadoString does not catch
            // it.
            if (tokens.Length > 27) 
                return int.Parse(tokens[27]);
            else
                return -1;
        }

        public string getEstadoString()
        {
            // Codes 0 to 4 map to labels; -1 from a short reply and any other code leave the empty
            // string.
            string resposta = "";
            switch (getEstado())
            {
                case 0:
                    resposta = "Desbloqueado";
                    break;
                case 1:
                    resposta = "Bloqueio Sefaz";
                    break;
                case 2:
                    resposta = "Bloqueio contribuinte";
                    break;
                case 3:
                    resposta = "Bloqueio autônomo";
                    break;
                case 4:
                    resposta = "Bloqueio para desativação";
                    break;
            }

            return resposta;
        }


    }
}
