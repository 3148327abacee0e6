/* Substituto do equipamento SAT-CF-e e da biblioteca do fabricante (sat.dll), para rodar o
   programa fora do Windows e sem o equipamento. Não fala com a SEFAZ, não tem certificado nem
   memória fiscal: cada resposta é calculada da chamada e do estado, guardado em memória
   enquanto o processo vive.
   Número de série: variável de ambiente SAT_NUMERO_SERIE (padrão 900012345).
   Código de ativação de emergência (TrocarCodigoDeAtivacao, opção 2): EMERGENCIA.
   Resposta: sessão|código|mensagem|cod|mensagemSEFAZ|..., UTF-8 terminada em zero, da biblioteca. */
#include <arpa/inet.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define CODIGO_EMERGENCIA "EMERGENCIA"
#define SESSOES 64

static char codigoAtivacao[33];
static char chave[45] = "00000000000000000000000000000000000000000000";
static char tipoLan[6] = "DHCP", lanIP[16], lanMask[16], lanGW[16], lanDNS1[16], lanDNS2[16];
static int uf, estado, versao = 1;
static time_t ativadoEm, comunicacaoEm, associadoEm;
static char *log;
static size_t tamanhoLog;
static struct { int sessao; char *resposta; } sessoes[SESSOES];
static int proximaSessao;

static const char *numeroSerie(void)
{
    const char *ns = getenv("SAT_NUMERO_SERIE");
    return ns != NULL && ns[0] != 0 ? ns : "900012345";
}

static void data(char *destino, time_t t, const char *formato)
{
    struct tm tm;
    localtime_r(&t, &tm);
    strftime(destino, 20, formato, &tm);
}

static void registra(const char *formato, ...)
{
    char linha[512], hora[20];
    va_list args;
    va_start(args, formato);
    data(hora, time(NULL), "%Y%m%d%H%M%S");
    int n = snprintf(linha, sizeof linha, "%s ", hora);
    vsnprintf(linha + n, sizeof linha - n - 1, formato, args);
    strcat(linha, "\n");
    va_end(args);
    log = realloc(log, tamanhoLog + strlen(linha) + 1);
    strcpy(log + tamanhoLog, linha);
    tamanhoLog += strlen(linha);
}

static void inicio(int sessao, const char *comando)
{
    registra("Comando %s recebido, sessão %d", comando, sessao);
}

/* Monta a resposta, registra o fim do comando no log e a guarda para ConsultarNumeroSessao. */
static const char *responde(int sessao, const char *formato, ...)
{
    va_list args, copia;
    va_start(args, formato);
    va_copy(copia, args);
    int tamanho = snprintf(NULL, 0, "%d|", sessao) + vsnprintf(NULL, 0, formato, copia) + 1;
    char *resposta = malloc(tamanho);
    int n = sprintf(resposta, "%d|", sessao);
    vsnprintf(resposta + n, tamanho - n, formato, args);
    va_end(copia);
    va_end(args);
    registra("Resposta enviada para AC, sessão %d: %.5s", sessao, resposta + n);
    free(sessoes[proximaSessao].resposta);
    sessoes[proximaSessao].sessao = sessao;
    sessoes[proximaSessao].resposta = resposta;
    proximaSessao = (proximaSessao + 1) % SESSOES;
    return resposta;
}

static int confere(const char *codigo)
{
    return ativadoEm == 0 || strcmp(codigo, codigoAtivacao) == 0;
}

static int tamanhoCodigoValido(const char *codigo)
{
    return strlen(codigo) >= 8 && strlen(codigo) <= 32;
}

static int somenteDigitos(const char *texto, size_t tamanho)
{
    if (strlen(texto) != tamanho)
        return 0;
    for (size_t i = 0; i < tamanho; i++)
        if (texto[i] < '0' || texto[i] > '9')
            return 0;
    return 1;
}

/* Dígito módulo 11 com pesos de 2 a 9 da direita para a esquerda (CNPJ e chave do CF-e). */
static char digitoModulo11(const char *digitos, size_t tamanho)
{
    int soma = 0, peso = 2;
    for (size_t i = tamanho; i > 0; i--)
    {
        soma += (digitos[i - 1] - '0') * peso;
        peso = peso == 9 ? 2 : peso + 1;
    }
    return soma % 11 < 2 ? '0' : '0' + 11 - soma % 11;
}

