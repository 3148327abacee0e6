/*
 * Lets the user pick a certificate from the current user's store and signs the software-house CNPJ
 * followed by the taxpayer CNPJ with its private key. The result is shown as Base64. The
 * constructor fills the certificate list and pre-fills both CNPJs from the ConfiguradorSAT screen.
 * The button handler checks the inputs, warns about certificate problems, signs the data and, when
 * a screen is attached, passes the signature back to it through setAssinaturaAC.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Security;

namespace ConfiguradorSATW
{
    public partial class GerarAssinatura : Form
    {
        /// <summary>
        /// May be null; then the CNPJ fields start empty and the signature is only shown, not
        /// passed back.
        /// </summary>
        private ConfiguradorSAT telaConfiguradorSAT;
        private static SecureString ss;

        public GerarAssinatura(ConfiguradorSAT configurador)
        {
            telaConfiguradorSAT = configurador;
            // Must run before buscaCertificados, because listaCertificados is created in
            // InitializeComponent.
            InitializeComponent();
            buscaCertificados();

            if (telaConfiguradorSAT != null)
            {
                textSH.Text = telaConfiguradorSAT.getCNPJSH();
                textContribuinte.Text = telaConfiguradorSAT.getCNPJ();
            }
        }

        /// <summary>
        /// Adds every certificate in the current user's personal (My) store to the list, valid or
        /// not, each wrapped in a CertInfo so the ListBox shows its ToString text.
        /// </summary>
        private void buscaCertificados()
        {
            X509Certificate2Collection coll = null;
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);

            coll = store.Certificates;
            for (int i = 0; i < coll.Count; i++)
            {
                CertInfo infocertificado = new CertInfo(coll[i]);
                listaCertificados.Items.Add(infocertificado);
            }


            store.Close();
        }


        // Obtem o certificado de acordo com o nome 
        private static X509Certificate2 ObterCertificadoDigital(string commonname)
        {
            X509Certificate2 CertificadoDigital = null;
            X509Certificate2Collection colecao = null;
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);

            colecao = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            for (int i = 0; i < colecao.Count; i++)
            {
                if (colecao[i].GetNameInfo(X509NameType.SimpleName, false).Equals(commonname))
                {
                    CertificadoDigital = colecao[i];
                }
            }
            store.Close();

            if (CertificadoDigital == null)
            {
                store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.OpenExistingOnly);

                colecao = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                for (int i = 0; i < colecao.Count; i++)
                {
                    if (colecao[i].GetNameInfo(X509NameType.SimpleName, false).Equals(commonname))
                    {
                        CertificadoDigital = colecao[i];
                    }
                }
                store.Close();
            }

            return CertificadoDigital;
        }

        // Converte a string em um array de bytes
        private static byte[] StringToByteArray(string dados)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetBytes(dados);
        }

        // Converte um array de bytes em uma string Base64
        private static string ByteArrayToString(byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Returns null when the certificate is in its validity period and its Subject contains the
        /// CNPJ as a plain substring. Each failing check overwrites the message before it, so only
        /// the last failure is reported.
        /// </summary>
        private static string VerificaCertificado(X509Certificate2 CertificadoDigital, string cnpjProprietario)
        {
            string resultado = null;

            try
            {
                if (CertificadoDigital.NotBefore > DateTime.Now)
                {
                    resultado = "Certificado ainda não é válido - " + CertificadoDigital.NotBefore.ToShortDateString();
                }

                if (CertificadoDigital.NotAfter < DateTime.Now)
                {
                    resultado = "Certificado com validade expirada - " + CertificadoDigital.NotAfter.ToShortDateString();
                }

                if (CertificadoDigital.Subject.Contains(cnpjProprietario) == false)
                {
                    resultado = "CNPJ software house não está de acordo com o certificado informado.";
                }
            }
            catch (Exception)
            {
                resultado = "Erro ao carregar certificado.";
            }

            return resultado;
        }


        /// <summary>
        /// On any exception this returns the exception message instead of a signature, and the
        /// caller shows and passes on that text the same way.
        /// </summary>
        private static string AssinarDocumento(X509Certificate2 CertificadoDigital, string dadosOriginais)
        {
            string stringbase64;
            try
            {
                RSACryptoServiceProvider provedor = null;

                // For a subject containing "A3", the key is reopened through the default key
                // container of the certificate key's own provider rather than used from PrivateKey
                // directly.
                if (CertificadoDigital.Subject.Contains("A3"))
                {
                    CspParameters parametros = new CspParameters(1, ((RSACryptoServiceProvider)CertificadoDigital.PrivateKey).CspKeyContainerInfo.ProviderName);
                    parametros.Flags = CspProviderFlags.UseDefaultKeyContainer;

                    provedor = new RSACryptoServiceProvider(parametros);
                }
                else
                {
                    provedor = (RSACryptoServiceProvider)CertificadoDigital.PrivateKey;

                    // A key kept in a named container is reopened under the provider type and name
                    // that a fresh RSACryptoServiceProvider uses; a key with no named container
                    // signs as it is, since reopening it would make a new random key.
                    if (provedor.CspKeyContainerInfo.KeyContainerName != null)
                    {
                        CspKeyContainerInfo new_cspInfo = new RSACryptoServiceProvider().CspKeyContainerInfo;
                        CspParameters parametros = new CspParameters(new_cspInfo.ProviderType, new_cspInfo.ProviderName, provedor.CspKeyContainerInfo.KeyContainerName);

                        provedor = new RSACryptoServiceProvider(parametros);
                    }
                }

                // The digest name comes from the certificate's own signature algorithm, e.g.
                // "sha256RSA" becomes "SHA256RSA" and then "SHA256", which MapNameToOID turns into
                // the hash OID for SignData.
                string algoritmo = CertificadoDigital.SignatureAlgorithm.FriendlyName.ToUpper().Replace("RSA", string.Empty);

                byte[] dadosBytes = StringToByteArray(dadosOriginais);
                byte[] sign = provedor.SignData(dadosBytes, CryptoConfig.MapNameToOID(algoritmo));
                stringbase64 = ByteArrayToString(sign);
            }
            catch (Exception ex)
            {
                stringbase64 = ex.Message;
            }

            return stringbase64;
        }

        /// <summary>
        /// Checks run in order and stop at the first problem: a selected certificate, then two
        /// 14-character CNPJs. Only the length is checked, not whether the characters are digits.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            richAssinatura.Text = "";

            CertInfo cert = (CertInfo)listaCertificados.SelectedItem;

            if (cert == null)
            {
                MessageBox.Show("Certificado não selecionado. Selecione um certificado");
                return;
            }

            if (textSH.Text.Length != 14)
            {
                MessageBox.Show("CNPJ software house com tamanho inválido. Informe apenas números");
                return;
            }
            if (textContribuinte.Text.Length != 14)
            {
                MessageBox.Show("CNPJ contribuinte com tamanho inválido. Informe apenas números");
                return;
            }

            // A certificate problem only warns; signing still goes ahead.
            string erro = VerificaCertificado(cert.certificado, textSH.Text);
            if (erro != null)
            {
                MessageBox.Show(erro + "\nA assinatura gerada pode não ser aceita pela SEFAZ", "Erro com certificado");
            }

            // The signed text is the software-house CNPJ followed directly by the taxpayer CNPJ,
            // e.g. "11111111111111"+"22222222222222" gives 28 characters with no separator.
            string assinatura_b64 = AssinarDocumento(cert.certificado, textSH.Text + textContribuinte.Text);

            richAssinatura.Text = assinatura_b64;

            if (telaConfiguradorSAT != null) { 
                // The arguments go in the order taxpayer CNPJ, software-house CNPJ, signature,
                // which is the reverse of the concatenation order used for signing.
                telaConfiguradorSAT.setAssinaturaAC(textContribuinte.Text, textSH.Text, assinatura_b64);
            }
        }


        private class CertInfo
        {
            public X509Certificate2 certificado;

            public CertInfo(X509Certificate2 ncert)
            {
                certificado = ncert;
            }

            //apenas para repassar o nome (evitar varios GetNameInfo)
            public string nome()
            {
                string nc = "";
                if (certificado != null)
                {
                    nc = certificado.GetNameInfo(X509NameType.SimpleName, false);
                }
                return nc;
            }
            /// <summary>
            /// The ListBox uses this text for each entry: the simple name, then " - " and the
            /// expiry date, or "certificado nulo" when no certificate is held.
            /// </summary>
            public override string ToString()
            {
                string texto = "certificado nulo";
                if (certificado != null)
                {
                    texto = certificado.GetNameInfo(X509NameType.SimpleName, false);
                    texto = texto + " - " + certificado.NotAfter.ToShortDateString();
                }
                return texto;
            }
        }
    }
}
