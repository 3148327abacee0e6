/* Substituto do carregador do Windows (kernel32.dll) fora do Windows: só as duas funções que
   o programa chama (NativeMethods), sobre o carregador do Linux. */
#include <dlfcn.h>

void *LoadLibrary(const char *nomeArquivo)
{
    return dlopen(nomeArquivo, RTLD_NOW);
}

void *GetProcAddress(void *modulo, const char *nomeFuncao)
{
    return dlsym(modulo, nomeFuncao);
}