static int cnpjValido(const char *c)
{
    return somenteDigitos(c, 14) && digitoModulo11(c, 12) == c[12] && digitoModulo11(c, 13) == c[13];
}

static int redeConectada(void)
{
    return strcmp(tipoLan, "DHCP") == 0 || lanIP[0] != 0;
}

/* Copia o conteúdo de <nome>...</nome>; 0 quando a marca falta ou não cabe no destino. */
static int marca(const char *xml, const char *nome, char *destino, size_t tamanho)
{
    char abre[32], fecha[32];
    snprintf(abre, sizeof abre, "<%s>", nome);
    snprintf(fecha, sizeof fecha, "</%s>", nome);
    const char *ini = strstr(xml, abre), *fim;
    if (ini == NULL || (fim = strstr(ini += strlen(abre), fecha)) == NULL || (size_t)(fim - ini) >= tamanho)
        return 0;
    memcpy(destino, ini, fim - ini);
    destino[fim - ini] = 0;
    return 1;
}

static int enderecoValido(const char *xml, const char *nome, char *destino)
{
    struct in_addr a;
    return marca(xml, nome, destino, 16) && (destino[0] == 0 || inet_pton(AF_INET, destino, &a) == 1);
}

static char *base64(const char *dados, size_t tamanho)
{
    static const char tabela[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    char *saida = malloc((tamanho + 2) / 3 * 4 + 1), *p = saida;
    for (size_t i = 0; i < tamanho; i += 3)
    {
        unsigned long v = (unsigned char)dados[i] << 16;
        if (i + 1 < tamanho) v |= (unsigned char)dados[i + 1] << 8;
        if (i + 2 < tamanho) v |= (unsigned char)dados[i + 2];
        *p++ = tabela[v >> 18 & 63];
        *p++ = tabela[v >> 12 & 63];
        *p++ = i + 1 < tamanho ? tabela[v >> 6 & 63] : '=';
        *p++ = i + 2 < tamanho ? tabela[v & 63] : '=';
    }
    *p = 0;
    return saida;
}

const char *ConsultarSAT(int numeroSessao)
{
    inicio(numeroSessao, "ConsultarSAT");
    return responde(numeroSessao, "08000|SAT em operação||");
}

const char *ConsultarStatusOperacional(int numeroSessao, const char *codigo)
{
    char mac[18], agora[20], ultimoCfe[20] = "", comunicacao[20] = "", emissao[20] = "19691231", validade[20] = "19691231";
    const char *ns = numeroSerie();
    int dhcp = strcmp(tipoLan, "DHCP") == 0;

    inicio(numeroSessao, "ConsultarStatusOperacional");
    if (!confere(codigo))
        return responde(numeroSessao, "10001|Código de ativação inválido||");

    snprintf(mac, sizeof mac, "02:00:%c%c:%c%c:%c%c:%c%c", ns[1], ns[2], ns[3], ns[4], ns[5], ns[6], ns[7], ns[8]);
    data(agora, time(NULL), "%Y%m%d%H%M%S");
    if (associadoEm != 0)
        data(ultimoCfe, associadoEm, "%Y%m%d%H%M%S");
    if (comunicacaoEm != 0)
        data(comunicacao, comunicacaoEm, "%Y%m%d%H%M%S");
    if (ativadoEm != 0)
    {
        data(emissao, ativadoEm, "%Y%m%d");
        data(validade, ativadoEm + 5 * 365 * 24 * 3600, "%Y%m%d");
    }
    return responde(numeroSessao,
        "10000|Resposta com Sucesso|0000|Consulta realizada|%s|%s|%s|%s|%s|%s|%s|%s|%s|ALTO|2 Gbytes|%zu Kbytes|%s|01.00.%02d|0.07|%s|%s|%s|%s|%s|%s|%s|%d",
        ns, dhcp ? "DHCP" : "IPFIX", dhcp ? "127.0.0.2" : lanIP, mac, dhcp ? "255.0.0.0" : lanMask,
        dhcp ? "127.0.0.1" : lanGW, dhcp ? "127.0.0.1" : lanDNS1, dhcp ? "127.0.0.1" : lanDNS2,
        redeConectada() ? "CONECTADO" : "NAO_CONECTADO", tamanhoLog / 1024 + 1, agora, versao,
        chave, chave, chave, ultimoCfe, comunicacao, emissao, validade, estado);
}

const char *AtivarSAT(int numeroSessao, int subComando, const char *codigo, const char *CNPJ, int cUF)
{
    inicio(numeroSessao, "AtivarSAT");
    if (ativadoEm != 0 && subComando != 3)
        return responde(numeroSessao, "04003|SAT já ativado||");
    if (!confere(codigo) || !tamanhoCodigoValido(codigo))
        return responde(numeroSessao, "04001|Código de ativação inválido||");

    registra("Enviando solicitação de certificado à SEFAZ, sessão %d", numeroSessao);
    if (!redeConectada())
    {
        registra("Comunicação com a SEFAZ falhou: erro soap codigo 28 (tempo esgotado)");
        return responde(numeroSessao, "04005|Erro de comunicação com a SEFAZ||");
    }
    comunicacaoEm = time(NULL);
    if (!cnpjValido(CNPJ))
    {
        registra("CFeAtivacao retorno da SEFAZ: Rejeição: CNPJ do contribuinte %.20s inválido", CNPJ);
        return responde(numeroSessao, "04099|Erro desconhecido na ativação||");
    }

    registra("CFeAtivacao resultado: Solicitação de dados efetuada com sucesso");
    strcpy(codigoAtivacao, codigo);
    uf = cUF;
    ativadoEm = comunicacaoEm;
    return responde(numeroSessao, "04000|Ativado corretamente|0000|Certificado transmitido com sucesso|");
}

const char *ConfigurarInterfaceDeRede(int numeroSessao, const char *codigo, const char *dadosConfiguracao)
{
    char tipo[8], ip[16], mascara[16], gw[16], dns1[16], dns2[16];

    inicio(numeroSessao, "ConfigurarInterfaceDeRede");
    if (!confere(codigo))
        return responde(numeroSessao, "12001|Código de ativação inválido||");
    if (!marca(dadosConfiguracao, "tipoLan", tipo, sizeof tipo) ||
        (strcmp(tipo, "DHCP") != 0 && (strcmp(tipo, "IPFIX") != 0 ||
         !enderecoValido(dadosConfiguracao, "lanIP", ip) || !enderecoValido(dadosConfiguracao, "lanMask", mascara) ||
         !enderecoValido(dadosConfiguracao, "lanGW", gw) || !enderecoValido(dadosConfiguracao, "lanDNS1", dns1) ||
         !enderecoValido(dadosConfiguracao, "lanDNS2", dns2))))
        return responde(numeroSessao, "12002|Dados fora do padrão a ser informado||");

    strcpy(tipoLan, tipo);
    if (strcmp(tipo, "IPFIX") == 0)
    {
        strcpy(lanIP, ip);
        strcpy(lanMask, mascara);
        strcpy(lanGW, gw);
        strcpy(lanDNS1, dns1);
        strcpy(lanDNS2, dns2);
    }
    registra("Interface de rede configurada: %s %s", tipo, redeConectada() ? "CONECTADO" : "NAO_CONECTADO");
    return responde(numeroSessao, "12000|Rede configurada com sucesso||");
}

const char *AssociarAssinatura(int numeroSessao, const char *codigo, const char *CNPJvalue, const char *assinaturaCNPJs)
{
    char aamm[8];

    inicio(numeroSessao, "AssociarAssinatura");
    if (!confere(codigo))
        return responde(numeroSessao, "13001|Código de ativação inválido||");
    if (!somenteDigitos(CNPJvalue, 28) || assinaturaCNPJs[0] == 0 || strlen(assinaturaCNPJs) > 344)
        return responde(numeroSessao, "13003|Assinatura fora do padrão informado||");

    associadoEm = time(NULL);
    data(aamm, associadoEm, "%y%m");
    /* Chave do CF-e: cUF, AAMM, CNPJ do contribuinte, modelo 59, série, número do CF-e, código, dígito. */
    snprintf(chave, sizeof chave, "%02d%s%.14s59%.9s000001%06ld", uf % 100, aamm, CNPJvalue + 14, numeroSerie(), (long)(associadoEm % 1000000));
    chave[43] = digitoModulo11(chave, 43);
    registra("Assinatura do AC registrada para o CNPJ %.14s", CNPJvalue + 14);
    return responde(numeroSessao, "13000|Assinatura do AC Registrada||");
}

const char *ExtrairLogs(int numeroSessao, const char *codigo)
{
    inicio(numeroSessao, "ExtrairLogs");
    if (!confere(codigo))
        return responde(numeroSessao, "15001|Código de ativação inválido||");

    char *logBase64 = base64(log, tamanhoLog);
    const char *resposta = responde(numeroSessao, "15000|Transferência completa|||%s", logBase64);
    free(logBase64);
    return resposta;
}

const char *TrocarCodigoDeAtivacao(int numeroSessao, const char *codigo, int opcao, const char *novoCodigo, const char *confNovoCodigo)
{
    inicio(numeroSessao, "TrocarCodigoDeAtivacao");
    if (opcao == 1 && !confere(codigo))
        return responde(numeroSessao, "18001|Código de ativação inválido||");
    if (opcao != 1 && strcmp(codigo, CODIGO_EMERGENCIA) != 0)
        return responde(numeroSessao, "18002|Código de ativação de emergência incorreto||");
    if (strcmp(novoCodigo, confNovoCodigo) != 0 || !tamanhoCodigoValido(novoCodigo))
        return responde(numeroSessao, "18003|Código de ativação novo e confirmação diferentes ou fora do padrão||");

    strcpy(codigoAtivacao, novoCodigo);
    registra("Código de ativação alterado");
    return responde(numeroSessao, "18000|Código de ativação alterado com sucesso||");
}

const char *AtualizarSoftwareSAT(int numeroSessao, const char *codigo)
{
    inicio(numeroSessao, "AtualizarSoftwareSAT");
    if (!confere(codigo))
        return responde(numeroSessao, "14001|Código de ativação inválido||");

    versao++;
    registra("Software atualizado para a versão 01.00.%02d", versao);
    return responde(numeroSessao, "14000|Software atualizado com sucesso||");
}

const char *BloquearSAT(int numeroSessao, const char *codigo)
{
    inicio(numeroSessao, "BloquearSAT");
    if (!confere(codigo))
        return responde(numeroSessao, "16001|Código de ativação inválido||");
    if (estado != 0)
        return responde(numeroSessao, "16002|SAT já está bloqueado||");

    estado = 2;
    return responde(numeroSessao, "16000|Equipamento SAT bloqueado com sucesso||");
}

const char *DesbloquearSAT(int numeroSessao, const char *codigo)
{
    inicio(numeroSessao, "DesbloquearSAT");
    if (!confere(codigo))
        return responde(numeroSessao, "17001|Código de ativação inválido||");
    if (estado == 0)
        return responde(numeroSessao, "17002|SAT já está desbloqueado||");

    estado = 0;
    return responde(numeroSessao, "17000|Equipamento SAT desbloqueado com sucesso||");
}

const char *ConsultarNumeroSessao(int numeroSessao, const char *codigo, int numeroConsulta)
{
    inicio(numeroSessao, "ConsultarNumeroSessao");
    if (!confere(codigo))
        return responde(numeroSessao, "11001|Código de ativação inválido||");

    /* Da mais recente para a mais antiga: a última resposta dada àquela sessão. */
    for (int i = 1; i <= SESSOES; i++)
    {
        int j = (proximaSessao + SESSOES - i) % SESSOES;
        if (sessoes[j].resposta != NULL && sessoes[j].sessao == numeroConsulta)
        {
            registra("Resposta enviada para AC, sessão %d: sessão %d consultada", numeroSessao, numeroConsulta);
            return sessoes[j].resposta;
        }
    }
    return responde(numeroSessao, "11003|Sessão não existe||");
}
