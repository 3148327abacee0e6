using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Xunit;

namespace ConfiguradorSATW.Tests
{
    public class GerarAssinaturaTests
    {
        static void Executa(string programa, string argumentos, string pasta)
        {
            Process processo = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, WorkingDirectory = pasta, RedirectStandardOutput = true });
            processo.StandardOutput.ReadToEnd();
            processo.WaitForExit();
            Assert.Equal(0, processo.ExitCode);
        }

        /// <summary>
        /// Instala no repositório My do usuário, como o README manda, um certificado novo com a sua chave.
        /// </summary>
        static X509Certificate2 InstalaCertificado(string nome, string pasta)
        {
            Executa("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -keyout chave.pem -out certificado.pem -subj \"/CN=" + nome + "\"", pasta);
            Executa("openssl", "pkcs12 -export -in certificado.pem -inkey chave.pem -out certificado.pfx -passout pass:teste -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1", pasta);
            Executa("certmgr", "-add -c -p teste My certificado.pfx", pasta);
            return new X509Certificate2(Path.Combine(pasta, "certificado.pem"));
        }

        static bool ChaveNoRepositorio(X509Certificate2 certificado)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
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

        [Fact]
        public void AssinaturaConfereComOCertificado()
        {
            string nome = "SH TESTE " + Guid.NewGuid().ToString("N") + ":16716114000172";
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            X509Certificate2 certificado = InstalaCertificado(nome, pasta);
            // O Mono não entrega do repositório algumas chaves (expoente privado com um byte a menos): outra chave.
            for (int i = 0; i < 3 && !ChaveNoRepositorio(certificado); i++)
            {
                Remove(certificado);
                certificado = InstalaCertificado(nome, pasta);
            }

            try
            {
                string assinatura = (string)typeof(GerarAssinatura).GetMethod("AssinarDocumento", BindingFlags.NonPublic | BindingFlags.Static)
                                                                 .Invoke(null, new object[] { nome, "1671611400017288979042000167" });

                RSACryptoServiceProvider chavePublica = (RSACryptoServiceProvider)certificado.PublicKey.Key;
                Assert.True(chavePublica.VerifyData(Encoding.ASCII.GetBytes("1671611400017288979042000167"), "SHA256", Convert.FromBase64String(assinatura)), assinatura);
            }
            finally
            {
                Remove(certificado);
                Directory.Delete(pasta, true);
            }
        }
    }
}
