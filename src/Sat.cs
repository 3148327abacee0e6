/*
 * Wraps a native SAT library behind string-in, string-out methods. The constructor tries to load
 * the library from the 32bits folder and then the 64bits folder, and when a handle comes back it
 * binds one delegate per export. Each public method then asks EnderecoBiblioteca which path to
 * use: the bound delegate when one is available, otherwise the matching DllImport of SAT.dll.
 * Every string argument is sent as UTF-8 bytes ending in a zero byte, and every reply pointer is
 * read back by ConverteUTF8 up to its zero byte. Most methods first draw a fresh session number
 * into the public codigoSessao field and turn any exception into its message as the return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;


namespace ConfiguradorSATW
{
    public class Sat
    {

        /// <summary>
        /// Each delegate mirrors the parameter list of the DllImport of the same export below, so
        /// both call paths pass identical arguments. The byte[] parameters carry the
        /// zero-terminated UTF-8 text built by the public methods, and each IntPtr return points at
        /// a zero-terminated reply.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibConsultarSAT(Int32 numeroSessao);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibConsultarStatusOperacional(Int32 numeroSessao, byte[] codigo);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibAtivarSAT(Int32 numeroSessao, Int32 subComando, byte[] codigoDeAtivacao, byte[] CNPJ, Int32 cUF);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibConfigurarInterfaceDeRede(Int32 numeroSessao, byte[] codigoDeAtivacao, byte[] dadosConfiguracao);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibAssociarAssinatura(Int32 numeroSessao, byte[] codigoDeAtivacao, byte[] CNPJvalue, byte[] assinaturaCNPJs);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibExtrairLogs(Int32 numeroSessao, byte[] codigoDeAtivacao);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibTrocarCodigoDeAtivacao(Int32 numeroSessao, byte[] codigoDeAtivacao, Int32 opcao, byte[] novoCodigo, byte[] confNovoCodigo);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibAtualizarSoftwareSAT(Int32 numeroSessao, byte[] codigoDeAtivacao);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibBloquearSAT(Int32 numeroSessao, byte[] codigoDeAtivacao);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibDesbloquearSAT(Int32 numeroSessao, byte[] codigoDeAtivacao);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate IntPtr LibConsultarNumeroSessao(Int32 numeroSessao, byte[] codigoDeAtivacao, Int32 numeroConsulta);

        /// <summary>
        /// These declarations are used whenever EnderecoBiblioteca returns zero. SAT.dll is
        /// resolved by the normal DLL search on the first call, and if it cannot be found the call
        /// throws; every method except ConsultaNumeroSessao reports that as the returned message.
        /// </summary>
        [DllImport("SAT.dll")]
        extern static private IntPtr ConsultarSAT(int numeroSessao);
        [DllImport("SAT.dll")]
        extern static private IntPtr ConsultarStatusOperacional(Int32 numeroSessao, byte[] codigo);
        [DllImport("SAT.dll")]
        extern static private IntPtr AtivarSAT(Int32 numeroSessao, Int32 subComando, byte[] codigoDeAtivacao, byte[] CNPJ, Int32 cUF);
        [DllImport("SAT.dll")]
        extern static private IntPtr ConfigurarInterfaceDeRede(Int32 numeroSessao, byte[] codigoDeAtivacao, byte[] dadosConfiguracao);
        [DllImport("SAT.dll")]
        extern static private IntPtr AssociarAssinatura(Int32 numeroSessao, byte[] codigoDeAtivacao, byte[] CNPJvalue, byte[] assinaturaCNPJs);
        [DllImport("SAT.dll")]
        extern static private IntPtr ExtrairLogs(Int32 numeroSessao, byte[] codigoDeAtivacao);
        [DllImport("SAT.dll")]
        extern static private IntPtr TrocarCodigoDeAtivacao(Int32 numeroSessao, byte[] codigoDeAtivacao, Int32 opcao, byte[] novoCodigo, byte[] confNovoCodigo);
        [DllImport("SAT.dll")]
        extern static private IntPtr AtualizarSoftwareSAT(Int32 numeroSessao, byte[] codigoDeAtivacao);
        [DllImport("SAT.dll")]
        extern static private IntPtr BloquearSAT(Int32 numeroSessao, byte[] codigoDeAtivacao);
        [DllImport("SAT.dll")]
        extern static private IntPtr DesbloquearSAT(Int32 numeroSessao, byte[] codigoDeAtivacao);
        [DllImport("SAT.dll")]
        extern static private IntPtr ConsultarNumeroSessao(Int32 numeroSessao, byte[] codigoDeAtivacao, Int32 numeroConsulta);

        /// <summary>
        /// Holds the handle from the first successful load in EnderecoBiblioteca; zero means
        /// neither folder yielded the library.
        /// </summary>
        private IntPtr pDLL = IntPtr.Zero;

        /// <summary>
        /// Shared by every method that draws a session number; one instance is kept for the
        /// object's lifetime.
        /// </summary>
        private Random rnd = null;

        /// <summary>
        /// The delegates are bound only in the constructor, and only when pDLL was non-zero there.
        /// fConsultaSAT doubles as the flag EnderecoBiblioteca checks before any delegate is used.
        /// </summary>
        LibConsultarSAT fConsultaSAT = null;
        LibConsultarStatusOperacional fConsultarStatusOperacional = null;
        LibTrocarCodigoDeAtivacao fTrocarCodigoDeAtivacao = null;
        LibAtivarSAT fAtivarSAT = null;
        LibExtrairLogs fExtrairLogs = null;
        LibAssociarAssinatura fAssociarAssinatura = null;
        LibConfigurarInterfaceDeRede fConfigurarInterfaceDeRede = null;
        LibAtualizarSoftwareSAT fAtualizarSoftwareSAT = null;
        LibBloquearSAT fBloquearSAT = null;
        LibDesbloquearSAT fDesbloquearSAT = null;
        LibConsultarNumeroSessao fConsultarNumeroSessao = null;

        /// <summary>
        /// Created in the constructor and not otherwise touched in this class.
        /// </summary>
        public ConfiguracoesSAT infoSAT;
        /// <summary>
        /// Overwritten with a new value in 0..999999 by each call that draws one, so it holds the
        /// number used by the most recent such call. ConsultaNumeroSessao neither reads nor writes
        /// it.
        /// </summary>
        public int codigoSessao;

        /// <summary>
        /// Only ConsultaNumeroSessao uses this field; the other methods that encode text declare a
        /// local UTF8Encoding that hides it.
        /// </summary>
        UTF8Encoding encoding;

        public Sat()
        {
            infoSAT = new ConfiguracoesSAT();
            rnd = new Random();

            encoding = new UTF8Encoding();

            // The constructor tests pDLL directly rather than the return value, because
            // EnderecoBiblioteca returns zero here while fConsultaSAT is not yet bound.
            EnderecoBiblioteca();
            if (pDLL != IntPtr.Zero )
            {
                // Each export is looked up by name and wrapped in a delegate of the matching
                // signature. fConsultaSAT is bound first, and it is the one the later path checks
                // rely on.
                IntPtr pAddressOfFunctionToCall = NativeMethods.GetProcAddress(pDLL, "ConsultarSAT");
                fConsultaSAT = (LibConsultarSAT)Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCall, typeof(LibConsultarSAT));

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress(pDLL, "ConsultarStatusOperacional");
                fConsultarStatusOperacional = (LibConsultarStatusOperacional)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof(LibConsultarStatusOperacional) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "TrocarCodigoDeAtivacao" );
                fTrocarCodigoDeAtivacao = (LibTrocarCodigoDeAtivacao)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibTrocarCodigoDeAtivacao ) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "AtivarSAT" );
                fAtivarSAT = (LibAtivarSAT)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibAtivarSAT ) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "ExtrairLogs" );
                fExtrairLogs = (LibExtrairLogs)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibExtrairLogs ) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "AssociarAssinatura" );
                fAssociarAssinatura = (LibAssociarAssinatura)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibAssociarAssinatura ) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "ConfigurarInterfaceDeRede" );
                fConfigurarInterfaceDeRede = (LibConfigurarInterfaceDeRede)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibConfigurarInterfaceDeRede ) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "AtualizarSoftwareSAT" );
                fAtualizarSoftwareSAT = (LibAtualizarSoftwareSAT)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibAtualizarSoftwareSAT ) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "BloquearSAT" );
                fBloquearSAT = (LibBloquearSAT)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibBloquearSAT ) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "DesbloquearSAT" );
                fDesbloquearSAT = (LibDesbloquearSAT)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibDesbloquearSAT ) );

                pAddressOfFunctionToCall = NativeMethods.GetProcAddress( pDLL, "ConsultarNumeroSessao" );
                fConsultarNumeroSessao = (LibConsultarNumeroSessao)Marshal.GetDelegateForFunctionPointer( pAddressOfFunctionToCall, typeof( LibConsultarNumeroSessao ) );
            }
        }

        /// <summary>
        /// The 32-bit folder is tried before the 64-bit folder, and the second attempt is skipped
        /// once a handle exists. Callers compare the result with zero to choose between the
        /// delegate and the DllImport.
        /// </summary>
        private IntPtr EnderecoBiblioteca()
        {
            // Both loads are retried on every call while pDLL is still zero. A DLL that appears after
            // the constructor has no bound delegates, so zero is returned for it and the calls keep
            // to the DllImport path.
            if (pDLL == IntPtr.Zero)
            {
                pDLL = NativeMethods.LoadLibrary("32bits/sat.dll");
            }

            if (pDLL == IntPtr.Zero)
            {
                pDLL = NativeMethods.LoadLibrary("64bits/sat.dll");
            }

            return (fConsultaSAT != null) ? pDLL : IntPtr.Zero;
        }

        /// <summary>
        /// Walks the native reply one byte at a time until the first zero byte, then decodes all
        /// collected bytes as UTF-8 at once, so a multi-byte character such as ã (C3 A3) stays
        /// intact. For bytes 4F 4B 00 the result is "OK", and a leading zero byte yields an empty
        /// string.
        /// </summary>
        private String ConverteUTF8( IntPtr dados )
        {
            List<byte> stringBytes = new List<byte>();
            int offset = 0;
            while ( true )
            {
                // offset++ moves past the byte just read, so the loop stops on the terminator
                // without adding it.
                byte aux = Marshal.ReadByte( dados, offset++ );

                if( aux == 0 )
                {
                    break;
                }

                stringBytes.Add( aux );
            }

            return Encoding.UTF8.GetString( stringBytes.ToArray() );
        }

        /// <summary>
        /// Takes no activation code and returns the reply text unchanged. Any exception, such as a
        /// missing SAT.dll on the fallback path, becomes the returned message, so callers can tell
        /// an error from a reply only by its content.
        /// </summary>
        public String Consulta()
        {
            String resposta = null;
            
            // Random.Next(1000000) yields 0 to 999999, for example 482917. A new value is drawn on
            // every call and left in codigoSessao for callers to read.
            codigoSessao = rnd.Next(1000000);

            try
            {
                IntPtr dados;
                // Zero means no delegates are bound, so the DllImport of SAT.dll is called;
                // otherwise the export from the folder-loaded library is used.
                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    dados = ConsultarSAT( codigoSessao );
                }
                else
                {
                    dados = fConsultaSAT( codigoSessao );
                }
                
                resposta = ConverteUTF8( dados );
            }
            catch (Exception e)
            {
                resposta = e.Message;
            }

            return resposta;
        }

        public String StatusOperacional( String codigo )
        {
            String resposta = null;
            UTF8Encoding encoding = new UTF8Encoding();
            codigoSessao = rnd.Next( 1000000 );
            try
            {
                IntPtr dados;
                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    // The appended "\0" gives the native side a terminator, since a byte[] is
                    // passed as a pointer to its data with no length. For example, "123456"
                    // becomes the seven bytes 31 32 33 34 35 36 00.
                    dados = ConsultarStatusOperacional( codigoSessao, encoding.GetBytes( codigo + "\0" ) );
                }
                else
                {
                    dados = fConsultarStatusOperacional( codigoSessao, encoding.GetBytes( codigo + "\0" ) );
                }

                resposta = ConverteUTF8( dados );
            }
            catch( Exception e )
            {
                resposta = e.Message;
            }

            return resposta;
        }

        /// <summary>
        /// Sends the current code, opcao and the new code twice, each string terminated separately;
        /// opcao is passed through as given.
        /// </summary>
        public String TrocarCodigo( String codigo, Int32 opcao, String novo, String confirma )
        {
            String resposta = null;
            UTF8Encoding encoding = new UTF8Encoding();
            codigoSessao = rnd.Next( 1000000 );
            try
            {
                IntPtr dados;
                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    dados = TrocarCodigoDeAtivacao( codigoSessao, encoding.GetBytes( codigo + "\0" ), opcao, encoding.GetBytes( novo + "\0" ), encoding.GetBytes( confirma + "\0" ) );
                }
                else
                {
                    dados = fTrocarCodigoDeAtivacao( codigoSessao, encoding.GetBytes( codigo + "\0" ), opcao, encoding.GetBytes( novo + "\0" ), encoding.GetBytes( confirma + "\0" ) );
                }

                resposta = ConverteUTF8( dados );
            }
            catch( Exception e )
            {
                resposta = e.Message;
            }

            return resposta;
        }

        /// <summary>
        /// tipo goes out as the subComando argument and uf as cUF, both unchanged; codigo and cnpj
        /// are the only values converted to bytes.
        /// </summary>
        public String Ativar( Int32 tipo, String codigo, String cnpj, Int32 uf )
        {
            String resposta = null;
            UTF8Encoding encoding = new UTF8Encoding();
            codigoSessao = rnd.Next( 1000000 );
            try
            {
                IntPtr dados;
                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    dados = AtivarSAT( codigoSessao, tipo, encoding.GetBytes( codigo + "\0" ), encoding.GetBytes( cnpj + "\0" ), uf );
                }
                else
                {
                    dados = fAtivarSAT( codigoSessao, tipo, encoding.GetBytes( codigo + "\0" ), encoding.GetBytes( cnpj + "\0" ), uf );
                }
                
                resposta = ConverteUTF8( dados );
            }
            catch( Exception e )
            {
                resposta = e.Message;
            }

            return resposta;
        }
        
        public String ExtrairLogs( String codigo )
        {
            String resposta = null;
            UTF8Encoding encoding = new UTF8Encoding();
            codigoSessao = rnd.Next( 1000000 );
            try
            {
                IntPtr dados;

                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    // This call resolves to the extern declaration rather than to this method,
                    // because its arguments are an int and a byte[] rather than a String.
                    dados = ExtrairLogs( codigoSessao, encoding.GetBytes( codigo + "\0" ) );
                }
                else
                {
                    dados = fExtrairLogs( codigoSessao, encoding.GetBytes( codigo + "\0" ) );
                }

                resposta = ConverteUTF8( dados );
            }
            catch( Exception e )
            {
                resposta = e.Message;
            }

            return resposta;
        }
        
        public String AssociarAssinatura( String codigo, String cnpj, String cnpjsh, String assinatura )
        {
            String resposta = null;
            UTF8Encoding encoding = new UTF8Encoding();
            codigoSessao = rnd.Next( 1000000 );
            try
            {
                // The two inputs are joined into one string with cnpjsh first, so 14 digits
                // followed by 14 digits give 28 characters. A null operand counts as empty in C#
                // concatenation.
                cnpj = cnpjsh + cnpj;
                
                IntPtr dados;

                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    // As in ExtrairLogs, the int and byte[] arguments select the extern overload,
                    // not this String-based method.
                    dados = AssociarAssinatura( codigoSessao, encoding.GetBytes( codigo + "\0" ), encoding.GetBytes( cnpj + "\0" ), encoding.GetBytes( assinatura + "\0" ) );
                }
                else
                {
                    dados = fAssociarAssinatura( codigoSessao, encoding.GetBytes( codigo + "\0" ), encoding.GetBytes( cnpj + "\0" ), encoding.GetBytes( assinatura + "\0" ) );
                }

                resposta = ConverteUTF8( dados );
            }
            catch( Exception e )
            {
                resposta = e.Message;
            }

            return resposta;
        }

        /// <summary>
        /// Builds the configuration XML as text, then sends it with the activation code. Only the
        /// exact, case-sensitive value DHCP selects the DHCP form; any other value, including dhcp,
        /// produces a fixed-address block. A null dhcp throws inside the try, so its message is
        /// returned.
        /// </summary>
        public String ConfigurarRede( String codigo, String dhcp, String ip, String mascara, String gateway, String dns1, String dns2 )
        {
            String resposta = null;
            String xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<config><tipoInter>ETHE</tipoInter>";
            UTF8Encoding encoding = new UTF8Encoding();
            codigoSessao = rnd.Next( 1000000 );
            try
            {
                if( dhcp.CompareTo( "DHCP" ) == 0 ) 
                {
                    // With DHCP the document is the header line followed by
                    // <config><tipoInter>ETHE</tipoInter><tipoLan>DHCP</tipoLan><proxy>0</proxy></config>,
                    // and ip, mascara, gateway and both DNS values are ignored.
                    xml += "<tipoLan>"+ dhcp +"</tipoLan>";
                }
                else
                {
                    // Values are inserted exactly as given, so they must already be valid XML
                    // element text.
                    xml += "<tipoLan>IPFIX</tipoLan>";
                    xml += "<lanIP>"+ ip +"</lanIP>";
                    xml += "<lanMask>" + mascara + "</lanMask>";
                    xml += "<lanGW>" + gateway + "</lanGW>";
                    xml += "<lanDNS1>" + dns1 + "</lanDNS1>";
                    xml += "<lanDNS2>" + dns2 + "</lanDNS2>";
                }
                // Whichever branch ran, the document is closed the same way, with proxy fixed at
                // 0.
                xml += "<proxy>0</proxy></config>";

                IntPtr dados;
                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    dados = ConfigurarInterfaceDeRede( codigoSessao, encoding.GetBytes( codigo + "\0" ), encoding.GetBytes( xml + "\0" ) );
                }
                else
                {
                    dados = fConfigurarInterfaceDeRede( codigoSessao, encoding.GetBytes( codigo + "\0" ), encoding.GetBytes( xml + "\0" ) );
                }

                resposta = ConverteUTF8( dados );
            }
            catch( Exception e )
            {
                resposta = e.Message;
            }
            return resposta;
        }

        /// <summary>
        /// Unlike the other calls, it neither draws nor stores a session number: numeroSessao is
        /// sent as given. It has no try/catch, so a failure reaches the caller as an exception
        /// rather than as returned text.
        /// </summary>
        public String ConsultaNumeroSessao( Int32 numeroSessao, String codigoAtivacao, Int32 numeroConsulta )
        {
            IntPtr dados;
            if (EnderecoBiblioteca() == IntPtr.Zero)
            {
                dados = ConsultarNumeroSessao( numeroSessao, encoding.GetBytes( codigoAtivacao + "\0" ), numeroConsulta );
            }
            else
            {
                dados = fConsultarNumeroSessao( numeroSessao, encoding.GetBytes( codigoAtivacao + "\0" ), numeroConsulta );
            }
            return ConverteUTF8( dados );
        }

        /// <summary>
        /// Takes one activation code, draws a fresh session number, and returns either the decoded
        /// reply or the exception message.
        /// </summary>
        public String Atualizar(String codigo)
        {
            String resposta = null;
            UTF8Encoding encoding = new UTF8Encoding();


            codigoSessao = rnd.Next(1000000);
            try
            {
                IntPtr dados;
                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    dados = AtualizarSoftwareSAT(codigoSessao, encoding.GetBytes(codigo + "\0"));
                }
                else
                {
                    dados = fAtualizarSoftwareSAT(codigoSessao, encoding.GetBytes(codigo + "\0"));
                }

                resposta = ConverteUTF8(dados);
            }
            catch (Exception e)
            {
                resposta = e.Message;
            }

            return resposta;
        }

        /// <summary>
        /// Only the native export differs from Atualizar; the arguments, session number handling
        /// and error handling are the same.
        /// </summary>
        public String Bloquear(String codigo)
        {
            String resposta = null;
            UTF8Encoding encoding = new UTF8Encoding();

            codigoSessao = rnd.Next(1000000);
            try
            {
                IntPtr dados;
                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    dados = BloquearSAT(codigoSessao, encoding.GetBytes(codigo + "\0"));
                }
                else
                {
                    dados = fBloquearSAT(codigoSessao, encoding.GetBytes(codigo + "\0"));
                }

                resposta = ConverteUTF8(dados);
            }
            catch (Exception e)
            {
                resposta = e.Message;
            }

            return resposta;
        }

        /// <summary>
        /// Same shape as Bloquear, calling the unblocking export instead.
        /// </summary>
        public String Desbloquear(String codigo)
        {
            String resposta = null;
            UTF8Encoding encoding = new UTF8Encoding();

            codigoSessao = rnd.Next(1000000);
            try
            {
                IntPtr dados;
                if (EnderecoBiblioteca() == IntPtr.Zero)
                {
                    dados = DesbloquearSAT(codigoSessao, encoding.GetBytes(codigo + "\0"));
                }
                else
                {
                    dados = fDesbloquearSAT(codigoSessao, encoding.GetBytes(codigo + "\0"));
                }

                resposta = ConverteUTF8(dados);
            }
            catch (Exception e)
            {
                resposta = e.Message;
            }

            return resposta;
        }

        /// <summary>
        /// Static lookup with no native call. The values 0 to 4 map to a state label, for example 2
        /// gives "Bloqueio contribuinte", and any other value, negative ones included, keeps the
        /// default "Desconhecido".
        /// </summary>
        public static String Estado( int valor )
        {
            String estado = "Desconhecido";

            switch(valor)
            {
                case 0: estado = "Desbloqueado"; break;
                case 1: estado = "Bloqueio SEFAZ"; break;
                case 2: estado = "Bloqueio contribuinte"; break;
                case 3: estado = "Bloqueio autônomo"; break;
                case 4: estado = "Bloqueio para desativação"; break;
            }


            return estado;
        }
    }
}
