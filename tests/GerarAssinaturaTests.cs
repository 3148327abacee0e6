/*
 * Checks that the signature dialog signs with the certificate picked in its list, even when two
 * installed certificates share one subject name. Each certificate is made with openssl, installed
 * with certmgr into the user's My store and read back. The dialog is then driven by finding
 * controls by name and raising a click through reflection, and the result is verified with the
 * certificate's public key. The certificates and the temp folder are removed in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ConfiguradorSATW.Tests
{
    public class GerarAssinaturaTests
    {
        /// <summary>
        /// Output is read to the end before waiting, so a child writing a lot cannot block on a
        /// full pipe; a nonzero exit fails the test.
        /// </summary>
        static void Executa(string programa, string argumentos, string pasta)
        {
            Process processo = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, WorkingDirectory = pasta, RedirectStandardOutput = true });
            processo.StandardOutput.ReadToEnd();
            processo.WaitForExit();
            Assert.Equal(0, processo.ExitCode);
        }

        /// <summary>
        /// Instala no repositório My do usuário, como o README manda, um certificado novo com a sua chave.
        /// O Mono não entrega do repositório algumas chaves (expoente privado com um byte a menos): outra chave.
        /// </summary>
        static X509Certificate2 InstalaCertificado(string nome, string pasta)
        {
            X509Certificate2 certificado = null;
            // Makes up to four attempts, and each retry first removes the previous store entry, so
            // one call leaves at most one certificate installed.
            for (int i = 0; i < 4 && (certificado == null || !ChaveNoRepositorio(certificado)); i++)
            {
                if (certificado != null)
                    Remove(certificado);
                // -nodes leaves the key unencrypted so the export step reads it without a
                // password; the files are overwritten on each attempt.
                Executa("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -keyout chave.pem -out certificado.pem -subj \"/CN=" + nome + "\"", pasta);
                // The PKCS#12 file uses SHA1/3DES protection and a SHA1 MAC, with the password
                // that certmgr is given next.
                Executa("openssl", "pkcs12 -export -in certificado.pem -inkey chave.pem -out certificado.pfx -passout pass:teste -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1", pasta);
                Executa("certmgr", "-add -c -p teste My certificado.pfx", pasta);
                // Loaded from the PEM file, this copy has no private key; it only supplies the
                // thumbprint and public key for lookups and checks.
                certificado = new X509Certificate2(Path.Combine(pasta, "certificado.pem"));
            }
            return certificado;
        }

        static bool ChaveNoRepositorio(X509Certificate2 certificado)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // Index 0 assumes the thumbprint is in the store; an empty result throws.
            bool temChave = store.Certificates.Find(X509FindType.FindByThumbprint, certificado.Thumbprint, false)[0].HasPrivateKey;
            store.Close();
            return temChave;
        }

        static void Remove(X509Certificate2 certificado)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(certificado);
            store.Close();
        }

        /// <summary>
        /// Escolhe o certificado na lista da janela, preenche os CNPJs e clica em gerar.
        /// </summary>
        static string Assina(X509Certificate2 certificado)
        {
            // A null owner builds the dialog without the main window.
            GerarAssinatura tela = new GerarAssinatura(null);
            ListBox lista = (ListBox)tela.Controls.Find("listaCertificados", true)[0];
            foreach (object item in lista.Items)
            {
                // List items wrap their certificate in a public field named certificado, read by
                // reflection; matching by thumbprint tells apart items that share a name.
                if (((X509Certificate2)item.GetType().GetField("certificado").GetValue(item)).Thumbprint == certificado.Thumbprint)
                    lista.SelectedItem = item;
            }
            tela.Controls.Find("textSH", true)[0].Text = "16716114000172";
            tela.Controls.Find("textContribuinte", true)[0].Text = "88979042000167";
            // Button.OnClick is protected, so it is invoked by reflection to raise Click as a real
            // click would.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela.Controls.Find("button1", true)[0], new object[] { EventArgs.Empty });
            return tela.Controls.Find("richAssinatura", true)[0].Text;
        }

        [Fact]
        public void AssinaComOCertificadoEscolhidoEntreNomesIguais()
        {
            // The random part keeps the shared name unique per run; the suffix after the colon
            // equals the value typed into textSH.
            string nome = "SH TESTE " + Guid.NewGuid().ToString("N") + ":16716114000172";
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            X509Certificate2[] certificados = { InstalaCertificado(nome, pasta), InstalaCertificado(nome, pasta) };
            // A janela lista o repositório MY e o certmgr instala no My: no Linux, uma pasta só, como o README manda.
            string repositorios = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "certs");
            // The symlink is created only when MY is missing, and it stays in place after the
            // test.
            if (!Directory.Exists(Path.Combine(repositorios, "MY")))
                Executa("ln", "-s My MY", repositorios);

            try
            {
                foreach (X509Certificate2 certificado in certificados)
                {
                    string assinatura = Assina(certificado);
                    RSACryptoServiceProvider chavePublica = (RSACryptoServiceProvider)certificado.PublicKey.Key;
                    // The expected signed data is the textSH value followed by the
                    // textContribuinte value, in ASCII, hashed with SHA-256; a failure message
                    // shows the signature.
                    Assert.True(chavePublica.VerifyData(Encoding.ASCII.GetBytes("1671611400017288979042000167"), "SHA256", Convert.FromBase64String(assinatura)), assinatura);
                }
            }
            finally
            {
                foreach (X509Certificate2 certificado in certificados)
                    Remove(certificado);
                Directory.Delete(pasta, true);
            }
        }
    }
}
