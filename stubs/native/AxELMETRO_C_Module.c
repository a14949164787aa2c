/* Stand-in for AxELMETRO_C_Module.dll, whose C_InitPwd the ELMETRO e-Form Agent
 * calls on sign-out to clear the certificate password. Built as
 * libAxELMETRO_C_Module.so, which Mono loads for "AxELMETRO_C_Module.dll".
 * There is no password to clear: it returns NULL. */
#include <stddef.h>

const char *C_InitPwd(void)
{
    return NULL;
}
